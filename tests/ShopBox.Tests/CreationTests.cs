/*
 * Exercises store creation, update and deletion, and the store tags that users make, all through
 * the JSON routes. A store names its market rather than giving its id. These tests therefore check
 * how a market is found by name within a city, made when there is none, renamed, moved or left
 * behind on update, and removed when its last store goes. Store info is read back as a JSON
 * object, which the update test edits and posts back as it is.
 */
using System.Linq;
using ShopBox.Models;
using Xunit;

namespace ShopBox.Tests
{
    public class CreationTests : ShopBoxTest
    {
        [Fact]
        public void StoreIsCreatedInItsMarketFoundOrMadeInTheCity()
        {
            int merchant = SignUp("m@shop.pk", "merchant");
            int first = CreateStore(merchant, "Ali Books", "Hafeez Centre");
            // This store has the same market name and city as the first, so both must end up with
            // one marketID; a different city gives a different market.
            int second = CreateStore(merchant, "Ali Shoes", "Hafeez Centre");
            int elsewhere = CreateStore(merchant, "Ali Toys", "Hafeez Centre", 2);
            Assert.Equal((int)StoreInfo(first)["marketID"], (int)StoreInfo(second)["marketID"]);
            Assert.NotEqual((int)StoreInfo(first)["marketID"], (int)StoreInfo(elsewhere)["marketID"]);
            // A store name the merchant already uses in that market still makes a new store.
            Assert.NotEqual(first, CreateStore(merchant, "Ali Books", "Hafeez Centre"));
            var market = Get("allMarketsOfCity?cityID=2")["marketsOfCity"].Single();
            // A market made this way starts with rate 0 and no reviews.
            Assert.Equal(new object[] { "Hafeez Centre", 0, 0 }, new object[] { (string)market["marketName"], (int)market["marketRate"], (int)market["totalReviews"] });
            var store = StoreInfo(elsewhere);
            // Address and description come from the defaults in CreateStore, and the city is the
            // one asked for.
            Assert.Equal(new object[] { "Ali Toys", "Shop 4", "books and more", merchant, 2 },
                new object[] { (string)store["storeName"], (string)store["storeAddress"], (string)store["description"], (int)store["merchantID"], (int)store["cityID"] });
        }

        [Fact]
        public void StorePictureIsStored()
        {
            int store = CreateStore(SignUp("m@shop.pk", "merchant"), "Ali Books", "Hafeez Centre");
            // createStorePic sets the picture that both getImagePath and the storeInfo JSON
            // return. The market has no picture of its own, so its image path stays null.
            new CreationRepo().createStorePic(store, "~/img/travel/BodyPart_1");
            Assert.Equal("~/img/travel/BodyPart_1", new CreationRepo().getImagePath(store));
            Assert.Equal("~/img/travel/BodyPart_1", (string)StoreInfo(store)["storePic"]);
            Assert.Null(new CreationRepo().getMarketImagePath((int)StoreInfo(store)["marketID"]));
        }

        [Fact]
        public void UpdatingAStoreRenamesMovesOrMakesItsMarket()
        {
            int merchant = SignUp("m@shop.pk", "merchant");
            int alone = CreateStore(merchant, "Ali Books", "Hafeez Centre");
            // The JSON read back is edited in place and posted whole, so fields left alone, such
            // as marketID, go back unchanged.
            var store = StoreInfo(alone);
            store["marketName"] = "Hafeez Center";
            store["storeName"] = "Ali Book House";
            Assert.Equal("updated", (string)Post("updateStoreInfo", store)["Message"]);
            Assert.Equal("Hafeez Center", (string)StoreInfo(alone)["marketName"]);
            Assert.Equal("Ali Book House", (string)StoreInfo(alone)["storeName"]);
            // As the market's only store, it renames the market itself, so the marketID stays the
            // same.
            Assert.Equal(store["marketID"], StoreInfo(alone)["marketID"]);

            // the only store of a market takes the market to its new city
            store["cityID"] = 3;
            // store still holds the new names from above, so only cityID changes here.
            Post("updateStoreInfo", store);
            Assert.Equal("Hafeez Center", (string)Get("allMarketsOfCity?cityID=3")["marketsOfCity"].Single()["marketName"]);

            // a shared market stays; the store gets a market of its new name
            int shared = CreateStore(merchant, "Ali Shoes", "Hafeez Center", 3);
            // Two stores now share Hafeez Center in city 3, so renaming one store's market leaves
            // the other store where it was.
            store = StoreInfo(shared);
            store["marketName"] = "Liberty";
            Post("updateStoreInfo", store);
            Assert.Equal("Liberty", (string)StoreInfo(shared)["marketName"]);
            Assert.Equal("Hafeez Center", (string)StoreInfo(alone)["marketName"]);
            var made = Get("allMarketsOfCity?cityID=3")["marketsOfCity"].Single(m => (string)m["marketName"] == "Liberty");
            // The market made for the rename starts with rate 0 and no reviews, like one made by
            // createStoreInfo.
            Assert.Equal(new object[] { 0, 0 }, new object[] { (int)made["marketRate"], (int)made["totalReviews"] });

            // the only store of a market takes it to a new city under a new name
            store = StoreInfo(alone);
            // Since shared moved to Liberty, alone is again the only store of Hafeez Center, so it
            // carries that market to city 2 as Anarkali.
            store["marketName"] = "Anarkali";
            store["cityID"] = 2;
            Post("updateStoreInfo", store);
            Assert.Equal(new object[] { "Anarkali", 2 }, new object[] { (string)StoreInfo(alone)["marketName"], (int)StoreInfo(alone)["cityID"] });

            // a store renamed into, or moved to, a market that is there already joins it
            int market = (int)StoreInfo(alone)["marketID"];
            // shared, alone in Liberty in city 3, is moved to city 2 and renamed Anarkali. That
            // market exists there now, so the store joins it.
            store = StoreInfo(shared);
            store["marketName"] = "Anarkali";
            store["cityID"] = 2;
            Post("updateStoreInfo", store);
            // third is made in a new Anarkali market in city 1. Moving it to city 2 under the same
            // name joins the Anarkali already there.
            int third = CreateStore(merchant, "Ali Toys", "Anarkali");
            store = StoreInfo(third);
            store["cityID"] = 2;
            Post("updateStoreInfo", store);
            Assert.Equal(new[] { market, market }, new[] { (int)StoreInfo(shared)["marketID"], (int)StoreInfo(third)["marketID"] });

            // An unknown storeID is refused with Not updated.
            store["storeID"] = 99;
            Assert.Equal("Not updated", (string)Post("updateStoreInfo", store)["Message"]);
        }

