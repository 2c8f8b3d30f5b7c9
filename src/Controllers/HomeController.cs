using onlineCinemaTicketBooking.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace onlineCinemaTicketBooking.Controllers
{
    /// <summary>
    /// Handles the public pages, registration and login. All data work is delegated to the injected
    /// IsignUp.
    /// </summary>
    public class HomeController : Controller
    {
        IsignUp sign;
        Database1Entities3 db = new Database1Entities3();
        public HomeController(IsignUp Isign)
        {
            sign = Isign;
        }
        public ActionResult Index()
        {
            return View(sign.getAllMovies());
        }
        public ActionResult aboutUs()
        {
            return View();
        }
        public ActionResult article()
        {
            return View();
        }
        public ActionResult articles()
        {
            return View();
        }
        public ActionResult contactUs()
        {
            return View();
        }
        public ActionResult sitemap()
        {
            return View();
        }
        public ActionResult submitted()
        {
            string name = Request["n1"];
            string pass = Request["p1"];
            string age = Request["a1"];
            // int.Parse throws on a missing or non-numeric age, and in that case no user is
            // stored.
            user u = new user() { Name = name, Password = pass, Age = int.Parse(age) };
            sign.IsignUp(u);
            return RedirectToAction("index");
        }
        public JsonResult checkUser()
        {
            string name = Request["n1"];
            bool ch = sign.ICheckUserName(name);
            if (ch == true)
                return Json(true, JsonRequestBehavior.AllowGet);
            return Json(false, JsonRequestBehavior.AllowGet);
        }
        public ActionResult registration()
        {
            return View();
        }
        public ActionResult log()
        {
            string name = Request["u1"];
            string pass = Request["p1"];
            bool ch = sign.IChkUserAndAdmin(name, pass);
            // A false result covers both an admin match and no match at all. Only the admin case
            // sets the session key that Admin's OnAuthorization requires; without it, that filter
            // sends the caller on to Home/login.
            if (ch == true)
                return View("login", sign.getAllMovies());
            else
                return RedirectToAction("index", "Admin");
        }
        public ActionResult login()
        {

            return View();
        }
        public ActionResult pay(int id = 0)
        {

            // The movie name is read from the request value id as text, separate from the int id
            // parameter.
            string movieName = Request["id"];
            // An unknown movie name yields the fallback price of 100.
            int price = sign.moviePrice(movieName);
            string checkSeat = Request["p1"];
            return View(price);
        }
        public ActionResult submit(movie m)
        {
            return View(m);
        }
    }
}
