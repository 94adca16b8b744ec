/*
 * Provides list, detail, create, edit and delete pages for mobile records, working directly on one
 * Database1Entities context per controller instance that Dispose releases. GET actions load a
 * record by id and return 404 when none is found. POST actions check the bound model, save, then
 * redirect to Index so that a refresh does not resubmit. An invalid post shows the form again with
 * the entered values. Deleting takes two steps: a GET confirmation page, then a POST that removes
 * the record.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using MobileEra.Models;
using Microsoft.EntityFrameworkCore;

namespace MobileEra.Controllers
{
    public class ManagerController : Controller
    {
        //
        // GET: /Manager/

        public ActionResult Index()
        {
            return View(db.mobiles.ToList());
        }

        /// <summary>
        /// Field initializers run at construction, so Index can use db even though the field is
        /// declared after it.
        /// </summary>
        private Database1Entities db = new Database1Entities();
        //
        // GET: /Manager/Details/5

        public ActionResult Details(int id = 0)
        {
            // Find looks up by primary key; when the route gives no id, 0 is used.
            mobile mobile = db.mobiles.Find(id);
            if (mobile == null)
            {
                return HttpNotFound();
            }
            return View(mobile);
        }

        //
        // GET: /Manager/Create

        public ActionResult Create()
        {
            return View();
        }

        //
        // POST: /Manager/Create

        [HttpPost]
        public ActionResult Create(mobile mobile)
        {
            if (ModelState.IsValid)
            {
                db.mobiles.Add(mobile);
                db.SaveChanges();
                return RedirectToAction("Index");
            }

            return View(mobile);
        }

        //
        // GET: /Manager/Edit/5

        public ActionResult Edit(int id = 0)
        {
            mobile mobile = db.mobiles.Find(id);
            if (mobile == null)
            {
                return HttpNotFound();
            }
            return View(mobile);
        }

        //
        // POST: /Manager/Edit/5

        [HttpPost]
        public ActionResult Edit(mobile mobile)
        {
            if (ModelState.IsValid)
            {
                // Marking the posted object Modified makes SaveChanges update all its columns from
                // the posted values without first loading the row.
                db.Entry(mobile).State = EntityState.Modified;
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            return View(mobile);
        }

        //
        // GET: /Manager/Delete/5

        public ActionResult Delete(int id = 0)
        {
            mobile mobile = db.mobiles.Find(id);
            if (mobile == null)
            {
                return HttpNotFound();
            }
            return View(mobile);
        }

        //
        // POST: /Manager/Delete/5

        [HttpPost, ActionName("Delete")]
        public ActionResult DeleteConfirmed(int id)
        {
            mobile mobile = db.mobiles.Find(id);
            if (mobile == null)
            {
                return HttpNotFound();
            }
            db.mobiles.Remove(mobile);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            // The context is released together with the controller.
            db.Dispose();
            base.Dispose(disposing);
        }
    }
}
