/*
 * Checks the account endpoints and the repositories behind them: sign-in, changing details, the
 * profile picture, logout and profile lookup. Tests mix HTTP calls with direct SignupRepo and
 * CreationRepo calls that read stored rows, such as the login status flag and the stored password.
 * Sign-ins use "secret", the password the accounts need to have after SignUp. A merchant's profile
 * is told apart from a user's by whether mProfile or uProfile comes back.
 */
using System.Linq;
using System.Net;
using ShopBox.Models;
using Xunit;

namespace ShopBox.Tests
{
    public class SignupTests : ShopBoxTest
    {
        [Fact]
        public void SignInGivesAUsersOrAMerchantsProfileOrRefuses()
        {
            int user = SignUp("user@shop.pk", "user");
            int merchant = SignUp("merchant@shop.pk", "merchant");
            CreateStore(merchant, "Ali Books", "Hafeez Centre");

            // A plain user gets uProfile with its userID, and mProfile is absent.
            var signedIn = Post("signin", new { email = "user@shop.pk", password = "secret" });
            Assert.Equal(user, (int)signedIn["uProfile"]["userID"]);
            Assert.Null(signedIn["mProfile"]);
            signedIn = Post("signin", new { email = "merchant@shop.pk", password = "secret" });
            Assert.Equal("Ali Books", (string)signedIn["mProfile"]["storeCreated"].Single()["storeName"]);
            // After sign-in the stored status flag is 1, and logout below sets it back to 0. The
            // stored password differs from the one typed in.
            Assert.Equal(1, new SignupRepo().getUser(merchant).Single().status);
            Assert.NotEqual("secret", new SignupRepo().getUser(merchant).Single().Password);

            var refused = Post("signin", new { email = "user@shop.pk", password = "wrong" });
            // A wrong password is answered with 203 Non-Authoritative Information and a message,
            // and the response carries no profile.
            Assert.Equal(HttpStatusCode.NonAuthoritativeInformation, Status);
            Assert.Equal("invalid email and password", (string)refused["message"]);
        }

        [Fact]
        public void ChangeInfoNeedsTheOldPasswordToSetANewOne()
        {
            int user = SignUp("user@shop.pk", "user");
            // A wrong old password gets 401 Unauthorized even though a new password and a first
            // name are supplied.
            var wrong = Post("changeInfo", new { id = user, password = "wrong", newPassword = "new", firstName = "Bilal" });
            Assert.Equal(HttpStatusCode.Unauthorized, Status);
            Assert.Equal("Wrong Password", (string)wrong["message"]);

            // With the right old password, both the password and the e-mail change. Signing in
            // with the new pair proves this.
            Assert.Equal("Info Changed", (string)Post("changeInfo", new { id = user, password = "secret", newPassword = "new", email = "new@shop.pk" })["message"]);
            Assert.Equal(user, (int)Post("signin", new { email = "new@shop.pk", password = "new" })["userId"]);

            // without a password only the name and e-mail change
            Assert.Equal("Info Changed", (string)Post("changeInfo", new { id = user, lastName = "Ahmed" })["message"]);
            Assert.Equal("Ahmed", (string)Get("userProfile?userID=" + user)["uProfile"]["lastName"]);
            // Because the request carried no password, the password set above still signs in.
            Assert.Equal(user, (int)Post("signin", new { email = "new@shop.pk", password = "new" })["userId"]);
        }

        [Fact]
        public void ProfilePictureIsStored()
        {
            int user = SignUp("user@shop.pk", "user");
            // Before any upload, the profile path is the default image.
            Assert.Equal("/img/unknwonUser.jpg", new CreationRepo().getProfilePath(user));
            // signupPic returns 10 for this existing account and -1 below for an id with no
            // account. The path is stored exactly as passed, tilde included.
            Assert.Equal(10, new SignupRepo().signupPic(user, "~/img/travel/BodyPart_1"));
            Assert.Equal("~/img/travel/BodyPart_1", (string)Get("userProfile?userID=" + user)["uProfile"]["image"]);
            Assert.Equal(-1, new SignupRepo().signupPic(user + 1, "~/img/travel/BodyPart_2"));
        }

        [Fact]
        public void LogoutSetsTheStatusBack()
        {
            int user = SignUp("user@shop.pk", "user");
            Assert.Equal("Successfully logout", (string)Get("logout?userID=" + user)["message"]);
            Assert.Equal(0, new SignupRepo().getUser(user).Single().status);
        }

        [Fact]
        public void UserProfileOfAUserAMerchantOrNobody()
        {
            // The role is spelled "User" with a capital letter, and the account still gets a
            // uProfile below.
            int user = SignUp("user@shop.pk", "User");
            int merchant = SignUp("merchant@shop.pk", "merchant");
            int store = CreateStore(merchant, "Ali Books", "Hafeez Centre");
            // The marketID is read from the store's info so that the review points at the store's
            // own market.
            Post("writeStoreReview", new { rating = 4, review = "good", userID = user, storeID = store, marketID = (int)StoreInfo(store)["marketID"] });

            var profile = Get("userProfile?userID=" + user)["uProfile"];
            Assert.Equal("Ali Books", (string)profile["reviewsStore"].Single()["storeName"]);
            // City reads Lahore although CreateStore was given only a market name, so the city
            // comes from that market.
            Assert.Equal("Lahore", (string)Get("userProfile?userID=" + merchant)["mProfile"]["storeCreated"].Single()["city"]);
            // An id with no account gets a "No user" message instead of a profile.
            Assert.Equal("No user", (string)Get("userProfile?userID=99")["message"]);
        }
    }
}
