/*
 * Exposes HTTP endpoints that create, read, update and delete stores, store pictures and store
 * tags. Each action passes its request body or query value straight to the injected ICreation and
 * wraps the result in an anonymous object that is sent back as the response body. Every action
 * except the picture upload catches any exception from that call and answers 503 Service
 * Unavailable. Update and delete actions turn the boolean from ICreation into a 200 response whose
 * text says whether the change happened, so a refused change is still a 200. The only state shared
 * between actions is the ICreation reference.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Threading.Tasks;
using ShopBox.Models;
using System.Web.Http.Cors;

namespace ShopBox.Controllers
{
    /// <summary>
    /// Allows any origin, any request header and any HTTP method to call these actions
    /// cross-origin.
    /// </summary>
    [EnableCors("*", "*", "*")]
    public class CreationOfEveryThingController : ApiController
    {
        ICreation create;

        // Constructor setting dependendency
        public CreationOfEveryThingController(ICreation iC)
        {
            // Every action calls through this reference; nothing replaces it after construction.
            create = iC;
        }

        [Route("createStoreTag")]
        [HttpPost]
        public HttpResponseMessage createStoreTag(StoreTagObj sT)
        {
            try
            {
                // The call returns nothing, so success here means only that no exception was
                // thrown.
                create.createStoreTag(sT);


                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Message = "Done!!!"
                });
            }
            catch
            {
                // The caught exception is discarded; the client gets a 503 built from a new
                // exception with no message of its own.
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception());
            }
        }

        [Route("createStoreInfo")]
        [HttpPost]
        public HttpResponseMessage createStore (StoreModel sC)
        {
            try
            {
                // The int from ICreation is sent back unchanged as createdStore.
                int result = create.createStore(sC);

                return Request.CreateResponse(HttpStatusCode.OK , new
                {
                    createdStore = result
                });

            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        /// <summary>
        /// Reads a multipart body, lets the stream provider save the uploaded parts under the
        /// img/travel folder, then records the app-relative path of the first saved file against
        /// storeID.
        /// </summary>
        [HttpPost]
        [Route("createStorePic")]
        public async Task<HttpResponseMessage> createStorePic (int storeID)
        {
            // Only a multipart body can carry the file, so anything else is refused with 415
            // before anything is written to disk.
            if (!Request.Content.IsMimeMultipartContent())
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);

            // MapPath turns the app-relative folder into a physical path on the server, which the
            // provider needs for writing files.
            string root = HttpContext.Current.Server.MapPath("~/img/travel/");

            var provider = new MultipartFormDataStreamProvider(root);

            // The provider writes each file part to disk under root while reading, so the file
            // already exists before ICreation is called.
            await Request.Content.ReadAsMultipartAsync(provider);

            // First() throws if the request held no file part, and only the first file's path is
            // passed on.
            string localName = provider.FileData.First().LocalFileName;
            string[] splittedName;
            // Splitting on both separators and taking the last piece keeps just the file name,
            // e.g. C:\site\img\travel\BodyPart_1 gives BodyPart_1, which is then prefixed with the
            // same folder it was saved into.
            splittedName = localName.Split('\\', '/');

            // No try block surrounds this action, so an error here reaches the framework instead
            // of becoming a 503.
            create.createStorePic(storeID, "~/img/travel/" + splittedName.Last());


            return Request.CreateResponse(HttpStatusCode.OK, new
            {
                Message = "Done!!!"
            });

        }


        [HttpGet]
        [Route("getTheInfoOfStoreForUpdate")]
        public HttpResponseMessage infoOfTheStoreForUpdate (int storeID)
        {
            try
            {
                // Whatever ICreation returns, null included, is sent back as storeInfo with 200.
                StoreModel sM = create.getStroeInfoToUpdate(storeID);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    storeInfo = sM
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailble"));
            }
        }

        [HttpPost]
        [Route("updateStoreInfo")]
         public HttpResponseMessage updateStoreInfo (StoreModel sM)
        {
            try
            {
                bool result = create.updateStoreInfo(sM);

                // A false result gives 200 with "Not updated"; only an exception produces 503.
                if(result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "updated"
                    });
                }

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Message = "Not updated"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailble"));
            }
        }

        /// <summary>
        /// Deletion is exposed on GET, with the id taken from the query string.
        /// </summary>
        [HttpGet]
        [Route("deleteStore")]
        public HttpResponseMessage deleteStore (int storeID)
        {
            try
            {
                // The boolean picks between "Deleted" and "Not Deleted", and both are sent with
                // 200.
                bool result = create.deleteStore(storeID);

                if(result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Result = "Deleted"
                    });
                }
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Result = "Not Deleted"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        // tags series

        
        [Route("getTagInfo")]
        [HttpGet]
        public HttpResponseMessage getTagInfo (int tagID)
        {
            try
            {
                // The tag object from ICreation is returned as tagInfo without any check.
                StoreTagObj sTO = create.tagInfo(tagID);

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    tagInfo = sTO
                });

            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavialable"));
            }
        }

        [HttpPost]
        [Route("UpdateTag")]
        public HttpResponseMessage updateTag (StoreTagObj sTO)
        {
            try
            {
                bool result = create.updateTagInfo(sTO);

                // As with stores, a false result is still reported with 200, only with different
                // text.
                if (result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "updated"
                    });
                }

                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Message = "Not updated"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailble"));
            }
        }

        /// <summary>
        /// Tag deletion is also exposed on GET, with tagID taken from the query string.
        /// </summary>
        [HttpGet]
        [Route("DeleteTag")]
        public HttpResponseMessage deleteTag (int tagID)
        {
            try
            {
                bool result = create.deleteTag(tagID);

                if(result)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        Message = "Deleted"
                    });
                }
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    Message = "Not Deleted"
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailble"));
            }
        }

    }
}
