/*
 * Keeps a plain, serializable copy of a Table1 row for the grid and does its reads and writes
 * through a fresh TestDatabaseEntities context per call. All projects every row into these copies,
 * and One filters that full list in memory. Insert, Update and Delete map a copy back to a Table1
 * with Dehydrate. Update and Delete then look the stored row up by its Col1 key before applying
 * values or removing it, and each write ends with SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Runtime.Serialization;

namespace TelerikMvcApplication3.Models {
	[KnownType(typeof(EditableTable1))]
	public class EditableTable1 { 
		
		private int _Col1;
		private string _Col2;
		private bool _Col3;
		private string _Col4;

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
		
		public bool Col3{ 
			get{ return _Col3; }
			set{ _Col3 = value; }
		}
		
		public string Col4{ 
			get{ return _Col4; }
			set{ _Col4 = value; }
		}

		public static IList<EditableTable1> All()
        {
            using (var entities = new TestDatabaseEntities())
            {
                var query = from t in entities.Table1
                select new EditableTable1 {
					Col1 = t.Col1,
					Col2 = t.Col2,
					Col3 = t.Col3,
					Col4 = t.Col4
				};
                // ToList runs the query before the using block disposes the context; returning the
                // query itself would fail when enumerated later.
                return query.ToList();
            }
        }
		
		public static EditableTable1 One(Func<EditableTable1, bool> predicate)
        {
            // Loads every row and applies the predicate in memory, returning null if none match.
            return All().Where(predicate).FirstOrDefault();
        }
		
		public static void Insert(EditableTable1 entity)
        {
			using (var entities = new TestDatabaseEntities())
            {    
                var newEntity = Dehydrate(entity);
                entities.Table1.AddObject(newEntity);
                entities.SaveChanges();
            }
        }

        public static void Update(EditableTable1 entity)
        {
            using (var entities = new TestDatabaseEntities())
            {
                var newEntity = Dehydrate(entity);
                var key = new System.Data.Entity.Core.EntityKey("TestDatabaseEntities.Table1", "Col1", newEntity.Col1);
                object originalEntity;
                // Loads the stored row into the context so ApplyCurrentValues can copy the new
                // values onto it; a missing key skips the save.
                if (entities.TryGetObjectByKey(key, out originalEntity))
                {
                    entities.ApplyCurrentValues(key.EntitySetName, newEntity);
                    entities.SaveChanges();
                }
            }
        }
		
		public static void Delete(EditableTable1 entity)
        {
            using (var entities = new TestDatabaseEntities())
            {   
                var key = new System.Data.Entity.Core.EntityKey("TestDatabaseEntities.Table1", "Col1", entity.Col1);
                object originalEntity;
                if (entities.TryGetObjectByKey(key, out originalEntity))
                {
                    // Deletes the instance the context loaded, not the detached copy passed in.
                    entities.DeleteObject(originalEntity);
                    entities.SaveChanges();
                }
            }
        }
		
		
		public static Table1 Dehydrate(EditableTable1 entity)
        {
            if (entity == null)
                return null;
				
			return new Table1 {
				Col1 = entity.Col1,
				Col2 = entity.Col2,
				Col3 = entity.Col3,
				Col4 = entity.Col4
			};
        }
		
	}
	
}
