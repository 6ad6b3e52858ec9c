/*
 * Serves the page and the Ajax endpoints of two editable grids, one grid per table, each with
 * select, insert, update and delete actions. Every action rebuilds the full row list through the
 * model's All method and wraps it in a GridModel. The grid therefore rebinds to current data even
 * when a change was skipped. Insert and update bind posted form values with TryUpdateModel, and
 * update and delete first look the row up by its Col1 key.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using TelerikMvcApplication3.Models;
using Telerik.Web.Mvc;

namespace TelerikMvcApplication3.Controllers
{
    [HandleError]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        /// <summary>
        /// GridAction turns the returned GridModel into the grid's Ajax response.
        /// </summary>
        [GridAction]
        public ActionResult _SelectTable1()
        {
            return View(new GridModel(EditableTable1.All()));
        }

        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult _InsertTable1()
        {
            var t = new EditableTable1();
            // Writes only when binding passes validation; otherwise the grid just gets the
            // unchanged list.
            if (TryUpdateModel(t))
                EditableTable1.Insert(t);
            return View(new GridModel(EditableTable1.All()));
        }

        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult _UpdateTable1(int id)
        {
            var t = EditableTable1.One(t1 => t1.Col1 == id);
            // An id with no matching row, e.g. one deleted meanwhile, is ignored rather than
            // reported.
            if (t != null)
            {
                if (TryUpdateModel(t))
                    EditableTable1.Update(t);
            }
            return View(new GridModel(EditableTable1.All()));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [GridAction]
        public ActionResult _DeleteTable1(int id)
        {
            var t = EditableTable1.One(t1 => t1.Col1 == id);
            // Deleting an id that no longer exists does nothing.
            if (t != null)
                EditableTable1.Delete(t);
            return View(new GridModel(EditableTable1.All()));
        }
        
        [GridAction]
        public ActionResult _SelectTable2()
        {
            return View(new GridModel(EditableTable2.All()));
        }

        [AcceptVerbs(HttpVerbs.Post)]
        [GridAction]
        public ActionResult _InsertTable2()
        {
            var t = new EditableTable2();
            if (TryUpdateModel(t))
                EditableTable2.Insert(t);
            return View(new GridModel(EditableTable2.All()));
        }

        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult _UpdateTable2(int id)
        {
            var t = EditableTable2.One(t1 => t1.Col1 == id);
            if (t != null)
            {
                if (TryUpdateModel(t))
                    EditableTable2.Update(t);
            }
            return View(new GridModel(EditableTable2.All()));
        }

        [GridAction]
        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult _DeleteTable2(int id)
        {
            var t = EditableTable2.One(t1 => t1.Col1 == id);
            if (t != null)
                EditableTable2.Delete(t);
            return View(new GridModel(EditableTable2.All()));
        }
    }
}
