/*
 * Checks writing, reading, updating and deleting of store, product and tag reviews, and how each
 * change moves the ratings up the chain. A product review rates its product, the product's rating
 * feeds its store's, and a store's rating feeds its market's. Each of these is an average in which
 * unrated members count as zero. Every test builds its user, merchant, stores and products first.
 * It then finds review ids through the user profile or the tag review list.
 */
using System.Linq;
using Xunit;

namespace ShopBox.Tests
{
    public class ReviewTests : ShopBoxTest
    {
        /// <summary>
        /// Reads the rate of the one market a city holds; Single throws if the city has none or
        /// several.
        /// </summary>
        private int MarketRate(int cityID)
        {
            return (int)Get("allMarketsOfCity?cityID=" + cityID)["marketsOfCity"].Single()["marketRate"];
        }

        [Fact]
        public void StoreReviewsAreWrittenReadUpdatedAndDeletedAndRateTheStoreAndMarket()
        {
            int user = SignUp("user@shop.pk", "user");
            int store = CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Books", "Liberty");
            // A second, unrated store in the same market pulls the market average down: with the
            // first store at 4 and this one at 0, the market rate is 2.
            CreateStore(user, "Unrated Store", "Liberty");
            int market = (int)StoreInfo(store)["marketID"];
            Assert.Equal("Successfully Written", (string)Post("writeStoreReview", new { rating = 4, review = "good", userID = user, storeID = store, marketID = market })["Message"]);
            Assert.Equal(4, (int)StoreInfo(store)["storeRating"]);
            Assert.Equal(2, MarketRate(1));

            // a second review: the store's rating is the average of its reviews
            Post("writeStoreReview", new { rating = 2, review = "slow", userID = user, storeID = store, marketID = market });
            // Ratings 4 and 2 average to 3 over 2 reviews. The market, averaging 3 and 0, shows 1.
            Assert.Equal(new[] { 3, 2 }, new[] { (int)StoreInfo(store)["storeRating"], (int)StoreInfo(store)["totalReviews"] });
            Assert.Equal(1, MarketRate(1));

            // The first store review in the user's profile is the one rated 4, as the read below
            // checks.
            int review = (int)Get("userProfile?userID=" + user)["uProfile"]["reviewsStore"].First()["reviewID"];
            var read = Get("getStoreReviewInfo?storeReviewID=" + review)["StoreReviewInfo"];
            Assert.Equal(new object[] { "good", 4, "Ali Books" }, new object[] { (string)read["review"], (int)read["rating"], (string)read["storeName"] });
            Assert.Equal("Updated", (string)Post("updateStoreReviewInfo", new { reviewID = review, rating = 1, review = "very good" })["Message"]);
            Assert.Equal("very good", (string)Get("getStoreReviewInfo?storeReviewID=" + review)["StoreReviewInfo"]["review"]);
            // With this review now at 1 and the other at 2, the store shows 1.
            Assert.Equal(1, (int)StoreInfo(store)["storeRating"]);

            // a deleted review no longer counts; the last one leaves the store unrated
            Assert.Equal("Deleted", (string)Get("DeleteStoreReview?storeReviewID=" + review)["Status"]);
            // Only the review rated 2 is left, so the store is at 2 with one review.
            Assert.Equal(new[] { 2, 1 }, new[] { (int)StoreInfo(store)["storeRating"], (int)StoreInfo(store)["totalReviews"] });
            // Reading a deleted review gives back an empty record with reviewID 0 rather than an
            // error.
            Assert.Equal(0, (int)Get("getStoreReviewInfo?storeReviewID=" + review)["StoreReviewInfo"]["reviewID"]);
            Assert.Equal("Not Deleted", (string)Get("DeleteStoreReview?storeReviewID=" + review)["Status"]);
            Assert.Equal("Not Updated", (string)Post("updateStoreReviewInfo", new { reviewID = review, rating = 1 })["Message"]);
            // review + 1 is taken as the id of the second review written above; deleting it leaves
            // the store unrated at 0.
            Assert.Equal("Deleted", (string)Get("DeleteStoreReview?storeReviewID=" + (review + 1))["Status"]);
            Assert.Equal(0, (int)StoreInfo(store)["storeRating"]);
        }

