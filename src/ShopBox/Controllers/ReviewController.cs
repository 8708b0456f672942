/*
 * Handles writing, reading, updating and deleting reviews on stores, products and store tags, and
 * each action delegates to one method of the injected IWriteReview. The store and product write
 * actions match the string IWriteReview returns against known texts and echo a message back.
 * Update and delete actions map a boolean to text. Every one of these outcomes is sent with 200.
 * Any exception, including one raised while comparing a null result, is caught and answered with
 * 503 and a fixed message. The WriteReview body type carries input for all three review kinds and
 * for their updates.
 */
using ShopBox.Models;
using System;
using System.Web;
using System.Web.Http;
using System.Net;
using System.Net.Http;
using System.Web.Http.Cors;

namespace ShopBox.Controllers
{
    /// <summary>
    /// Allows any origin, header and method to post or fetch reviews cross-origin.
    /// </summary>
    [EnableCors("*", "*", "*")]
    public class ReviewController : ApiController
    {
        IWriteReview writeReview;

        // Constructor for IWriteReview interface
        public ReviewController(IWriteReview iWR)
        {
            // Each action calls through this reference; it is never reassigned.
            writeReview = iWR;
        }

        // writing a review on store
        [HttpPost]
        [Route("writeStoreReview")]
        public HttpResponseMessage writeAStoreReview (WriteReview wSR)
        {
            // IWriteReview reports the outcome as text, and this block maps the known texts to
            // response messages.
            try
            {
                string reviewWritten = writeReview.writeStoreReview(wSR);

                // Equals is exact and case-sensitive, so the texts must match IWriteReview's
                // return values character for character; a null result throws here and ends in the
                // 503 branch.
                if (reviewWritten.Equals("Successfully Written"))
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new {
                        Message = "Successfully Written"
                    });
                }
                else if(reviewWritten.Equals("no market so no review"))
                {
                    // The review was refused because the market is missing; the client is still
                    // sent 200.
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "no market so no review"
                    });
                }
                else if(reviewWritten.Equals("no store so no review"))
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "no store so no review"
                    });
                }
                else
                {
                    // Any unrecognised result gets the same no-store text as the branch above, so
                    // the client cannot tell the two apart.
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "no store so no review"
                    });
                }
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Connection Issue"));
            }
        }

        // writing a review on product
        [Route("writeProdReview")]
        [HttpPost]
        public HttpResponseMessage writeAProductReview (WriteReview wR)
        {
            try
            {
                // The product texts differ from the store ones: success has a smiley and a
                // trailing space, and the refusal texts start with a capital N.
                string reviewWritten = writeReview.writeProductReview(wR);

                // The trailing space is part of the match, so "successfully written :)" without it
                // falls through to the final else.
                if (reviewWritten.Equals("successfully written :) "))
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "successfully written :) "
                    });
                }
                else if (reviewWritten.Equals("No market so no review"))
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "No market so no review"
                    });
                }
                else if (reviewWritten.Equals("No store so no review"))
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "No store so no review"
                    });
                }
                else
                {
                    // Any string not matched above, whatever it says, is reported as a missing
                    // product.
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "No product so no review"
                    });
                }
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Connection Issue"));
            }
        }

        // this is for the store category tag
        [Route("writeTagReview")]
        [HttpPost]
        public HttpResponseMessage writeTagStoreReview (WriteReview wTR)
        {
            try
            {
                // The result of the call is not read, so this returns the success message whenever
                // no exception is thrown.
                writeReview.writeStoreTagReview(wTR);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Message = "Successfilly written"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

       

      // Methods related to updates and delete for Stores

        [Route("getStoreReviewInfo")]
        [HttpGet]
        public HttpResponseMessage getStoreReviewInfo (int storeReviewID)
        {
            try
            {
                // The review is looked up by storeReviewID from the query string, and a null
                // result is still sent back with 200.
                ReadStoreReview reviewInfo = writeReview.getStroeReview(storeReviewID);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    StoreReviewInfo = reviewInfo
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [HttpPost]
        [Route("updateStoreReviewInfo")]
        public HttpResponseMessage updateStoreReviewInfo (WriteReview wR)
        {
            try
            {
                // A false result gives "Not Updated" with 200; only an exception produces 503.
                bool result = writeReview.updateStoreReview(wR);

                if(result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "Updated"
                    });
                }
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Message = "Not Updated"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        /// <summary>
        /// Deletion of a store review is exposed on GET, with the id taken from the query string.
        /// </summary>
        [Route("DeleteStoreReview")]
        [HttpGet]
        public HttpResponseMessage deleteStoreReview (int storeReviewID)
        {
            try
            {
                // The boolean chooses the Status text; both outcomes use 200.
                bool result = writeReview.deleteStoreReview(storeReviewID);

                if (result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Status = "Deleted"
                    });
                }
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Status = "Not Deleted"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        // Operation related to update and delete for Reviews on Products
        [HttpGet]
        [Route("getProductReviewInfo")]
        public HttpResponseMessage getProductReviewInfo (int productReviewID)
        {
            try
            {
                // Product reviews are read into their own type, separate from the WriteReview type
                // used to update them.
                ReadProductReview Info = writeReview.getProductReview(productReviewID);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    ProductReviewInfo = Info
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [HttpPost]
        [Route("updateProductReviewInfo")]
        public HttpResponseMessage updateProductReviewInfo (WriteReview wR)
        {
            try
            {
                // The same WriteReview body shape used for writing is reused here for product
                // review updates.
                bool result = writeReview.updateProductReview(wR);

                if (result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "Updated"
                    });
                }
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Message = "Not Updated"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("DeleteProductReview")]
        [HttpGet]
        public HttpResponseMessage deleteProductReview (int productReviewID)
        {
            try
            {
                // Deletion works as for store reviews: GET with the id in the query string, and
                // the result sent as Status text.
                bool result = writeReview.deleteProductReview(productReviewID);

                if (result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Status = "Deleted"
                    });
                }
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Status = "Not Deleted"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        //Tag Review related 

        [Route("getTagReviewInfo")]
        [HttpGet]

        public HttpResponseMessage getTagReviewInfo (int tagReviewID)
        {
            try
            {
                // Unlike the store and product lookups, a tag review comes back as a WriteReview,
                // the same type posted to update it.
                WriteReview wR = writeReview.getTagReviewInfo(tagReviewID);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    tagReviewInfo = wR
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("updateTagReviewInfo")]
        [HttpPost]

        public HttpResponseMessage updateTagReviewInfo (WriteReview wR)
        {
            try
            {
                // The boolean from IWriteReview alone decides between "Updated" and "Not Updated".
                bool result = writeReview.updateTagReviewInfo(wR);

                if (result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "Updated"
                    });
                }
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Message = "Not Updated"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("DeleteTagReview")]
        [HttpGet]

        public HttpResponseMessage deleteTagReview (int tagReviewID)
        {
            try
            {
                // A false result gives "Not Deleted" with 200; only an exception produces 503.
                bool result = writeReview.deleteTagReview(tagReviewID);

                if (result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Status = "Deleted"
                    });
                }
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Status = "Not Deleted"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }
    }
}
