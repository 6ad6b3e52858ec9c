/*
 * Keeps a plain, serializable copy of a Table2 row for the grid and does its reads and writes
 * through a fresh TestDatabaseEntities context per call. All projects every row into these copies,
 * and One filters that full list in memory. Insert, Update and Delete map a copy back to a Table2
 * with Dehydrate. Update and Delete look the stored row up by its Col1 key first, and each write
 * ends with SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Runtime.Serialization;

namespace TelerikMvcApplication3.Models {
	[KnownType(typeof(EditableTable2))]
	public class EditableTable2 { 
		
		private int _Col1;
		private string _Col2;
		private string _Col3;

		/// <summary>
		/// Hidden from scaffolded display and editor templates because it is the key.
		/// </summary>
		[ScaffoldColumn(false)]
		public int Col1{ 
			get{ return _Col1; }
			set{ _Col1 = value; }
		}
		
		public string Col2{ 
			get{ return _Col2; }
			set{ _Col2 = value; }
		}
		
		public string Col3{ 
			get{ return _Col3; }
			set{ _Col3 = value; }
		}

		public static IList<EditableTable2> All()
        {
            using (var entities = new TestDatabaseEntities())
            {
                var query = from t in entities.Table2
                select new EditableTable2 {
					Col1 = t.Col1,
					Col2 = t.Col2,
					Col3 = t.Col3
				};
                // ToList runs the query before the using block disposes the context; a deferred
                // query would fail when enumerated afterwards.
                return query.ToList();
            }
        }
		
		public static EditableTable2 One(Func<EditableTable2, bool> predicate)
        {
            // Loads every row and applies the predicate in memory, returning null if none match.
            return All().Where(predicate).FirstOrDefault();
        }
		
		public static void Insert(EditableTable2 entity)
        {
			using (var entities = new TestDatabaseEntities())
            {    
                var newEntity = Dehydrate(entity);
                entities.Table2.AddObject(newEntity);
                entities.SaveChanges();
            }
        }

        public static void Update(EditableTable2 entity)
        {
            using (var entities = new TestDatabaseEntities())
            {
                var newEntity = Dehydrate(entity);
                var key = new System.Data.Entity.Core.EntityKey("TestDatabaseEntities.Table2", "Col1", newEntity.Col1);
                object originalEntity;
                if (entities.TryGetObjectByKey(key, out originalEntity))
                {
                    entities.ApplyCurrentValues(key.EntitySetName, newEntity);
                    entities.SaveChanges();
                }
            }
        }
		
		public static void Delete(EditableTable2 entity)
        {
            using (var entities = new TestDatabaseEntities())
            {   
                var key = new System.Data.Entity.Core.EntityKey("TestDatabaseEntities.Table2", "Col1", entity.Col1);
                object originalEntity;
                // A key not found in the database ends the call with no error and no save.
                if (entities.TryGetObjectByKey(key, out originalEntity))
                {
                    entities.DeleteObject(originalEntity);
                    entities.SaveChanges();
                }
            }
        }
		
		
		public static Table2 Dehydrate(EditableTable2 entity)
        {
            if (entity == null)
                return null;
				
			return new Table2 {
				Col1 = entity.Col1,
				Col2 = entity.Col2,
				Col3 = entity.Col3
			};
        }
		
	}
	
}
