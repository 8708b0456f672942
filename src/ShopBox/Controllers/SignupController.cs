/*
 * Handles registration, sign-in, profile edits, picture upload, logout and profile lookup by
 * delegating to the injected ISignup. signin and userProfile share one branching shape: they take
 * the first returned User and, if merchantOrUser is "user" or "User", fetch a user profile;
 * otherwise they fetch a merchant profile. The profile is returned as uProfile or mProfile, next
 * to the id and role. signupInfo, signin, changePic and userProfile have no try/catch, so service
 * exceptions reach Web API's default error handling instead of becoming 503. changePic stores the
 * uploaded file under ~/img/travel/ and saves its virtual path for the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using ShopBox.Models;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Data.Linq; 
using System.Web.Http.Cors;

namespace ShopBox.Controllers
{
    [EnableCors(origins: "*", headers: "*", methods: "*")]
    public class SignupController : ApiController
    {
        private ISignup signup;
        ShopBoxDataContext db= new ShopBoxDataContext();
        public SignupController(ISignup iSU)
        {
            signup = iSU;
        }

        [HttpPost]
        [Route("signupInfo")]
        public HttpResponseMessage signupInfo(SignupInfo sUI)
        {
           // No try block here: the reply is always "OK" when the service call returns, and any
           // exception propagates.
           signup.signupInfo(sUI);
           return Request.CreateResponse(HttpStatusCode.OK, new { message = "OK"});
        }

        [Route("signin")]
        [HttpPost]
        public HttpResponseMessage signin(SignInPurpose signinObj)
        {
            // Only the first matching User is used; an empty list means the credentials matched
            // nothing.
            List<User> users = signup.signin(signinObj);
            UserProfile uP = new UserProfile();
            MerchantProfile mP= new MerchantProfile();
            if (users.Count != 0)
            {
                // The match is case-sensitive on exactly "user" or "User", so a value like "USER"
                // or "merchant" takes the merchant branch.
                if ((users.ElementAt(0).merchantOrUser.Equals("user")) || users.ElementAt(0).merchantOrUser.Equals("User"))
                {
                    uP = signup.profileUser(users.ElementAt(0).userId);
                    return Request.CreateResponse(HttpStatusCode.OK, new { message = "OK", userId = users.ElementAt(0).userId, merchantOrUser = users.ElementAt(0).merchantOrUser, uProfile = uP });
                }
                else
                {
                    mP = signup.merchantProfile(users.ElementAt(0).userId);
                    return Request.CreateResponse(HttpStatusCode.OK, new { message = "OK", userId = users.ElementAt(0).userId, merchantOrUser = users.ElementAt(0).merchantOrUser, mProfile = mP });
                }
                
            }
            else
            {
                // A failed sign-in returns 203, which is a 2xx code, so clients must check the
                // status or message rather than treating any success code as signed in.
                return Request.CreateResponse(HttpStatusCode.NonAuthoritativeInformation, new { message = "invalid email and password" });
            }
        }

        [HttpPost]
        [Route("changeInfo")]
        public HttpResponseMessage changeProfileInfo(SignupInfo sUI)
        {
            try
            {
                // changeInfo returns false when the password check fails, and that result becomes
                // a 401 reply.
                bool checkPassword = signup.changeInfo(sUI);
                if (checkPassword)
                {
                    return Request.CreateResponse(HttpStatusCode.OK, new { message = "Info Changed"});
                }
                else
                {
                    return Request.CreateResponse(HttpStatusCode.Unauthorized, new { message = "Wrong Password" });
                }
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("Server unavailable"));
            }
        }

        [HttpPost]
        [Route("changePic")]
        public async Task<HttpResponseMessage> signupPic(int userID)
        {
            // Non-multipart requests are rejected with 415 before anything is written to disk.
            if (!Request.Content.IsMimeMultipartContent())
            {
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
            }

            var root = HttpContext.Current.Server.MapPath("~/img/travel/");
            // The provider writes each file part into root under a generated name while the
            // multipart body is read.
            var provider = new MultipartFormDataStreamProvider(root);
            await Request.Content.ReadAsMultipartAsync(provider);
            // First requires at least one file part; only that part's saved path is recorded for
            // the user.
            string path = provider.FileData.First().LocalFileName;
            string[] speCharacter = new string[] { "\\", "/" };
            // Splitting on both slash kinds keeps only the file name, e.g.
            // "D:\site\img\travel\BodyPart_x" becomes "BodyPart_x", which is stored as
            // "~/img/travel/BodyPart_x".
            var filePath = path.Split(speCharacter, StringSplitOptions.None);
            signup.signupPic(userID, "~/img/travel/" + filePath.Last());
            return Request.CreateResponse(HttpStatusCode.OK, new { message = "Done!!!" });
        }

        [HttpGet]
        [Route("logout")]
        public HttpResponseMessage logout(int userID)
        {
            try
            {
                // The 200 reply means only that the service's logout call did not throw.
                signup.logout(userID);
                return Request.CreateResponse(HttpStatusCode.OK, new { message = "Successfully logout" });
            }
            catch
            {
                return Request.CreateErrorResponse(HttpStatusCode.ServiceUnavailable, new Exception("server unavailable"));
            }
        }

        [HttpGet]
        [Route("userProfile")]
        public HttpResponseMessage getUSerData(int userID)
        {
            // Looks the account up by id instead of credentials, then applies the same
            // user-or-merchant branching as signin.
            List<User> users = signup.getUser(userID);
            UserProfile uP = new UserProfile();
            MerchantProfile mP = new MerchantProfile();
            if (users.Count != 0)
            {
                if ((users.ElementAt(0).merchantOrUser.Equals("user")) || users.ElementAt(0).merchantOrUser.Equals("User"))
                {
                    uP = signup.profileUser(users.ElementAt(0).userId);
                    return Request.CreateResponse(HttpStatusCode.OK, new { message = "OK", userId = users.ElementAt(0).userId, merchantOrUser = users.ElementAt(0).merchantOrUser, uProfile = uP });
                }
                else
                {
                    mP = signup.merchantProfile(users.ElementAt(0).userId);
                    return Request.CreateResponse(HttpStatusCode.OK, new { message = "OK", userId = users.ElementAt(0).userId, merchantOrUser = users.ElementAt(0).merchantOrUser, mProfile = mP });
                }

            }
            else
            {
                // An unknown id also yields 203, not 404, with the message "No user".
                return Request.CreateResponse(HttpStatusCode.NonAuthoritativeInformation, new { message = "No user" });
            }
        }
    }
}
