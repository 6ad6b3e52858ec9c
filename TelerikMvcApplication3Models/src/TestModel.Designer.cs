using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace TelerikMvcApplication3.Models
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class TestDatabaseEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new TestDatabaseEntities object using the connection string found in the 'TestDatabaseEntities' section of the application configuration file.
        /// </summary>
        public TestDatabaseEntities() : base("name=TestDatabaseEntities", "TestDatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new TestDatabaseEntities object.
        /// </summary>
        public TestDatabaseEntities(string connectionString) : base(connectionString, "TestDatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new TestDatabaseEntities object.
        /// </summary>
        public TestDatabaseEntities(EntityConnection connection) : base(connection, "TestDatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion

        #region Partial Methods

        partial void OnContextCreated();

        #endregion

        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Table1> Table1
        {
            get
            {
                if ((_Table1 == null))
                {
                    _Table1 = base.CreateObjectSet<Table1>("Table1");
                }
                return _Table1;
            }
        }
        private ObjectSet<Table1> _Table1;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Table2> Table2
        {
            get
            {
                if ((_Table2 == null))
                {
                    _Table2 = base.CreateObjectSet<Table2>("Table2");
                }
                return _Table2;
            }
        }
        private ObjectSet<Table2> _Table2;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Table1 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTable1(Table1 table1)
        {
            base.AddObject("Table1", table1);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Table2 EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTable2(Table2 table2)
        {
            base.AddObject("Table2", table2);
        }

        #endregion

    }

    #endregion

    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TestDatabaseModel", Name="Table1")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Table1 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Table1 object.
        /// </summary>
        /// <param name="col1">Initial value of the Col1 property.</param>
        /// <param name="col3">Initial value of the Col3 property.</param>
        public static Table1 CreateTable1(global::System.Int32 col1, global::System.Boolean col3)
        {
            Table1 table1 = new Table1();
            table1.Col1 = col1;
            table1.Col3 = col3;
            return table1;
        }

        #endregion

        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Col1
        {
            get
            {
                return _Col1;
            }
            set
            {
                if (_Col1 != value)
                {
                    OnCol1Changing(value);
                    ReportPropertyChanging("Col1");
                    _Col1 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Col1");
                    OnCol1Changed();
                }
            }
        }
        private global::System.Int32 _Col1;
        partial void OnCol1Changing(global::System.Int32 value);
        partial void OnCol1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Col2
        {
            get
            {
                return _Col2;
            }
            set
            {
                OnCol2Changing(value);
                ReportPropertyChanging("Col2");
                _Col2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Col2");
                OnCol2Changed();
            }
        }
        private global::System.String _Col2;
        partial void OnCol2Changing(global::System.String value);
        partial void OnCol2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Col3
        {
            get
            {
                return _Col3;
            }
            set
            {
                OnCol3Changing(value);
                ReportPropertyChanging("Col3");
                _Col3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Col3");
                OnCol3Changed();
            }
        }
        private global::System.Boolean _Col3;
        partial void OnCol3Changing(global::System.Boolean value);
        partial void OnCol3Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Col4
        {
            get
            {
                return _Col4;
            }
            set
            {
                OnCol4Changing(value);
                ReportPropertyChanging("Col4");
                _Col4 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Col4");
                OnCol4Changed();
            }
        }
        private global::System.String _Col4;
        partial void OnCol4Changing(global::System.String value);
        partial void OnCol4Changed();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TestDatabaseModel", Name="Table2")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Table2 : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Table2 object.
        /// </summary>
        /// <param name="col1">Initial value of the Col1 property.</param>
        public static Table2 CreateTable2(global::System.Int32 col1)
        {
            Table2 table2 = new Table2();
            table2.Col1 = col1;
            return table2;
        }

        #endregion

        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Col1
        {
            get
            {
                return _Col1;
            }
            set
            {
                if (_Col1 != value)
                {
                    OnCol1Changing(value);
                    ReportPropertyChanging("Col1");
                    _Col1 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Col1");
                    OnCol1Changed();
                }
            }
        }
        private global::System.Int32 _Col1;
        partial void OnCol1Changing(global::System.Int32 value);
        partial void OnCol1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Col2
        {
            get
            {
                return _Col2;
            }
            set
            {
                OnCol2Changing(value);
                ReportPropertyChanging("Col2");
                _Col2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Col2");
                OnCol2Changed();
            }
        }
        private global::System.String _Col2;
        partial void OnCol2Changing(global::System.String value);
        partial void OnCol2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Col3
        {
            get
            {
                return _Col3;
            }
            set
            {
                OnCol3Changing(value);
                ReportPropertyChanging("Col3");
                _Col3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Col3");
                OnCol3Changed();
            }
        }
        private global::System.String _Col3;
        partial void OnCol3Changing(global::System.String value);
        partial void OnCol3Changed();

        #endregion

    
    }

    #endregion

    
}
