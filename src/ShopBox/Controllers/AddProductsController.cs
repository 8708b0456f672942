/*
 * Exposes HTTP POST endpoints that store products of many categories, attach up to four uploaded
 * pictures to a product, and delete products, all through the single IAddProduct given at
 * construction. Each add endpoint passes its bound model to one matching IAddProduct method and
 * returns the int it gets back as productid. The picture endpoints save a multipart upload under
 * ~/img/travel/ and record a virtual path built from the saved file name. The picture and delete
 * endpoints take a productID query value of the kind the add endpoints return. The add and delete
 * endpoints turn any exception into a 503 response; the picture endpoints have no catch.
 */
using ShopBox.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http.Cors;

namespace ShopBox.Controllers
{
    /// <summary>
    /// Allows cross-origin calls to every action here from any origin, with any request header and
    /// any HTTP method.
    /// </summary>
    [EnableCorsAttribute("*", "*", "*")]
    public class AddProductsController : ApiController
    {
        /// <summary>
        /// The controller's only state, set once by the constructor; every store, picture and
        /// delete call goes through it.
        /// </summary>
        IAddProduct addProduct;

        /// <summary>
        /// With no parameterless constructor, Web API can build this controller only if its
        /// dependency resolver can supply an IAddProduct.
        /// </summary>
        public AddProductsController(IAddProduct iAP)
        {
            addProduct = iAP;
        }

