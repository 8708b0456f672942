/*
 * Checks that each product route stores a product with its own kind, price and fields. It also
 * checks that a product sent with no subcategory lands in the catch-all one, that repeated titles
 * get new rows, that four pictures are kept, and that deleting a product clears what hangs off it.
 * Each test first creates a merchant and a store. It then adds products through the Add helper or
 * the base class's AddBook, and reads them back through the repository classes and the JSON
 * routes.
 */
using System;
using System.Linq;
using ShopBox.Models;
using Xunit;

namespace ShopBox.Tests
{
    public class AddProductsTests : ShopBoxTest
    {
        /// <summary>
        /// One SpecificPageRepo serves both the helper and the readbacks; xUnit builds a new test
        /// class instance for each test, so it is never shared between tests.
        /// </summary>
        private SpecificPageRepo page = new SpecificPageRepo();

        // adds a product through its route; checks the kind that SpecificPageRepo finds and the price that the cart shows
        private int Add(string route, object product, int kind, int price)
        {
            // The route's JSON answer must carry the new id under productid, and the cast throws
            // if it is missing. Kind and price are both checked against that id, so a wrong kind
            // fails here before any field is read.
            int id = (int)Post(route, product)["productid"];
            Assert.Equal(kind, page.whichProductItIs(id));
            Assert.Equal(price, ShoppingRepo.getProductPrice(id));
            return id;
        }

        [Fact]
        public void AProductOfEachKindIsAddedAndReadsBackWhole()
        {
            // The store is in city 1, which the stroller readback shows as Lahore. The kind codes
            // passed to Add run from 11 for strollers to 23 for other products, one per route in
            // the order below.
            int store = CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Mart", "Liberty");

            int id = Add("addBabyStrollerinfo", new { strollerTitle = "Stroller", brand = "Joie", gender = "any", price = 101, subCategoryID = 1, storeID = store }, 11, 101);
            var stroller = page.getBabyStroller(id);
            // Besides its own fields, the stroller readback joins in the store, market and city
            // names, and a fresh product has no reviews.
            Assert.Equal(new object[] { "Stroller", "Joie", "any", id, "Ali Mart", "Liberty", "Lahore", 0 },
                new object[] { stroller.strollerTitle, stroller.brand, stroller.gender, stroller.productID, stroller.storeName, stroller.marketName, stroller.cityName, stroller.totalReviews });

            id = Add("addBookInfo", new { bookTitle = "Raag Darbari", writerName = "Shukla", publicationYear = 1968, price = 102, subCategoryID = 4, storeID = store }, 12, 102);
            var book = page.getBook(id);
            Assert.Equal(new object[] { "Raag Darbari", "Shukla", 1968, "Ali Mart" }, new object[] { book.bookTitle, book.writerName, book.publicationYear, book.storeName });

            id = Add("addcameraInfo", new { cameraTIlte = "Camera", model = "D750", price = 103, subCategoryID = 8, storeID = store }, 13, 103);
            var camera = page.getCamera(id);
            Assert.Equal(new object[] { "Camera", "D750", "Ali Mart" }, new object[] { camera.cameraTIlte, camera.model, camera.storeName });

            id = Add("addClothInfo", new { clothTitle = "Kurta", size = "M", style = "Eastern", price = 104, subCategoryID = 10, storeID = store }, 14, 104);
            var cloth = page.getClothes(id);
            Assert.Equal(new object[] { "Kurta", "M", "Eastern" }, new object[] { cloth.clothTitle, cloth.size, cloth.style });

            id = Add("addFoodInfo", new { title = "Mangoes", manufacturedDate = new DateTime(2026, 6, 1), expiredDate = new DateTime(2026, 7, 1), price = 105, subCategoryID = 13, storeID = store }, 15, 105);
            var food = page.getFood(id);
            Assert.Equal(new object[] { "Mangoes", new DateTime(2026, 6, 1), new DateTime(2026, 7, 1) }, new object[] { food.title, food.manufacturedDate, food.expiredDate });

            id = Add("addFurnitureinfo", new { title = "Chair", material = "Teak", price = 106, subCategoryID = 15, storeID = store }, 16, 106);
            var furniture = page.getFurniture(id);
            Assert.Equal(new object[] { "Chair", "Teak" }, new object[] { furniture.title, furniture.material });

            id = Add("addHomeDecorInfo", new { title = "Vase", category = "Pottery", nameOfProduct = "Blue Vase", price = 107, subCategoryID = 17, storeID = store }, 17, 107);
            var decor = page.getHomeDecor(id);
            Assert.Equal(new object[] { "Vase", "Pottery", "Blue Vase" }, new object[] { decor.title, decor.category, decor.nameOfProduct });

            id = Add("addJewelleryInfo", new { title = "Ring", metal = "Gold", price = 108, subCategoryID = 20, storeID = store }, 18, 108);
            var ring = page.getJwelery(id);
            // The jewellery readback is the only one here that also returns the price, 108, as
            // sent.
            Assert.Equal(new object[] { "Ring", "Gold", 108 }, new object[] { ring.title, ring.metal, ring.price });

            id = Add("addKitchenInfo", new { title = "Pan", typeBrand = "Tefal", deal = "2 for 1", price = 109, subCategoryID = 18, storeID = store }, 19, 109);
            var pan = page.getKitchen(id);
            Assert.Equal(new object[] { "Pan", "Tefal", "2 for 1" }, new object[] { pan.title, pan.typeBrand, pan.deal });

            id = Add("addMakeupInfo", new { title = "Lipstick", shade = "Red", price = 110, subCategoryID = 21, storeID = store }, 20, 110);
            var makeup = page.getMakeup(id);
            Assert.Equal(new object[] { "Lipstick", "Red" }, new object[] { makeup.title, makeup.shade });

            id = Add("addMobileInfo", new { title = "Nokia", oS = "Android", camera = 12.5f, memory = 64f, processor = 2.25f, weight = 0.5f, price = 111, subCategoryID = 6, storeID = store }, 21, 111);
            var mobile = page.getMobile(id);
            Assert.Equal(new object[] { "Nokia", "Android", 12.5f, 64f, 2.25f, 0.5f }, new object[] { mobile.title, mobile.oS, mobile.camera, mobile.memory, mobile.processor, mobile.weight });

            id = Add("addMotorCycleInfo", new { title = "Honda", year = 2020, kMDrivenYet = 1500.5f, price = 112, subCategoryID = 23, storeID = store }, 22, 112);
            var bike = page.getMotorCycle(id);
            Assert.Equal(new object[] { "Honda", 2020, 1500.5f }, new object[] { bike.title, bike.year, bike.kMDrivenYet });

            // No subCategoryID is sent for other products; the readback instead returns the
            // storeID it was given.
            id = Add("addOthersProductInfo", new { title = "Cricket Bat", categorName = "Sports", MPN = 77, price = 113, storeID = store }, 23, 113);
            var other = page.getOtherProducts(id);
            Assert.Equal(new object[] { "Cricket Bat", "Sports", 77, store }, new object[] { other.title, other.categorName, other.MPN, other.storeID });
        }

