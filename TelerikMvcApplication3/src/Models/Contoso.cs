/*
 * Defines the Entity Framework object context for a database model and the two entity classes it
 * maps, one per table. The context opens its connection from a named configuration entry or a
 * supplied one, and hands out one cached ObjectSet per table for querying and adding rows. Each
 * entity property setter wraps its assignment in ReportPropertyChanging and ReportPropertyChanged,
 * so the context's change tracker records which columns to write on SaveChanges. In both entities
 * Col1 is the key; the string columns accept null, while the key and Table1's Col3 do not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Runtime.Serialization;

namespace TelerikMvcApplication3.Models
{
    /// <summary>
    /// Unit of work over both tables; the EditableTable classes create one per operation and
    /// dispose it with a using block.
    /// </summary>
    public class TestDatabaseEntities : ObjectContext
    {
        #region Constructors

        /// <summary>
        /// Reads the connection string named TestDatabaseEntities from the application
        /// configuration; the second argument names the default entity container.
        /// </summary>
        public TestDatabaseEntities()
            : base("name=TestDatabaseEntities", "TestDatabaseEntities")
        {
            // Every constructor sets the same option, so behaviour does not depend on which
            // overload built the context.
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// Takes a full connection string instead of a configuration name.
        /// </summary>
        public TestDatabaseEntities(string connectionString)
            : base(connectionString, "TestDatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public TestDatabaseEntities(EntityConnection connection)
            : base(connection, "TestDatabaseEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        #endregion
        #region ObjectSet Properties
        
        /// <summary>
        /// Created on first access and cached in _Table1, so repeated reads within one context
        /// return the same set.
        /// </summary>
        public ObjectSet<global::TelerikMvcApplication3.Models.Table1> Table1
        {
            get
            {
                if ((this._Table1 == null))
                {
                    // The string names the entity set in the container and matches the name
                    // AddToTable1 uses.
                    this._Table1 = base.CreateObjectSet<global::TelerikMvcApplication3.Models.Table1>("Table1");
                }
                return this._Table1;
            }
        }
        private ObjectSet<global::TelerikMvcApplication3.Models.Table1> _Table1;
    
        /// <summary>
        /// Same lazy, cached pattern as Table1.
        /// </summary>
        public ObjectSet<global::TelerikMvcApplication3.Models.Table2> Table2
        {
            get
            {
                if ((this._Table2 == null))
                {
                    this._Table2 = base.CreateObjectSet<global::TelerikMvcApplication3.Models.Table2>("Table2");
                }
                return this._Table2;
            }
        }
        private ObjectSet<global::TelerikMvcApplication3.Models.Table2> _Table2;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Table1 EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTable1(Table1 table1)
        {
            // Attaches the object in the Added state; nothing is written until SaveChanges.
            base.AddObject("Table1", table1);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Table2 EntitySet. Consider using the .AddObject method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTable2(Table2 table2)
        {
            base.AddObject("Table2", table2);
        }

        #endregion
    }

    #region Entities
    
    /// <summary>
    /// Maps the Table1 entity type of the TestDatabaseModel conceptual model; IsReference lets data
    /// contract serialization keep object identity.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TestDatabaseModel", Name="Table1")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Table1 : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Table1 object.
        /// </summary>
        /// <param name="col1">Initial value of the Col1 property.</param>
        /// <param name="col3">Initial value of the Col3 property.</param>
        public static Table1 CreateTable1(global::System.Int32 col1, global::System.Boolean col3)
        {
            // Only the non-nullable columns are set; Col2 and Col4 stay null.
            Table1 table1 = new Table1();
            table1.Col1 = col1;
            table1.Col3 = col3;
            return table1;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Entity key; EntityKeyProperty=true makes it the identity that TryGetObjectByKey and
        /// ApplyCurrentValues match on.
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
                // Unlike the other setters, this one reports a change only when the value differs,
                // so assigning 5 over 5 leaves the tracker untouched.
                if (_Col1 != value)
                {
                    // Must come before the assignment so the tracker can note the old value.
                    ReportPropertyChanging("Col1");
                    _Col1 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Col1");
                }
            }
        }
        private global::System.Int32 _Col1;
    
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
                // Always reports a change, even when the new value equals the old one, so the
                // column is marked modified.
                ReportPropertyChanging("Col2");
                // The true argument allows null; with false, a null would be rejected.
                _Col2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Col2");
            }
        }
        private global::System.String _Col2;
    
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
                ReportPropertyChanging("Col3");
                // Col3 is a bool here, so no null rule applies.
                _Col3 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Col3");
            }
        }
        private global::System.Boolean _Col3;
    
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
                ReportPropertyChanging("Col4");
                _Col4 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Col4");
            }
        }
        private global::System.String _Col4;

        #endregion
    }
    
    /// <summary>
    /// Same mapping pattern as Table1, but Col3 is a nullable string and there is no boolean
    /// column.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TestDatabaseModel", Name="Table2")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Table2 : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Table2 object.
        /// </summary>
        /// <param name="col1">Initial value of the Col1 property.</param>
        public static Table2 CreateTable2(global::System.Int32 col1)
        {
            // Only the key is set; Col2 and Col3 start as null.
            Table2 table2 = new Table2();
            table2.Col1 = col1;
            return table2;
        }

        #endregion
        #region Primitive Properties
        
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
                // Skips change reporting when the key is unchanged, as in Table1.
                if (_Col1 != value)
                {
                    ReportPropertyChanging("Col1");
                    _Col1 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Col1");
                }
            }
        }
        private global::System.Int32 _Col1;
    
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
                ReportPropertyChanging("Col2");
                // Null allowed, matching IsNullable=true above.
                _Col2 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Col2");
            }
        }
        private global::System.String _Col2;
    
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
                ReportPropertyChanging("Col3");
                // Table2's Col3 is a nullable string, unlike Table1's boolean Col3.
                _Col3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Col3");
            }
        }
        private global::System.String _Col3;

        #endregion
    }
    
    #endregion
    
}
