/*
 * Serves the admin pages for adding and updating mobile records through an injected IAdmin store.
 * Each uploaded picture is saved under ~/images with a name taken from the model. The add and
 * update posts both render the Index view with a status message in ViewBag.error. Update lists the
 * model names, and updateMobile loads one record by the Model request value for editing.
 */
using MobileEra.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Mvc;

namespace MobileEra.Controllers
{
    public class AdminController : Controller
    {
        /// <summary>
        /// All data access in this controller goes through this store, which the constructor
        /// receives.
        /// </summary>
        IAdmin admin;
        public AdminController(IAdmin admin)
        {
            this.admin = admin;
        }
        //
        // GET: /Admin/
        public ActionResult Index()
        {
            ViewBag.title = "Admin Panel";
            return View();
        }
        public ActionResult addMobile()
        {
            ViewBag.title = "Add Mobile";
            return View();
        }
        [HttpPost]
        public ActionResult addMobileDone(mobile m)
        {
            if (ModelState.IsValid)
            {
                admin.addMobile(m);

                // The add form's first uploaded file becomes the record's picture.
                HttpPostedFileBase upload = Request.Files[0];

                // The name comes from the model, so Model "X1" gives ~/images/X1.jpg, and a later
                // upload for the same model overwrites that file.
                upload.SaveAs(Path.Combine(Server.MapPath("~/images"), Path.GetFileName(m.Model + ".jpg")));
                ViewBag.error = "Sucessfully Added";
            }
            else
            {
                ViewBag.error = "Not Sucessfully Added " + m.Model;
            }
            // The view is returned directly, not by redirect, so that ViewBag.error reaches the
            // Index page.
            return View("Index");
        }
        public ActionResult updateMobile()
        {
            // Request["Model"] checks the query string, then form values, cookies and server
            // variables.
            String mobileModel = Request["Model"];
            ViewBag.title = "Update Mobile";
            mobile adminmobile = admin.getMobile(mobileModel);
            return View(adminmobile);
        }
        [HttpPost]
        public ActionResult updateMobileDone(mobile m)
        {
            if (ModelState.IsValid)
            {
                admin.updateMobile(m);

                // Unlike add, an update may arrive without a file, and the existing picture is
                // then kept.
                HttpPostedFileBase upload = Request.Files.Count > 0 ? Request.Files[0] : null;

                if (upload != null && upload.ContentLength > 0)
                {
                    upload.SaveAs(Path.Combine(Server.MapPath("~/images"), Path.GetFileName(m.Model + ".jpg")));
                }
                ViewBag.error = "Sucessfully Updated: " + m.Model;
            }
            else
            {
                ViewBag.error = "Something went wrong during update: " + m.Model;
            }
            return View("Index");
        }
        public ActionResult Update()
        {
            ViewBag.title = "Update";
            List<String> models = admin.getModels();
            return View("UpdateList", models);
        }
    }
}
