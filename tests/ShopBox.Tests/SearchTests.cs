/*
 * Checks partial-name search across stores, markets, subcategories and products, and the lists of
 * stores for a category or subcategory. Each test makes a store in Hafeez Centre and adds books,
 * which go to subcategory 4, Books, in category 2.
 */
using System.Linq;
using Xunit;

namespace ShopBox.Tests
{
    public class SearchTests : ShopBoxTest
    {
        [Fact]
        public void SearchMatchesPartOfANameInStoresMarketsSubcategoriesAndProducts()
        {
            int store = CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Books", "Hafeez Centre");
            AddBook(store, "Raag Darbari");
            // ook matches the store name but not the book title, so the product list comes back
            // empty.
            var found = Get("search?name=ook");
            Assert.Equal("Ali Books", (string)found["sS"].Single()["storeName"]);
            // "Books" matches as a subcategory and as a category, whose subcategories all come, each once
            Assert.Equal(new[] { "Books", "Stationery" }, found["sSubCat"].Select(s => (string)s["subCatName"]));
            Assert.Empty(found["pm"]);
            // darb matches Darbari although the case differs, and the store name does not contain
            // it.
            found = Get("search?name=darb");
            Assert.Equal("Raag Darbari", (string)found["pm"].Single()["prodName"]);
            Assert.Equal("Books", (string)found["pm"].Single()["subCatName"]);
            Assert.Empty(found["sS"]);
            Assert.Equal("Hafeez Centre", (string)Get("search?name=feez")["ms"].Single()["marketName"]);
        }

        [Fact]
        public void StoresOfACategoryOrSubcategoryAndSubcategoriesOfACategory()
        {
            int merchant = SignUp("m@shop.pk", "merchant");
            int books = CreateStore(merchant, "Ali Books", "Hafeez Centre");
            AddBook(books, "Raag Darbari");
            AddBook(books, "Udas Naslain");
            CreateStore(merchant, "Empty Store", "Hafeez Centre");
            // The store is listed once although it has two books there, and the store with no
            // products is not listed.
            Assert.Equal("Ali Books", (string)Get("specificCatagory?catID=2")["sC"].Single()["storeName"]);
            Assert.Equal("Ali Books", (string)Get("specificSubCategory?subCatID=4")["sC"].Single()["storeName"]);
            // Subcategory 5, Stationery, holds no products, so no store is listed.
            Assert.Empty(Get("specificSubCategory?subCatID=5")["sC"]);
            var subCategories = Get("listOfSubCat?catID=2")["subCatModel"];
            Assert.Equal(new[] { "Books", "Stationery" }, subCategories.Select(s => (string)s["subCatName"]));
        }
    }
}
