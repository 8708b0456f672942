/*
 * Renders the default MVC home view, after setting its page title.
 */
using System.Web.Mvc;
using System.Web.Http.Cors;

namespace ShopBox.Controllers
{
    [EnableCors("*", "*", "*")]
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.Title = "Home Page";

            return View();
        }
    }
}
