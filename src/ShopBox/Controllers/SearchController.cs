/*
 * Exposes read-only search endpoints that pass one query parameter to the injected ISearch and
 * wrap the returned lists in an anonymous object for the response body. Every action has the same
 * shape: call the service inside try, return 200 with the result, and turn any exception into a
 * 503 error response with a fixed message. The only state is the service reference set in the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using ShopBox.Models;
using System.Web.Http.Cors;

namespace ShopBox.Controllers
{
    /// <summary>
    /// Wildcard CORS settings let browser pages from any origin call these endpoints with any
    /// header and method.
    /// </summary>
    [EnableCors(origins: "*", headers: "*", methods: "*")]
    public class SearchController : ApiController
    {
        private ISearch searching;
        /// <summary>
        /// There is no parameterless constructor, so Web API's dependency resolver must be able to
        /// supply an ISearch when it creates the controller.
        /// </summary>
        public SearchController(ISearch iS)
        {
            searching = iS;
        }

        [Route("search")]
        [HttpGet]
        public HttpResponseMessage search(string name)
        {
            try
            {
                // The anonymous object's property names come from these local names, so renaming
                // value, sS, ms, sSubCat or pm changes the JSON keys that clients read.
                string value = name;
                // The four searches run one after another with the same text; if any of them
                // throws, nothing is returned and the catch replies 503.
                List<StoreCreated> sS = searching.searchStoresHavingSearchValue(value);
                List<MarketsModel> ms = searching.serachMarketsHavingSearchValue(value);
                List<SubCategoryMod> sSubCat = searching.searchSubCatHavingSearchValue(value);
                List<ProductModel> pm = searching.searchProductsHavingSearchValue(value);
                return Request.CreateResponse(HttpStatusCode.OK, new { value, sS, ms, sSubCat, pm });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unAvailable"));
            }
        }

        [HttpGet]
        [Route("specificCatagory")]
        public HttpResponseMessage getStoresOfSpecificCategory(int catID)
        {
            try
            {
                // The stores list is returned under the key sC, the same key the sub-category
                // endpoint below uses.
                List<StoreCreated> sC = searching.storesOfSpecificCategory(catID);
                return Request.CreateResponse(HttpStatusCode.OK, new { sC });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("server unavailable"));
            }
        }

        [Route("specificSubCategory")]
        [HttpGet]
        public HttpResponseMessage getStoresOfSpecificSubCategory(int subCatID)
        {
            try
            {
                List<StoreCreated> sC = searching.storesOfSpecificSubCat(subCatID);
                return Request.CreateResponse(HttpStatusCode.OK, new { sC });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavialable"));
            }
        }

         [Route("listOfSubCat")]
        [HttpGet]
        public HttpResponseMessage getListOfSubCat(int catID)
        {
            try
            {
                // Returns the sub-categories of one category under the key subCatModel.
                List<SubCategoryMod> subCatModel = searching.searchListSubCatOfSpecificCategory(catID);
                return Request.CreateResponse(HttpStatusCode.OK, new { subCatModel });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

    }
}