        [Fact]
        public void ProductReviewsAreWrittenReadUpdatedAndDeletedAndRateTheProductStoreAndMarket()
        {
            int user = SignUp("user@shop.pk", "user");
            int store = CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Books", "Liberty");
            int book = AddBook(store, "Raag Darbari");
            // The second book stays unrated, so the store's average over its products is (4 + 0) /
            // 2 = 2. Its one product review counts as one store review.
            AddBook(store, "Udas Naslain");
            Assert.Equal("successfully written :) ", (string)Post("writeProdReview", new { rating = 4, review = "good", userID = user, storeID = store, prodID = book })["Message"]);
            var product = Get("search?name=Raag")["pm"].Single();
            Assert.Equal(new[] { 4, 1 }, new[] { (int)product["prodRating"], (int)product["totalReviews"] });
            // the store's rating is the average of its products', the market's of its stores'
            Assert.Equal(new[] { 2, 1 }, new[] { (int)StoreInfo(store)["storeRating"], (int)StoreInfo(store)["totalReviews"] });
            // The market's only store is at 2, so the market is at 2 as well.
            Assert.Equal(2, MarketRate(1));

            int review = (int)Get("userProfile?userID=" + user)["uProfile"]["reviewsProd"].Single()["reviewID"];
            var read = Get("getProductReviewInfo?productReviewID=" + review)["ProductReviewInfo"];
            Assert.Equal(new object[] { "good", 4, "Raag Darbari" }, new object[] { (string)read["review"], (int)read["rating"], (string)read["productName"] });
            Assert.Equal("Updated", (string)Post("updateProductReviewInfo", new { reviewID = review, rating = 5, review = "very good" })["Message"]);
            Assert.Equal(5, (int)Get("getProductReviewInfo?productReviewID=" + review)["ProductReviewInfo"]["rating"]);
            // The product's rating follows the review's update to 5.
            Assert.Equal(5, (int)Get("search?name=Raag")["pm"].Single()["prodRating"]);

            Assert.Equal("Deleted", (string)Get("DeleteProductReview?productReviewID=" + review)["Status"]);
            Assert.Equal(new[] { 0, 0 }, new[] { (int)Get("search?name=Raag")["pm"].Single()["prodRating"], (int)Get("search?name=Raag")["pm"].Single()["totalReviews"] });
            // Deleting the review also takes it off the store's count.
            Assert.Equal(0, (int)StoreInfo(store)["totalReviews"]);
            Assert.Equal("Not Deleted", (string)Get("DeleteProductReview?productReviewID=" + review)["Status"]);
        }

        [Fact]
        public void ReviewsOfWhatIsNotThereAreRefused()
        {
            int user = SignUp("user@shop.pk", "user");
            int store = CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Books", "Liberty");
            int book = AddBook(store, "Raag Darbari");
            int other = CreateStore(user, "Ali Shoes", "Anarkali");
            int market = (int)StoreInfo(store)["marketID"];
            // The market id does not match the store's, so no store review is written. The product
            // review fails because the book is not in the store given.
            Assert.Equal("no store so no review", (string)Post("writeStoreReview", new { rating = 4, userID = user, storeID = store, marketID = market + 1 })["Message"]);
            Assert.Equal("No product so no review", (string)Post("writeProdReview", new { rating = 4, userID = user, storeID = other, prodID = book })["Message"]);
            // Neither refused review is counted or listed.
            Assert.Equal(0, (int)StoreInfo(store)["totalReviews"]);
            Assert.Empty(Get("userProfile?userID=" + user)["uProfile"]["reviewsProd"]);
        }

        [Fact]
        public void TagReviewsAreWrittenListedReadUpdatedAndDeleted()
        {
            int user = SignUp("user@shop.pk", "user");
            Post("createStoreTag", new { storeName = "Chacha Tea", storeAddress = "Anarkali", city = "Lahore", userID = user });
            int tag = (int)Get("allTags")["AllTags"].Single()["tagID"];
            Assert.Equal("Successfilly written", (string)Post("writeTagReview", new { rating = 5, review = "best tea", userID = user, storeID = tag })["Message"]);

            var listed = Get("reviewsOfSpecificTag?tagID=" + tag)["tagReviews"].Single();
            // The tag review list joins in the tag's name and the reviewer's first name, which
            // SignUp sets to Ali.
            Assert.Equal(new object[] { "best tea", 5, "Chacha Tea", "Ali" }, new object[] { (string)listed["review"], (int)listed["rating"], (string)listed["tagName"], (string)listed["firstname"] });
            int review = (int)listed["reviewID"];
            // Read on its own, the review gives the tag's id under storeID, the field it was
            // written with.
            Assert.Equal(tag, (int)Get("getTagReviewInfo?tagReviewID=" + review)["tagReviewInfo"]["storeID"]);
            Assert.Equal("Updated", (string)Post("updateTagReviewInfo", new { reviewID = review, rating = 3, review = "good tea" })["Message"]);
            Assert.Equal("good tea", (string)Get("getTagReviewInfo?tagReviewID=" + review)["tagReviewInfo"]["review"]);

            // Deleting the review reports Deleted the first time and Not Deleted the second, and
            // the tag's review list is empty afterwards.
            Assert.Equal("Deleted", (string)Get("DeleteTagReview?tagReviewID=" + review)["Status"]);
            Assert.Empty(Get("reviewsOfSpecificTag?tagID=" + tag)["tagReviews"]);
            Assert.Equal("Not Deleted", (string)Get("DeleteTagReview?tagReviewID=" + review)["Status"]);
        }
    }
}
