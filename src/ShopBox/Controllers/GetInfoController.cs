/*
 * Serves read-only lookups for the navigation bar, markets, stores, ratings, tags and tag reviews.
 * Each action calls one method on the injected IGetInfo and returns its list under a fixed
 * property name with 200. Any exception from IGetInfo is caught, the original is discarded, and
 * the client gets 503 Service Unavailable with a fixed message. The only state the actions share
 * is the IGetInfo reference, so they can be called in any order.
 */
using ShopBox.Models;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Net;
using System.Net.Http;
using System.Web.Http.Cors;

namespace ShopBox.Controllers
{
    /// <summary>
    /// Allows any origin, header and method to call these lookups cross-origin.
    /// </summary>
    [EnableCors("*", "*", "*")]
    public class GetInfoController : ApiController
    {
        IGetInfo getInfo;

        // contructor to set dependency
        public GetInfoController(IGetInfo iGI)
        {
            // All actions read through this reference; it is set only here.
            getInfo = iGI;
        }

        [HttpGet]
        [Route("navbarCityMarket")]
        public HttpResponseMessage getCityMarket()
        {
            try
            {
                // The list is passed on as it comes, so a null or empty result still gives 200 and
                // no check tells "no data" apart from data.
                List<CityModel> cM = getInfo.navBarCityMarkets();
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Cities = cM
                });
            }

            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server Unavailable"));
            }
        }

        [Route("navbarCatSubCat")]
        [HttpGet]
        public HttpResponseMessage getCatagorySubCatagory()
        {
            try
            {
                // Categories and their sub-categories come from one call and are returned under
                // the key Catagory, spelled as clients will see it.
                List<CategoryModel> cM = getInfo.navBarCatSubCat();

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Catagory = cM
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("service unavailable"));
            }
        }

        [Route("allStoresOfMarket")]
        [HttpGet]
        public HttpResponseMessage getAllStores(int marketID)
        {
            try
            {
                // marketID is forwarded unchecked, so an id with no stores yields whatever
                // IGetInfo returns for it, still with 200.
                List<StoreCreated> sC = getInfo.getAllStoresOfSpecificMarket(marketID);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    storesOfMarket = sC
                });
            }

            catch
            {
                // Unlike the other actions, this error response carries no message text.
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception());
            }
        }

        [HttpGet]
        [Route("allMarketsOfCity")]
        public HttpResponseMessage getAllMarket(int cityID)
        {
            try
            {
                // The city id selects which markets IGetInfo returns; the controller does no
                // filtering of its own.
                List<MarketsModel> mM = getInfo.getAllMarketsOfSpecificCity(cityID);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    marketsOfCity = mM
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavilable"));
            }
        }

        [HttpGet]
        [Route("highestRatedStore")]
        public HttpResponseMessage gethighestRatedStore()
        {
            try
            {
                // How stores are ranked and how many are returned is decided inside IGetInfo; this
                // action only wraps the list.
                List<StoreCreated> sC = getInfo.getHighestRatedStores();

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    HighestRatedStores = sC
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("lowestRatedStore")]
        [HttpGet]
        public HttpResponseMessage getLowestRatedStore()
        {
            try
            {
                // The counterpart of the highest-rated lookup, returned under LowestRatedStores.
                List<StoreCreated> sC = getInfo.getLowestRatedStores();
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    LowestRatedStores = sC
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server Unavailable"));
            }
        }

        [HttpGet]
        [Route("allTags")]
        public HttpResponseMessage getAllTags()
        {
            try
            {
                // Every tag IGetInfo returns is sent back in one list, without paging.
                List<StoreTagObj> sTOS = getInfo.getAllTags();
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    AllTags = sTOS
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Service unavaliable"));
            }
        }

        [Route("reviewsOfSpecificTag")]
        [HttpGet]
        public HttpResponseMessage getTagReviews (int tagID)
        {
            try
            {
                // Reviews are looked up by tagID from the query string and returned as tagReviews.
                List<ReviewTagObj> reviewList = getInfo.getReviewOfSpecificTag(tagID);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    tagReviews = reviewList
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Service Unavailable"));
            }
        }
    }
}
