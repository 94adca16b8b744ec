/*
 * Shows the home page, listing every mobile from the database with the highest rating first, and a
 * static About page.
 */
using MobileEra.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace MobileEra.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.title = "Home";
            Database1Entities db = new Database1Entities();
            // ToList runs the query before the view renders.
            List<mobile> mobiles = db.mobiles.OrderByDescending(x => x.Rating).ToList();
            return View(mobiles);
        }

        public ActionResult About()
        {
            return View();
        }
    }
}
