/*
 * Maps cart and order operations to HTTP endpoints, each passing a single argument to the injected
 * IShopping and reporting the outcome. shopItForm takes a ShopModel from the POST body, and every
 * other action is a GET keyed by userID, orderID or merchantID. Actions that change an order reply
 * 200 with a fixed message once the service call returns without throwing. The two list actions
 * return the service's ShopModel list under the key sm. Any exception becomes a 503 with a generic
 * message, so callers cannot tell different failure causes apart.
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
    [EnableCors(origins: "*", headers: "*", methods: "*")]
    public class ShoppingController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor; the dependency resolver must supply an IShopping
        /// because no parameterless constructor exists.
        /// </summary>
        private IShopping shopping;

        public ShoppingController(IShopping iS)
        {
            shopping = iS;
        }

        [Route("shopItForm")]
        [HttpPost]
        public HttpResponseMessage shopItForm(ShopModel sM)
        {
            try
            {
                // A complex type like ShopModel is bound from the request body, so an empty body
                // reaches the service as null.
                shopping.shopItForm(sM);
                // The reply carries only a confirmation message, not the stored order or any id
                // for it.
                return Request.CreateResponse(HttpStatusCode.OK, new { message = "OK!!!"});
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [HttpGet]
        [Route("viewCart")]
        public HttpResponseMessage viewShoppingCart(int userID)
        {
            try
            {
                // viewCart lists orders by customer id, while viewOrderList below lists them by
                // merchant id; both use the key sm.
                List<ShopModel> sm = shopping.viewShopingCart(userID);
                return Request.CreateResponse(HttpStatusCode.OK, new { sm });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("CancelOrder")]
        [HttpGet]
        public HttpResponseMessage cancelOrder(int orderID)
        {
            try
            {
                // Although this action changes order state, it is routed as GET with orderID in
                // the query string.
                shopping.cancelOrder(orderID);
                return Request.CreateResponse(HttpStatusCode.OK, new { message = "order canceled by customer" });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("CancelOrderOK")]
        [HttpGet]
        public HttpResponseMessage cancelOrderOk(int orderID)
        {
            try
            {
                // This is a separate route from CancelOrder and calls the service's cancelOrderOk;
                // its reply text is "order deleted".
                shopping.cancelOrderOk(orderID);
                return Request.CreateResponse(HttpStatusCode.OK, new { message = "order deleted" });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        /// <summary>
        /// Route templates match as written, so clients must request acceptDeliveryReuest with
        /// exactly this spelling.
        /// </summary>
        [Route("acceptDeliveryReuest")]
        [HttpGet]
        public HttpResponseMessage acceptDeliveryRequest(int orderID)
        {
            try
            {
                shopping.acceptDeliveryRequest(orderID);
                // The message text is fixed and says nothing about what the service changed.
                return Request.CreateResponse(HttpStatusCode.OK, new { message = "undeliverd" });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("cancelDeliverRequestByMerchant")]
        [HttpGet]
        public HttpResponseMessage cancelDeliveryRequestByMerchant(int orderID)
        {
            try
            {
                // The merchant-side cancel replies with a different message from the customer-side
                // CancelOrder, so clients can tell them apart by text.
                shopping.cancelDeliverRequestByMerchant(orderID);
                return Request.CreateResponse(HttpStatusCode.OK, new { message = "order canceled by merchant" });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("orderDelivered")]
        [HttpGet]
        public HttpResponseMessage orderDelivered(int orderID)
        {
            try
            {
                // The 200 reply only means the service call did not throw.
                shopping.orderDelivered(orderID);
                return Request.CreateResponse(HttpStatusCode.OK, new { message = "order Delivered" });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("server unavailable"));
            }
        }

        [Route("viewOrderList")]
        [HttpGet]
        public HttpResponseMessage viewOrderList(int merchantID)
        {
            try
            {
                // merchantID selects the orders that belong to one merchant.
                List<ShopModel> sm = shopping.viewOrderList(merchantID);
                return Request.CreateResponse(HttpStatusCode.OK, new { sm });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }
    }
}
