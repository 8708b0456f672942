/*
 * Runs the ordering endpoints from start to end. Each test signs up a user and a merchant, gives a
 * store one book, places orders through a shared form post, and then reads the user's cart and the
 * merchant's order list. The order-step endpoints are called in a fixed sequence. After each step,
 * the status is read back from the merchant's list, so each assertion depends on the steps before
 * it.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ShopBox.Tests
{
    public class ShoppingTests : ShopBoxTest
    {
        /// <summary>
        /// Posts the order form with fixed contact details so the cart assertions can compare the
        /// name and address it returns. Returns the parsed response body.
        /// </summary>
        private JObject Order(int userID, int productID)
        {
            return Post("shopItForm", new { userID, productID, name = "Bilal", contact = "0300 1234567", address = "Gulberg, Lahore" });
        }

        [Fact]
        public void AnOrderShowsInTheCartWithItsProductAndPrice()
        {
            int user = SignUp("user@shop.pk", "user");
            // The price of 750 set here is the price the cart entry must report below.
            int book = AddBook(CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Books", "Liberty"), "Raag Darbari", 750);
            Assert.Equal("OK!!!", (string)Order(user, book)["message"]);
            var order = Get("viewCart?userID=" + user)["sm"].Single();
            // The expected orderID is 1 because this is the store's first order.
            Assert.Equal(new object[] { "Raag Darbari", 750, "Pending...", 1, book, "Bilal", "Gulberg, Lahore" },
                new object[] { (string)order["productName"], (int)order["price"], (string)order["status"], (int)order["orderID"], (int)order["productID"], (string)order["name"], (string)order["address"] });
            // An id one past the book matches no product this test created, so the order is
            // refused with 503 Service Unavailable.
            Order(user, book + 1);
            Assert.Equal(HttpStatusCode.ServiceUnavailable, Status);
        }

        [Fact]
        public void AnOrderGoesThroughItsCourseInTheMerchantsOrderList()
        {
            int user = SignUp("user@shop.pk", "user");
            int merchant = SignUp("m@shop.pk", "merchant");
            int book = AddBook(CreateStore(merchant, "Ali Books", "Liberty"), "Raag Darbari");
            Order(user, book);
            var steps = new[] { "CancelOrder", "acceptDeliveryReuest", "cancelDeliverRequestByMerchant", "orderDelivered" };
            // Select is lazy, so the step endpoints run only when Assert.Equal enumerates the
            // statuses, one step at a time in array order. Single() fails if the list ever holds
            // more than one order.
            var statuses = steps.Select(step =>
            {
                Get(step + "?orderID=1");
                return (string)Get("viewOrderList?merchantID=" + merchant)["sm"].Single()["status"];
            });
            Assert.Equal(new[] { "order canceled by customer", "undelivered", "order canceled by merchant", "delivered" }, statuses);
            // CancelOrderOK removes the order outright rather than changing its status, so the
            // cart is empty afterwards.
            Assert.Equal("order deleted", (string)Get("CancelOrderOK?orderID=1")["message"]);
            Assert.Empty(Get("viewCart?userID=" + user)["sm"]);
        }

        [Fact]
        public void OrderNumbersCountPerStore()
        {
            int user = SignUp("user@shop.pk", "user");
            int merchant = SignUp("m@shop.pk", "merchant");
            int book = AddBook(CreateStore(merchant, "Ali Books", "Liberty"), "Raag Darbari");
            // The user also owns a store, so the user's orders span two stores with separate
            // numbering.
            int shoe = AddBook(CreateStore(user, "Ali Shoes", "Liberty"), "Shoe Book");
            Order(user, book);
            Order(user, shoe);
            Order(user, book);
            // orderID counts within each store: the first book order gets 1, the shoe order gets 1
            // and the second book order gets 2.
            Assert.Equal(new[] { 1, 1, 2 }, Get("viewCart?userID=" + user)["sm"].Select(o => (int)o["orderID"]));
            Assert.Equal(new[] { 1, 2 }, Get("viewOrderList?merchantID=" + merchant)["sm"].Select(o => (int)o["orderID"]));

            // an order's steps find it by its own shopID, not by its store's order number
            int shoeOrder = (int)Get("viewCart?userID=" + user)["sm"][1]["shopID"];
            // The cart's second entry is the shoe order, and its shopID is passed as orderID, so
            // only that order's status changes.
            Get("CancelOrder?orderID=" + shoeOrder);
            Assert.Equal(new[] { "Pending...", "order canceled by customer", "Pending..." }, Get("viewCart?userID=" + user)["sm"].Select(o => (string)o["status"]));
            Get("CancelOrderOK?orderID=" + shoeOrder);
            // Deleting the shoe order leaves the book store's numbering as it was, and the cart
            // keeps the two book orders.
            Assert.Equal(new[] { 1, 2 }, Get("viewOrderList?merchantID=" + merchant)["sm"].Select(o => (int)o["orderID"]));
            Assert.Equal(2, Get("viewCart?userID=" + user)["sm"].Count());
        }
    }
}
