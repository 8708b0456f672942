/*
 * Seeds a merchant's store with one book, one store review and one product review over HTTP, then
 * queries SpecificPageRepo directly. The store page bundles the store's details, its products with
 * category and rating, and its reviews with each reviewer's first name. The other lookups find a
 * store's owner, a book's store and a product's reviews.
 */
using System.Linq;
using ShopBox.Models;
using Xunit;

namespace ShopBox.Tests
{
    public class SpecificPageTests : ShopBoxTest
    {
        [Fact]
        public void AStoresPageItsOwnerAndAProductsReviews()
        {
            int user = SignUp("user@shop.pk", "user");
            int merchant = SignUp("m@shop.pk", "merchant");
            int store = CreateStore(merchant, "Ali Books", "Liberty");
            int book = AddBook(store, "Raag Darbari");
            Post("writeStoreReview", new { rating = 4, review = "good", userID = user, storeID = store, marketID = (int)StoreInfo(store)["marketID"] });
            Post("writeProdReview", new { rating = 5, review = "a classic", userID = user, storeID = store, prodID = book });
            var page = new SpecificPageRepo();

            var storePage = page.infoOfSpecifcStore(store);
            Assert.Equal(new object[] { "Ali Books", "Liberty", "Lahore" }, new object[] { storePage.store.storeName, storePage.store.marketName, storePage.store.city });
            // prodRating reads 5, the rating of the single product review written above.
            Assert.Equal(new object[] { "Raag Darbari", "Books", 5 }, new object[] { storePage.products.Single().prodName, storePage.products.Single().categoryName, storePage.products.Single().prodRating });
            Assert.Equal(new object[] { "good", "Ali" }, new object[] { storePage.reviews.Single().review, storePage.reviews.Single().firstname });

            // getUserInfo takes a store id and gives back the account of the merchant who owns
            // that store.
            Assert.Equal("m@shop.pk", page.getUserInfo(store).Email);
            Assert.Equal(store, page.getBook(book).storeID);
            var review = page.readProductReview(book).Single();
            Assert.Equal(new object[] { "a classic", 5, "Raag Darbari", user }, new object[] { review.review, review.rating, review.productName, review.userID });
        }
    }
}
