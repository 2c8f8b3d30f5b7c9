/*
 * Admin-only MVC controller. OnAuthorization redirects to Home/login unless Session["admin"] is
 * set, and userResp.IChkUserAndAdmin sets that key on an admin login. Actions list and fetch
 * movies through the injected IsignUp. The POST edit saves an uploaded image under ~/Files,
 * inserts the posted movie as a new row, then deletes the row that has the original Id.
 */
using onlineCinemaTicketBooking.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace onlineCinemaTicketBooking.Controllers
{
    public class AdminController : Controller
    {
        IsignUp sign1;
        Database1Entities3 db = new Database1Entities3();
        public AdminController(IsignUp s)
        {
            sign1 = s;
        }
        protected override void OnAuthorization(AuthorizationContext filterContext)
        {
            if (Session["admin"] == null)
                filterContext.Result = RedirectToAction("login", "Home");
        }
        public ActionResult Index()
        {
            return View(sign1.getAllMovies());
        }
        public ActionResult admin()
        {
            return View();
        }
        public ActionResult edit(int id = 0)
        {
            return View(sign1.getMovie(id));
        }
        [HttpPost]
        public ActionResult edit(movie m)
        {
            // uploadimage
            var File = Request.Files[0];
            // GetFileName drops any client-side directory part, so only the bare file name is
            // saved and stored in m.Image.
            var FileName = Path.GetFileName(File.FileName);
            var path = "~/Files/" + FileName;
            File.SaveAs(Server.MapPath(path));
            m.Image = FileName;
            // end of uploadimage
            var IdList = db.movies.Select(a=>a.Id);
            // Only the Id is copied, because removeMovie matches rows by Id alone.
            var old = new movie { Id = m.Id };
            sign1.addMovie(m);
// get the current id to put it in the needed table 
            int maxId = 0;
            foreach(var i in IdList)
            {
                if(i > maxId)
                {
                    maxId = i;
                }
            }
            if (Session["name"] != null)
            {
                var movieUser = new movie();
                movieUser.Id = maxId;
                movieUser.UId = int.Parse(Session["userId"].ToString()) ;
            }
            sign1.removeMovie(old);
            return View(m);
        }
    }
}
