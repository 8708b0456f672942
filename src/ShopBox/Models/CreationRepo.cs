/*
 * Stores, markets and user-created store tags are written and read through LINQ to SQL, and every
 * method opens its own ShopBoxDataContext and disposes it before returning, so no entity or change
 * tracking carries over between calls. The image getters return the stored picture path for one
 * row by key. Store creation and update keep each store linked to a market identified by name and
 * city. They reuse an existing market, change in place a market that only this store uses, or
 * insert a new market when the old one is shared. Deleting a store also removes its reviews,
 * passes its products to AddProductRepo.deleteProduct, and drops its market when no other store
 * refers to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ShopBox.Models
{
    public class CreationRepo:ICreation
    {
        //to get store img
        public string getImagePath(int imageID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                // First throws InvalidOperationException when no store has this id, so callers
                // must pass an existing key; the same holds for each image getter below.
                return DB.Stores.First(x => x.storeId == imageID).storePic;
            }
        }

        //to get market img
        public string getMarketImagePath(int imageID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                return DB.Markets.First(x => x.marketId == imageID).marketPic;
            }
        }

        //to get profile img
        public string getProfilePath(int imageId)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                return DB.Users.First(x => x.userId == imageId).userProfilePic;
            }
        }

        //To get product img
        public string getProductImagePath(int imageID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                return DB.Products.First(x => x.productId == imageID).productPic;
            }
        }

        /// <summary>
        /// ProductPictures rows are matched on productID rather than their own key, so the four
        /// numbered getters read the image1 to image4 columns of the first picture row found for a
        /// product.
        /// </summary>
        public string getProductImagePath1(int imageID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                return DB.ProductPictures.First(x => x.productID == imageID).image1;
            }
        }

        public string getProductImagePath2(int imageID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                return DB.ProductPictures.First(x => x.productID == imageID).image2;
            }
        }

        public string getProductImagePath3(int imageID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                return DB.ProductPictures.First(x => x.productID == imageID).image3;
            }
        }

        public string getProductImagePath4(int imageID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                return DB.ProductPictures.First(x => x.productID == imageID).image4;
            }
        }

        //primary step of tagging the store 
        public void createStoreTag(StoreTagObj sT)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                //creating new tag
                TagStore tag = new TagStore();
                tag.StoreName = sT.storeName;
                // The address text is kept in the tag's MarketName column; tagInfo reads it back
                // into storeAddress and updateTagInfo writes it there again, so the three methods
                // must keep this pairing.
                tag.MarketName = sT.storeAddress;
                tag.CityName = sT.city;
                // Tag Id is not set here, so the stored key comes from the database and sT.tagID
                // is ignored on create.
                tag.userId = sT.userID;

                DB.TagStores.InsertOnSubmit(tag);
                DB.SubmitChanges();
            }
        }

        //to create store module
        public int createStore(StoreModel sC)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                // This value is replaced by one of the two branches below before the store uses
                // it.
                int marketID = 0;

                //To check if the market already exist or not
                List<Market> market = DB.Markets.Where(x => x.marketName.Equals(sC.marketName) && x.cityId == sC.cityID).ToList();

                //if market doesn't exist the new market is created
                if (market.Count() == 0)
                {
                    // A new market starts with zero rating and zero reviews and takes the store's
                    // address as its own address.
                    Market newMarket = new Market();
                    newMarket.marketName = sC.marketName;
                    newMarket.marketAddress = sC.storeAddress;
                    newMarket.cityId = sC.cityID;
                    newMarket.marketRating = 0;
                    newMarket.totalReviews = 0;


                    DB.Markets.InsertOnSubmit(newMarket);
                    // Submitting before the store is built makes the new market row visible to the
                    // follow-up query that reads its id.
                    DB.SubmitChanges();

                    //To get the marketID
                    List<Market> market1 = DB.Markets.Where(x => x.cityId == sC.cityID && x.marketAddress.Equals(sC.storeAddress) && x.marketName.Equals(sC.marketName)).ToList();
                    // No market with this name and city existed before the insert, so the re-query
                    // by city, address and name finds the row just added. For example, a store in
                    // new market "Central" of city 3 inserts "Central"/3 and reads back that row's
                    // id.
                    marketID = market1.ElementAt(0).marketId;
                }

                //if market already exist then the marketID marketId is stored
                else
                {
                    // When several markets share the name and city, the first one returned is
                    // used.
                    marketID = market[0].marketId;
                }

                //creating a new store
                Store store = new Store();
                store.storeName = sC.storeName;
                store.storeDescription = sC.description;
                store.marketId = marketID;
                store.storeAddress = sC.storeAddress;
                store.storeRating = 0;
                store.totalReviews = 0;
                // Every new store starts unverified with 0, along with zero rating and zero
                // reviews.
                store.verified_unverified = 0;
                store.merchantID = sC.merchantID;

                DB.Stores.InsertOnSubmit(store);
                DB.SubmitChanges();

                // The id is read from the inserted entity after SubmitChanges, which relies on the
                // database-generated key being copied back onto it; the store is then fetched
                // again by that id, and its id is returned to the caller for createStorePic.
                Store store1 = DB.Stores.First(x => x.storeId == store.storeId);
                return store1.storeId;
            }
        }

        //to store pic
        public void createStorePic(int storeID, string paths)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                // Any previous storePic is overwritten, and First throws when the store id does
                // not exist.
                Store store = DB.Stores.First(x => x.storeId == storeID);
                store.storePic = paths;
                DB.SubmitChanges();
            }
        }

        //To get stores information to update
        public StoreModel getStroeInfoToUpdate(int storeID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                StoreModel sObj = new StoreModel();

                // A missing store yields a StoreModel with default values (ids 0, strings null)
                // rather than null.
                List<Store> store = DB.Stores.Where(x => x.storeId == storeID).ToList();
                if (store.Count != 0)
                {
                    // The market is reached through the Market association, and each .Value throws
                    // InvalidOperationException if that nullable column is null in the row.
                    sObj.cityID = store.ElementAt(0).Market.cityId.Value;
                    sObj.description = store.ElementAt(0).storeDescription;
                    sObj.marketID = store.ElementAt(0).marketId.Value;
                    sObj.marketName = store.ElementAt(0).Market.marketName;
                    sObj.merchantID = store.ElementAt(0).merchantID.Value;
                    sObj.storeAddress = store.ElementAt(0).storeAddress;
                    sObj.storeID = store.ElementAt(0).storeId;
                    sObj.storeName = store.ElementAt(0).storeName;
                    sObj.storePic = store.ElementAt(0).storePic;
                    sObj.storeRating = store.ElementAt(0).storeRating.Value;
                    sObj.totalReviews = store.ElementAt(0).totalReviews.Value;
                    sObj.verified_unverified = store.ElementAt(0).verified_unverified.Value;
                }

                return sObj;
            }
        }

        /// <summary>
        /// Returns false only when no store has sM.storeID; otherwise the store's name, address,
        /// description and marketId are overwritten from sM, and true is returned. The market is
        /// chosen by comparing sM.marketName and sM.cityID with the store's current market. An
        /// existing market with the target name and city is reused, a market used only by this
        /// store is edited in place, and a shared market is left alone while a new one is inserted.
        /// When neither name nor city changed, no market work happens, and the store receives
        /// sM.marketID as passed in.
        /// </summary>
        public bool updateStoreInfo(StoreModel sM)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                bool flag = false;
                List<Store> store = DB.Stores.Where(x => x.storeId == sM.storeID).ToList();
                if (store.Count != 0)
                {
                    // A store with no matching market row skips all market handling but is still
                    // updated with sM.marketID.
                    List<Market> market = DB.Markets.Where(x => x.marketId == store.ElementAt(0).marketId).ToList();
                    //if market exist
                    if (market.Count != 0)
                    {
                        //if market name isn't changed
                        if (market.ElementAt(0).marketName.Equals(sM.marketName))
                        {
                            //check if city id has changed
                            //if city id changed
                            if (market.ElementAt(0).cityId != sM.cityID)
                            {
                                //Check if the new market exist in the new city
                                List<Market> isMarketproper = DB.Markets.Where(x => x.marketName.Equals(sM.marketName) && x.cityId == sM.cityID).ToList();
                                //if no market exist in new city with the same name
                                if (isMarketproper.Count == 0)
                                {
                                    //checking the numbers of stores sharing the same market
                                    List<Store> storeCount = DB.Stores.Where(x => x.marketId == store.ElementAt(0).marketId).ToList();

                                    //if only one store share the market then the city is changed
                                    if (storeCount.Count == 1)
                                    {
                                        // Only this store uses the market, so it moves to the new
                                        // city in place. sM.marketID is not reassigned here, and
                                        // the value the caller passed is what the store receives
                                        // below.
                                        market.ElementAt(0).cityId = sM.cityID;
                                    }

                                        //if more than one share the market then new market is created
                                    else
                                    {
                                        // The shared market is left for the other stores, and a
                                        // new one with the new city and this store's address is
                                        // inserted.
                                        Market m = new Market();
                                        m.cityId = sM.cityID;
                                        m.marketAddress = sM.storeAddress;
                                        m.marketName = sM.marketName;
                                        m.marketRating = 0;
                                        m.totalReviews = 0;

                                        DB.Markets.InsertOnSubmit(m);
                                        DB.SubmitChanges();

                                        // This branch runs only when no market with this name and
                                        // city existed, so the first match after the immediate
                                        // submit is the row just inserted.
                                        m = DB.Markets.First(x => x.marketName.Equals(sM.marketName) && x.cityId == sM.cityID);
                                        sM.marketID = m.marketId;
                                    }
                                }
                                //if the market exists in the new city the store moves to it
                                else
                                {
                                    sM.marketID = isMarketproper.ElementAt(0).marketId;
                                }
                            }
                        }

                            //if market name has been changed
                        else
                        {
                            //Check if the city id has changed
                            //if city id is not changed
                            if (market.ElementAt(0).cityId == sM.cityID)
                            {
                                // Both lists are loaded before the checks, and an existing market
                                // of the new name is preferred over renaming, so a rename cannot
                                // produce two markets with one name in one city. Example: stores 7
                                // and 9 share "Old Bazaar" in city 2, and store 7 is renamed to
                                // "New Bazaar" with none in city 2. The count is 2, so a new "New
                                // Bazaar" market is inserted and store 9 stays in "Old Bazaar".
                                List<Store> storeCount = DB.Stores.Where(x => x.marketId == store.ElementAt(0).marketId).ToList();
                                List<Market> isMarketproper = DB.Markets.Where(x => x.marketName.Equals(sM.marketName) && x.cityId == sM.cityID).ToList();

                                //if a market of the new name exists in the city the store moves to it
                                if (isMarketproper.Count != 0)
                                {
                                    sM.marketID = isMarketproper.ElementAt(0).marketId;
                                }
                                //if only one store share the market then the market is renamed
                                else if (storeCount.Count == 1)
                                {
                                    // Renaming in place keeps the market's id, rating and review
                                    // totals.
                                    market.ElementAt(0).marketName = sM.marketName;
                                }

                                    //if more than one share the market the new market is created
                                else
                                {
                                    Market m = new Market();
                                    m.cityId = sM.cityID;
                                    m.marketAddress = sM.storeAddress;
                                    m.marketName = sM.marketName;
                                    m.marketRating = 0;
                                    m.totalReviews = 0;

                                    DB.Markets.InsertOnSubmit(m);
                                    DB.SubmitChanges();

                                    m = DB.Markets.First(x => x.marketName.Equals(sM.marketName) && x.cityId == sM.cityID);
                                    sM.marketID = m.marketId;
                                }
                            }
                                //if city is changed
                            else
                            {
                                //check if the new market with new place exist or not
                                List<Market> isMarketproper = DB.Markets.Where(x => x.marketName.Equals(sM.marketName) && x.cityId == sM.cityID).ToList();
                                //if the market doesn't exist
                                if (isMarketproper.Count == 0)
                                {
                                    //counting the stores in the current market
                                    List<Store> storeCount = DB.Stores.Where(x => x.marketId == store.ElementAt(0).marketId).ToList();

                                    //if only one store share the market the city of the market is updated
                                    if (storeCount.Count == 1)
                                    {
                                        // Both city and name change on the market row itself, so
                                        // its id, rating and review totals are kept.
                                        market.ElementAt(0).cityId = sM.cityID;
                                        market.ElementAt(0).marketName = sM.marketName;
                                    }

                                        //creating new market if the market is shared
                                    else
                                    {
                                        // The shared market stays with the other stores, and a
                                        // fresh market for the new name and city is inserted and
                                        // submitted at once so its id can be read back.
                                        Market m = new Market();
                                        m.cityId = sM.cityID;
                                        m.marketAddress = sM.storeAddress;
                                        m.marketName = sM.marketName;
                                        m.marketRating = 0;
                                        m.totalReviews = 0;

                                        DB.Markets.InsertOnSubmit(m);
                                        DB.SubmitChanges();

                                        m = DB.Markets.First(x => x.marketName.Equals(sM.marketName) && x.cityId == sM.cityID);
                                        sM.marketID = m.marketId;
                                    }
                                }
                                //if the market exists in the new city the store moves to it
                                else
                                {
                                    sM.marketID = isMarketproper.ElementAt(0).marketId;
                                }
                            }
                        }

                    }



                    //update the remaining things
                    store.ElementAt(0).marketId = sM.marketID;
                    // Only these four store fields change; storePic, rating, review totals,
                    // verification flag and merchantID are left as stored.
                    store.ElementAt(0).storeAddress = sM.storeAddress;
                    store.ElementAt(0).storeDescription = sM.description;
                    store.ElementAt(0).storeName = sM.storeName;

                    // One SubmitChanges saves the store fields together with any in-place market
                    // edits made above.
                    DB.SubmitChanges();

                    flag = true;
                }   

                return flag;
            }
        }

        //deleting a store
        public bool deleteStore(int storeID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                bool flag = false;
                // Returns false when no store has this id, and true once the deletion has been
                // submitted.
                List<Store> store = DB.Stores.Where(x => x.storeId == storeID).ToList();
                if (store.Count != 0)
                {
                    // One AddProductRepo instance is reused for every product of the store.
                    AddProductRepo imp = new AddProductRepo();
                    List<StoreReview> storeRev = DB.StoreReviews.Where(x => x.storeId == store.ElementAt(0).storeId).ToList();
                    List<Product> products = DB.Products.Where(x => x.storeId == store.ElementAt(0).storeId).ToList();
                    //to delete market if the market becomes orphened
                    List<Store> haveMarket = DB.Stores.Where(x => x.marketId == store.ElementAt(0).marketId).ToList();
                    // The count includes the store being deleted, so 1 means no other store refers
                    // to the market; the market delete is only queued here and is submitted
                    // together with the store.
                    if (haveMarket.Count == 1)
                    {
                        Market m = DB.Markets.First(x => x.marketId == store.ElementAt(0).marketId);
                        DB.Markets.DeleteOnSubmit(m);
                    }
                    foreach (Product p in products)
                    {
                        // Each product goes through AddProductRepo.deleteProduct before this
                        // context submits anything.
                        imp.deleteProduct(p.productId);
                    }
                    
                    flag = true;
                    

                    DB.Stores.DeleteOnSubmit(store.ElementAt(0));
                    DB.StoreReviews.DeleteAllOnSubmit(storeRev);
                    // The store, its reviews and an orphaned market are removed in this single
                    // SubmitChanges.
                    DB.SubmitChanges();
                }

                return flag;
            }
        }

        //To get tag info
        public StoreTagObj tagInfo(int tagID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                // An unknown tag id returns an empty StoreTagObj with tagID 0, and .Value on
                // userId throws if that column is null.
                StoreTagObj sT = new StoreTagObj();

                List<TagStore> tagStore = DB.TagStores.Where(x => x.Id == tagID).ToList();
                if (tagStore.Count != 0)
                {
                    sT.city = tagStore.ElementAt(0).CityName;
                    sT.storeAddress = tagStore.ElementAt(0).MarketName;
                    sT.storeName = tagStore.ElementAt(0).StoreName;
                    sT.userID = tagStore.ElementAt(0).userId.Value;
                    sT.tagID = tagStore.ElementAt(0).Id;
                }

                return sT;
            }
        }

        //To update tag info
        public bool updateTagInfo(StoreTagObj sTO)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                bool flag = false;

                List<TagStore> tag = DB.TagStores.Where(x => x.Id == sTO.tagID).ToList();
                if (tag.Count != 0)
                {
                    // Only city, address and name change; the tag's userId stays as it was when
                    // the tag was created.
                    flag = true;
                    tag.ElementAt(0).CityName = sTO.city;
                    tag.ElementAt(0).MarketName = sTO.storeAddress;
                    tag.ElementAt(0).StoreName = sTO.storeName;
                    DB.SubmitChanges();
                }

                return flag;
            }
        }

        //to delete tags
        public bool deleteTag(int tagID)
        {
            using (ShopBoxDataContext DB = new ShopBoxDataContext())
            {
                bool flag = false;

                List<TagStore> lST = DB.TagStores.Where(x => x.Id == tagID).ToList();
                if (lST.Count != 0)
                {
                   // Tag reviews are selected where their Id equals the tag's Id, and they are
                   // deleted together with the tag in one SubmitChanges.
                   List<TagReview> already = DB.TagReviews.Where(x => x.Id == lST.ElementAt(0).Id).ToList();
                    DB.TagStores.DeleteOnSubmit(lST.ElementAt(0));
                    DB.TagReviews.DeleteAllOnSubmit(already);
                    DB.SubmitChanges();
                    flag = true;

                }

                return flag;
            }
        }
    }
}