        [Fact]
        public void DeletingAStoreRemovesItsProductsReviewsAndEmptiedMarket()
        {
            int merchant = SignUp("m@shop.pk", "merchant");
            int store = CreateStore(merchant, "Ali Books", "Hafeez Centre");
            int neighbour = CreateStore(merchant, "Ali Shoes", "Liberty");
            // stays shares Liberty with neighbour, while store is the only one in Hafeez Centre.
            int stays = CreateStore(merchant, "Ali Toys", "Liberty");
            int book = AddBook(store, "Raag Darbari");
            int market = (int)StoreInfo(store)["marketID"];
            Post("writeStoreReview", new { rating = 4, review = "good", userID = merchant, storeID = store, marketID = market });
            Post("writeProdReview", new { rating = 4, review = "good", userID = merchant, storeID = store, prodID = book });

            // Deleting the store takes its book and both reviews with it, along with the market it
            // emptied.
            Assert.Equal("Deleted", (string)Get("deleteStore?storeID=" + store)["Result"]);
            Get("deleteStore?storeID=" + neighbour);
            // After both deletions only Liberty is left in city 1: Hafeez Centre lost its only
            // store, while Liberty kept stays.
            Assert.Equal(new[] { "Liberty" }, Get("allMarketsOfCity?cityID=1")["marketsOfCity"].Select(m => (string)m["marketName"]));
            Assert.Equal(new[] { stays }, Get("allStoresOfMarket?marketID=" + StoreInfo(stays)["marketID"])["storesOfMarket"].Select(s => (int)s["storeID"]));
            Assert.Empty(Get("search?name=Raag")["pm"]);
            Assert.Empty(Get("userProfile?userID=" + merchant)["mProfile"]["reviewsStore"]);
            Assert.Empty(Get("userProfile?userID=" + merchant)["mProfile"]["reviewsProd"]);
            // A second delete of the same id reports Not Deleted.
            Assert.Equal("Not Deleted", (string)Get("deleteStore?storeID=" + store)["Result"]);
        }

        [Fact]
        public void StoreTagsAreCreatedReadUpdatedListedAndDeletedWithTheirReviews()
        {
            int user = SignUp("user@shop.pk", "user");
            // A tag is made from a free-text store name, address and city plus the user who made
            // it, not from an existing store.
            Assert.Equal("Done!!!", (string)Post("createStoreTag", new { storeName = "Chacha Tea", storeAddress = "Anarkali", city = "Lahore", userID = user })["Message"]);
            int tag = (int)Get("allTags")["AllTags"].Single()["tagID"];
            Assert.Equal("Anarkali", (string)Get("getTagInfo?tagID=" + tag)["tagInfo"]["storeAddress"]);

            // The update sends no userID, yet the tag keeps its maker.
            Assert.Equal("updated", (string)Post("UpdateTag", new { tagID = tag, storeName = "Chacha Chai", storeAddress = "Anarkali", city = "Lahore" })["Message"]);
            Assert.Equal("Chacha Chai", (string)Get("allTags")["AllTags"].Single()["storeName"]);
            Assert.Equal(user, (int)Get("getTagInfo?tagID=" + tag)["tagInfo"]["userID"]);

            // A tag review gives the tag's id as storeID, and deleting the tag removes this review
            // too.
            Post("writeTagReview", new { rating = 5, review = "best tea", userID = user, storeID = tag });
            Assert.Equal("Deleted", (string)Get("DeleteTag?tagID=" + tag)["Message"]);
            Assert.Empty(Get("allTags")["AllTags"]);
            Assert.Empty(Get("reviewsOfSpecificTag?tagID=" + tag)["tagReviews"]);
            Assert.Equal("Not Deleted", (string)Get("DeleteTag?tagID=" + tag)["Message"]);
        }
    }
}
