/*
 * Checks the read-only lists for the navigation bar, for a market's stores and a city's markets,
 * and for the highest and lowest rated stores. The city, category and subcategory counts and their
 * order come from the seed data in ShopBox.sql. Markets and stores come from each test's own
 * setup.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ShopBox.Tests
{
    public class GetInfoTests : ShopBoxTest
    {
        [Fact]
        public void CitiesListTheirMarkets()
        {
            CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Books", "Hafeez Centre", 2);
            var cities = (JArray)Get("navbarCityMarket")["Cities"];
            // The store was made in city 2, and Karachi, second in the list, is the city that
            // holds its market; Lahore has none.
            Assert.Equal(new[] { "Lahore", "Karachi", "Islamabad" }, cities.Select(c => (string)c["cityName"]));
            Assert.Equal("Hafeez Centre", (string)cities[1]["mrktModel"].Single()["marketName"]);
            Assert.Empty(cities[0]["mrktModel"]);
        }

        [Fact]
        public void CategoriesListTheirSubcategories()
        {
            var categories = (JArray)Get("navbarCatSubCat")["Catagory"];
            Assert.Equal(11, categories.Count);
            // The seed data has 28 subcategories over 11 categories, and number 28 is in the last
            // one.
            Assert.Equal(28, categories.Sum(c => c["subCatList"].Count()));
            Assert.Contains(categories[10]["subCatList"], s => (int)s["subCatID"] == 28);
        }

        [Fact]
        public void StoresOfAMarketAndMarketsOfACity()
        {
            int merchant = SignUp("m@shop.pk", "merchant");
            int store = CreateStore(merchant, "Ali Books", "Hafeez Centre");
            CreateStore(merchant, "Ali Shoes", "Liberty");
            int market = (int)StoreInfo(store)["marketID"];
            var stores = Get("allStoresOfMarket?marketID=" + market)["storesOfMarket"];
            Assert.Equal("Ali Books", (string)stores.Single()["storeName"]);
            // Each store in the list carries its city's name.
            Assert.Equal("Lahore", (string)stores.Single()["city"]);
            var markets = Get("allMarketsOfCity?cityID=1")["marketsOfCity"];
            // Both Lahore markets are listed, Hafeez Centre first, while city 2 has none.
            Assert.Equal(new[] { "Hafeez Centre", "Liberty" }, markets.Select(m => (string)m["marketName"]));
            Assert.Empty(Get("allMarketsOfCity?cityID=2")["marketsOfCity"]);
        }

        [Fact]
        public void HighestRatedAreFourOrFiveLowestRatedZeroOrOne()
        {
            int merchant = SignUp("m@shop.pk", "merchant");
            int good = CreateStore(merchant, "Good Store", "Liberty");
            int fair = CreateStore(merchant, "Fair Store", "Liberty");
            CreateStore(merchant, "New Store", "Liberty");
            int market = (int)StoreInfo(good)["marketID"];
            Post("writeStoreReview", new { rating = 5, review = "great", userID = merchant, storeID = good, marketID = market });
            Post("writeStoreReview", new { rating = 3, review = "fair", userID = merchant, storeID = fair, marketID = market });
            var highest = Get("highestRatedStore")["HighestRatedStores"];
            // The store rated 3 is neither highest nor lowest. A store with no reviews counts as
            // rated 0 and is the only lowest.
            Assert.Equal(new[] { "Good Store" }, highest.Select(s => (string)s["storeName"]));
            var lowest = Get("lowestRatedStore")["LowestRatedStores"];
            Assert.Equal(new[] { "New Store" }, lowest.Select(s => (string)s["storeName"]));
        }
    }
}
