/*
 * Handles login, signup, logout and password change. The signed-in user object is kept in
 * Session["user"], and lookups and writes go to the injected IAccount. Each action checks that
 * session key to tell whether a user is logged in, and Logout clears it by abandoning the whole
 * session.
 */
using MobileEra.Models;
using System;
using System.Web;
using System.Web.Mvc;


namespace MobileEra.Controllers
{
    public class AccountController : Controller
    {
        IAccount accounts;
        public AccountController(IAccount accounts)
        {
            this.accounts = accounts;
        }

        public ActionResult Login()
        {
            if (Session["user"] != null){
                return Redirect("/");
            }
            ViewBag.title = "Login";
            return View();
        }

        [HttpPost]
        public ActionResult LoginDone(user u)
        {
            if (Session["user"] != null) {
                return Redirect("/home");
            }
            // checkLogin returns the matched user or null. On null, the Login view is shown again
            // with an error message instead of redirecting.
            u = accounts.checkLogin(u);
            if (u != null)
            {
                Session["user"] = u;
                ViewBag.error = null;
                return RedirectToAction("Index", "Home");
            }
            ViewBag.title = "Login";
            ViewBag.error = "Email Password Does not Match!";
            return View("Login");
            
        }

        public ActionResult Signup()
        {
            ViewBag.title = "Sign Up";
            return View();
        }

        [HttpPost]
        public JsonResult isAvailable()
        {
            string email = Request["email"];
            // The email is read directly from the request, and the reply is a bare true or false
            // in JSON.
            bool available = accounts.isAvailbale(email);
            return Json(available, JsonRequestBehavior.DenyGet);
        }


        [HttpPost]
        public ActionResult SignupDone(user u)
        {
            if (ModelState.IsValid)
            {
                // The type is set here, so any value the form posted for it is overwritten with
                // "user".
                u.type = "user";
                accounts.addUser(u);
                Session["user"] = u;
            }
            // This is reached even when the model is invalid, in which case it redirects without
            // adding the user or signing in.
            return RedirectToAction("Index", "Home");
        }

        public ActionResult Logout()
        {
            Session.Abandon();
            return RedirectToAction("Index", "Home");
        }

        [HttpGet]
        public ActionResult changePassword()
        {
            if (Session["user"] == null)
            {
                ViewBag.title = "Login";
                ViewBag.error = "You are not logged in!";
                return View("Login");
            }
            ViewBag.title = "Password Change";
            return View();
        }

        [HttpPost]
        public ActionResult changePasswordDone()
        {
            // The cast yields null when no user is in session, and that sends the caller to the
            // Login view.
            user p = (user)Session["user"];
            if (p == null)
            {
                ViewBag.title = "Login";
                ViewBag.error = "You are not logged in!";
                return View("Login");
            }
            string oldPass = Request["oldPassword"];
            string pass = Request["newPassword"];

            // The old password is checked against the copy held in session, not reloaded through
            // IAccount.
            if (!p.Password.Equals(oldPass))
            {
                ViewBag.error = "Old Password in not correct!";
                return View("changePassword");
            }
            user m = accounts.changePassword(p.Email, pass);
            if(m!= null)
            {
                // The session copy is replaced so that later checks see the new password. A null
                // result shows the form again with no error set.
                Session["user"] = m;
            return Redirect("/");
            }
            return View("changePassword");
        }
    }
}