        [Fact]
        public void OtherProductsLandInSubcategory28()
        {
            int store = CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Mart", "Liberty");
            // Sent without a subcategory, the product is found by a partial-name search and shown
            // under subcategory Other Products of category Others. The store also appears under
            // subcategory 28.
            Post("addOthersProductInfo", new { title = "Cricket Bat", price = 113, storeID = store });
            var product = Get("search?name=Bat")["pm"].Single();
            Assert.Equal(new[] { "Other Products", "Others" }, new[] { (string)product["subCatName"], (string)product["categoryName"] });
            Assert.Equal("Ali Mart", (string)Get("specificSubCategory?subCatID=28")["sC"].Single()["storeName"]);
        }

        [Fact]
        public void AProductOfATitleTheStoreHasAlreadyGetsARowOfItsOwn()
        {
            int store = CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Mart", "Liberty");
            // Two books of one title and store give two ids, and each keeps its own price, so the
            // second is read back at 200 rather than 100.
            int first = AddBook(store, "Raag Darbari", 100);
            int second = AddBook(store, "Raag Darbari", 200);
            Assert.NotEqual(first, second);
            Assert.Equal(200, ShoppingRepo.getProductPrice(second));
            // A product of another kind with the same title also gets its own id and price.
            int other = (int)Post("addOthersProductInfo", new { title = "Raag Darbari", price = 300, storeID = store })["productid"];
            Assert.Equal(300, ShoppingRepo.getProductPrice(other));
        }

        [Fact]
        public void ProductPicturesOneToFourAreStored()
        {
            int book = AddBook(CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Books", "Liberty"), "Raag Darbari");
            var repo = new AddProductRepo();
            // Pictures are written one slot per method through AddProductRepo, and read back one
            // slot per method through CreationRepo.
            repo.productPics1(book, "~/img/travel/BodyPart_1");
            repo.productPics2(book, "~/img/travel/BodyPart_2");
            repo.productPics3(book, "~/img/travel/BodyPart_3");
            repo.productPics4(book, "~/img/travel/BodyPart_4");
            var creation = new CreationRepo();
            Assert.Equal(new[] { "~/img/travel/BodyPart_1", "~/img/travel/BodyPart_2", "~/img/travel/BodyPart_3", "~/img/travel/BodyPart_4" },
                new[] { creation.getProductImagePath1(book), creation.getProductImagePath2(book), creation.getProductImagePath3(book), creation.getProductImagePath4(book) });
            // the first picture is the product's own
            Assert.Equal("~/img/travel/BodyPart_1", creation.getProductImagePath(book));
            // The book readback carries the fourth slot as bookPic4.
            Assert.Equal("~/img/travel/BodyPart_4", page.getBook(book).bookPic4);
        }

        [Fact]
        public void DeletingAProductRemovesItsKindPicturesAndReviews()
        {
            int merchant = SignUp("m@shop.pk", "merchant");
            int store = CreateStore(merchant, "Ali Mart", "Liberty");
            // A motorcycle, a book and a review on the motorcycle are set up, so that deleting one
            // product can be seen to spare the other.
            int bike = (int)Post("addMotorCycleInfo", new { title = "Honda", year = 2020, price = 112, subCategoryID = 23, storeID = store })["productid"];
            int book = AddBook(store, "Raag Darbari");
            Post("writeProdReview", new { rating = 4, review = "good", userID = merchant, storeID = store, prodID = bike });

            Assert.Equal("Delete", (string)Post("deleteProduct?productID=" + bike, null)["message"]);
            // After deletion the kind lookup gives 30 for the motorcycle instead of the 22 it had.
            Assert.Equal(30, page.whichProductItIs(bike));
            Assert.Empty(page.readProductReview(bike));
            // Reading the first picture of a deleted product throws InvalidOperationException
            // rather than returning null.
            Assert.Throws<InvalidOperationException>(() => new CreationRepo().getProductImagePath1(bike));
            // Both Honda and Raag Darbari contain an a, so this search would find both. Only the
            // book's id comes back, which shows the motorcycle is gone from search.
            Assert.Equal(new[] { book }, Get("search?name=a")["pm"].Select(p => (int)p["prodID"]));
            // Deleting the same id a second time reports Not Deleted.
            Assert.Equal("Not Deleted", (string)Post("deleteProduct?productID=" + bike, null)["message"]);
        }
    }
}