        [HttpPost]
        [Route("addBabyStrollerinfo")]
        public HttpResponseMessage addBabyStrollerProduct(BabyStrollertableModel bSM)
        {
            // The bare catch drops the exception, so any failure inside addBabyStroller reaches
            // the client as the same 503.
            try
            {
                int productID = addProduct.addBabyStroller(bSM);
                // Serialized as a JSON object such as {"message":"ok!!!","productid":42}; this
                // message is lower-case, while the other add endpoints send "OK!!!".
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message = "ok!!!",
                    productid = productID
                });
            }
            catch
            {
                // Whatever the cause, the caller sees only HTTP 503 with this fixed text, so a
                // rejected model and a storage failure cannot be told apart.
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [HttpPost]
        [Route("addBookInfo")]
        public HttpResponseMessage addBookProduct(BookTablModel bTM)
        {
            try
            {
                // The id comes straight from addBook; nothing here checks its value before it is
                // sent back.
                int productID = addProduct.addBook(bTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message = "OK!!!",
                    productid = productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }

        }

        [HttpPost]
        [Route("addcameraInfo")]
        public HttpResponseMessage addCameraProduct(cameraTableModel cTM)
        {
            try
            {
                // Same flow as the other add endpoints, with the camera model passed to addCamera.
                int productID = addProduct.addCamera(cTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message = "OK!!!",
                    productid = productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        /// <summary>
        /// The order of the Route and HttpPost attributes makes no difference; clients reach the
        /// action by its route text.
        /// </summary>
        [Route("addClothInfo")]
        [HttpPost]
        public HttpResponseMessage addClothProduct(clothesTableModel cTM)
        {
            try
            {
                int productID = addProduct.addCloth(cTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message = "OK!!!",
                    productid = productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("addFoodInfo")]
        [HttpPost]
        public HttpResponseMessage addFoodProduct(foodTableModel fTM)
        {
            try
            {
                // Same flow as the other add endpoints, with the food model passed to addFood.
                int productID = addProduct.addFood(fTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message="OK!!!",
                    productid=productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("addFurnitureinfo")]
        [HttpPost]
        public HttpResponseMessage addFurnitureProduct(furnitureTableModel fTM)
        {
            try
            {
                // Same flow as the other add endpoints, with the furniture model passed to
                // addFurniture.
                int productID = addProduct.addFurniture(fTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message="OK!!!",
                    productid =productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        /// <summary>
        /// The method name lacks the add prefix, but clients reach it by the addHomeDecorInfo
        /// route, so the name only matters to code that calls it directly.
        /// </summary>
        [Route("addHomeDecorInfo")]
        [HttpPost]
        public HttpResponseMessage homeDecorProduct(homeDecorTableModel hDTM)
        {
            try
            {
                int productID = addProduct.addHomeDecor(hDTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message="OK!!!",
                    productid =productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [HttpPost]
        [Route("addJewelleryInfo")]
        public HttpResponseMessage jewelleryProduct(jwelleryTableModel jTM)
        {
            try
            {
                // The jewellery model goes to addJwelery, spelled as the interface declares it.
                int productID = addProduct.addJwelery(jTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message="OK!!!",
                    productid=productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("addKitchenInfo")]
        [HttpPost]
        public HttpResponseMessage kitchenProduct(kitchenTableModel kTM)
        {
            try
            {
                // Same flow as the other add endpoints, with the kitchen model passed to
                // addKitchen.
                int productID = addProduct.addKitchen(kTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message="OK!!!",
                    productid=productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [Route("addMakeupInfo")]
        [HttpPost]
        public HttpResponseMessage makeupProduct(makeupTableModel mTM)
        {
            try
            {
                int productID = addProduct.addMakeup(mTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message = "OK!!!",
                    productid = productID
                });
            }
            catch
            {
                // From here on, the error text is lower-case "server unavailable"; the status code
                // is still 503.
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("server unavailable"));
            }
        }

        [Route("addMobileInfo")]
        [HttpPost]
        public HttpResponseMessage mobileProduct(mobileTableModel mTM)
        {
            try
            {
                // Same flow as the other add endpoints, with the mobile model passed to addMobile.
                int productID = addProduct.addMobile(mTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message = "OK!!!",
                    productid = productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("server unavailable"));
            }
        }

        [HttpPost]
        [Route("addMotorCycleInfo")]
        public HttpResponseMessage motorCycleProduct(motorCycleTableModel mTM)
        {
            try
            {
                // Same flow as the other add endpoints, with the motorcycle model passed to
                // addMotorCycle.
                int productID = addProduct.addMotorCycle(mTM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message = "OK!!!",
                    productid = productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("server unavailable"));
            }
        }

        [HttpPost]
        [Route("addOthersProductInfo")]
        public HttpResponseMessage othersProduct(otherProductsModel oPM)
        {
            try
            {
                // Handles products that fit no other category, passing them to addOtherProducts.
                int productID = addProduct.addOtherProducts(oPM);
                return Request.CreateResponse(HttpStatusCode.OK, new
                {
                    message = "OK!!!",
                    productid = productID
                });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("server unavailable"));
            }
        }

        /// <summary>
        /// productID is a simple type, so Web API binds it from the query string, while the body
        /// carries the multipart upload; this endpoint fills picture slot 1.
        /// </summary>
        [HttpPost]
        [Route("productPic1")]
        public async Task<HttpResponseMessage> productPic1(int productID)
        {
            // Check if the request contains multipart/form-data.
            if (!Request.Content.IsMimeMultipartContent())
            {
                // Rejects a non-multipart body with 415 before anything is written to disk.
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
            }

            // Resolves the virtual folder to a physical directory; all four picture slots and
            // every category share this folder.
            string root = HttpContext.Current.Server.MapPath("~/img/travel/");
            // By default, the provider writes each file part to root under a generated BodyPart_
            // name with a GUID, so uploads do not overwrite each other.
            var provider = new MultipartFormDataStreamProvider(root);

            // Read the form data.
            await Request.Content.ReadAsMultipartAsync(provider);
            // Only the first file part is recorded; any further parts stay on disk unused. With no
            // file part, First throws, and because there is no catch here, the error leaves the
            // action.
            string fileName = provider.FileData.First().LocalFileName;
            // LocalFileName is a full physical path. Splitting on both separators and taking the
            // last piece keeps only the name, e.g. C:\site\img\travel\BodyPart_ab12 gives
            // BodyPart_ab12.
            string[] file = fileName.Split('\\', '/');

            // Stores the virtual path, e.g. ~/img/travel/BodyPart_ab12, rather than the physical
            // one.
            addProduct.productPics1(productID, "~/img/travel/" + file.Last());
            
            // The reply does not echo the stored path, so the caller cannot learn the saved file
            // name from it.
            return Request.CreateResponse(HttpStatusCode.OK, new {message="Done!!!" });
        }

        [HttpPost]
        [Route("productPic2")]
        public async Task<HttpResponseMessage> productPic2(int productID)
        {
            // Check if the request contains multipart/form-data.
            if (!Request.Content.IsMimeMultipartContent())
            {
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
            }

            // Same save-and-record steps as productPic1, but the path is recorded in slot 2
            // through productPics2.
            string root = HttpContext.Current.Server.MapPath("~/img/travel/");
            var provider = new MultipartFormDataStreamProvider(root);

            // Read the form data.
            await Request.Content.ReadAsMultipartAsync(provider);
            string fileName = provider.FileData.First().LocalFileName;
            string[] file = fileName.Split('\\', '/');

            addProduct.productPics2(productID, "~/img/travel/" + file.Last());

            return Request.CreateResponse(HttpStatusCode.OK, new {message="Done!!!" });
        }

        [HttpPost]
        [Route("productPic3")]
        public async Task<HttpResponseMessage> productPic3(int productID)
        {
            // Check if the request contains multipart/form-data.
            if (!Request.Content.IsMimeMultipartContent())
            {
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
            }

            // Same save-and-record steps as productPic1, but the path is recorded in slot 3
            // through productPics3.
            string root = HttpContext.Current.Server.MapPath("~/img/travel/");
            var provider = new MultipartFormDataStreamProvider(root);

            // Read the form data.
            await Request.Content.ReadAsMultipartAsync(provider);
            string fileName = provider.FileData.First().LocalFileName;
            string[] file = fileName.Split('\\', '/');

            addProduct.productPics3(productID, "~/img/travel/" + file.Last());

            return Request.CreateResponse(HttpStatusCode.OK, new {message="Done!!!" });
        }

        [HttpPost]
        [Route("productPic4")]
        public async Task<HttpResponseMessage> productPic4(int productID)
        {
            // Check if the request contains multipart/form-data.
            if (!Request.Content.IsMimeMultipartContent())
            {
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
            }

            // Same save-and-record steps as productPic1, but the path is recorded in slot 4
            // through productPics4.
            string root = HttpContext.Current.Server.MapPath("~/img/travel/");
            var provider = new MultipartFormDataStreamProvider(root);

            // Read the form data.
            await Request.Content.ReadAsMultipartAsync(provider);
            string fileName = provider.FileData.First().LocalFileName;
            string[] file = fileName.Split('\\', '/');

            addProduct.productPics4(productID, "~/img/travel/" + file.Last());

            return Request.CreateResponse(HttpStatusCode.OK, new {message="Done!!!"});
        }


        /// <summary>
        /// Delete is exposed as a POST, with productID read from the query string.
        /// </summary>
        [Route("deleteProduct")]
        [HttpPost]
        public HttpResponseMessage deleteProduct(int productID)
        {
            try
            {
                bool delete = addProduct.deleteProduct(productID);
                // Both outcomes return HTTP 200, so a caller must read message ("Delete" or "Not
                // Deleted") to know whether a row was removed.
                if (delete)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        message = "Delete"
                    });
                }
                else
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new
                    {
                        message = "Not Deleted"
                    });
                }
            }
            catch
            {
                // A 503 here means deleteProduct threw, which is different from the 200 "Not
                // Deleted" case where it returned false.
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("server unavailable"));
            }
        }
    }
}
