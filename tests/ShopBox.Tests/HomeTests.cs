/*
 * Calls HomeController.Index directly, outside the in-memory server and with no database, and
 * checks the ViewBag title.
 */
using System.Web.Mvc;
using ShopBox.Controllers;
using Xunit;

namespace ShopBox.Tests
{
    public class HomeTests
    {
        [Fact]
        public void HomePageShowsItsTitle()
        {
            var result = (ViewResult)new HomeController().Index();
            Assert.Equal("Home Page", result.ViewBag.Title);
        }
    }
}
