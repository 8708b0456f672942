/*
 * Reads ShopBox data through a LINQ to SQL DataContext and turns entity rows into the model lists
 * the site shows: cities with their markets, categories with their subcategories, stores by market
 * or by rating band, store tags, and the reviews under one tag. Every method opens its own
 * ShopBoxDataContext in a using block, runs its query and copies each row into a new model before
 * returning, so callers receive plain models rather than entities or a live context. Navigation
 * properties such as Market and City are read during that copy, while the context is still open.
 * The class has no fields, so calls share no state and can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Linq;

namespace ShopBox.Models
{
    public class GetInfoRepo : IGetInfo
    {
        /// <summary>
        /// Builds one CityModel per city, each holding the markets whose cityId equals that city's
        /// id. Both tables are read fully into memory first, and then every city scans the whole
        /// market list, so the work grows with cities times markets. A city with no market gets an
        /// empty list rather than null. A market whose cityId matches no city appears under none.
        /// Cities keep the order the Cities query returned.
        /// </summary>
        public List<CityModel> navBarCityMarkets()
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var listCity = db.Cities.ToList();
                List<CityModel> cityModel = new List<CityModel>();
                var listMarket = db.Markets.ToList();
                foreach (var city in listCity)
                {
                    var listCityModel = new CityModel();
                    listCityModel.cityID = city.cityId;
                    listCityModel.cityName = city.cityName;
                    var listMarketModel = new List<MarketsModel>();

                    for (int i = 0; i < listMarket.Count; i++)
                    {
                        // ElementAt on a List is a direct index lookup, so this is a plain
                        // positional read.
                        if (listMarket.ElementAt(i).cityId == city.cityId)
                        {
                            var marketModel = new MarketsModel();
                            // City is reached through the market's navigation property, which can
                            // only load while the context opened above is still alive.
                            marketModel.cityName = listMarket.ElementAt(i).City.cityName;
                            marketModel.marketAddress = listMarket.ElementAt(i).marketAddress;
                            marketModel.marketID = listMarket.ElementAt(i).marketId;
                            marketModel.marketName = listMarket.ElementAt(i).marketName;
                            marketModel.marketPic = listMarket.ElementAt(i).marketPic;
                            // If these columns are nullable, a null rating or review count makes
                            // the cast throw and fails the whole call.
                            marketModel.marketRate = (int)listMarket.ElementAt(i).marketRating;
                            marketModel.totalReviews = (int)listMarket.ElementAt(i).totalReviews;
                            listMarketModel.Add(marketModel);

                        }
                    }
                    listCityModel.mrktModel = listMarketModel;
                    cityModel.Add(listCityModel);
                }
                return cityModel;
            }
        }

        /// <summary>
        /// Groups subcategories under their category by matching categoryId, using the same
        /// load-all-then-scan pattern as navBarCityMarkets. Example: categories 1 and 2 and
        /// subcategories (10, cat 1), (11, cat 2), (12, cat 1) give category 1 the list [10, 12]
        /// and category 2 the list [11]. Order inside each list follows the subcategory query.
        /// </summary>
        public List<CategoryModel> navBarCatSubCat()
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var listCategories = db.Categories.ToList();
                List<CategoryModel> catModel = new List<CategoryModel>();
                var listSubCategory = db.subCategories.ToList();
                foreach (var cat in listCategories)
                {
                    var listCatModel = new CategoryModel();
                    listCatModel.catID = cat.categoryId;
                    listCatModel.catName = cat.categoryName;
                    var subCatList = new List<SubCategoryModel>();

                    for (int i = 0; i < listSubCategory.Count; i++)
                    {
                        if (listSubCategory.ElementAt(i).categoryId == cat.categoryId)
                        {
                            var subCatModel = new SubCategoryModel();
                            subCatModel.subCatID = listSubCategory.ElementAt(i).subCategoryId;
                            subCatModel.subCatName = listSubCategory.ElementAt(i).subCategoryName;
                            subCatList.Add(subCatModel);

                        }
                    }
                    // Categories without subcategories still get a list, an empty one.
                    listCatModel.subCatList = subCatList;
                    catModel.Add(listCatModel);
                }
                return catModel;
            }
        }

        /// <summary>
        /// Returns every store whose marketId equals marketID; the filter runs in the database, and
        /// an unknown id yields an empty list. Besides the store's own columns, marketName and city
        /// are filled by walking Market and Market.City, so each store may cost extra loads of
        /// those rows.
        /// </summary>
        public List<StoreCreated> getAllStoresOfSpecificMarket(int marketID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var stores = db.Stores.Where(x => x.marketId == marketID).ToList();
                List<StoreCreated> storeModel = new List<StoreCreated>();
                foreach(Store s in stores)
                {
                    StoreCreated store = new StoreCreated();
                    store.description = s.storeDescription;
                    store.storeAddress = s.storeAddress;
                    store.storeID = s.storeId;
                    store.storeName = s.storeName;
                    store.storePic = s.storePic;
                    store.storeRating = (int)s.storeRating;
                    store.totalReviews = (int)s.totalReviews;
                    store.verified_unverified = (int)s.verified_unverified;
                    store.visitingCardPic = s.visitingCardPic;
                    store.marketID = (int)s.marketId;
                    store.merchantID = (int)s.merchantID;
                    store.marketName = s.Market.marketName;
                    store.city = s.Market.City.cityName;
                    storeModel.Add(store);
                }

                return storeModel;
            }
        }

        /// <summary>
        /// Returns the markets whose cityId equals cityID, each with its city's name read through
        /// the City navigation property. An unknown id gives an empty list.
        /// </summary>
        public List<MarketsModel> getAllMarketsOfSpecificCity(int cityID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var list = db.Markets.Where(x => x.cityId == cityID).ToList();
                List<MarketsModel> marketView = new List<MarketsModel>();
                foreach(Market m in list)
                {
                    MarketsModel markets = new MarketsModel();
                    markets.cityName = m.City.cityName;
                    markets.marketAddress = m.marketAddress;
                    markets.marketID = m.marketId;
                    markets.marketName = m.marketName;
                    markets.marketPic = m.marketPic;
                    markets.marketRate = (int)m.marketRating;
                    markets.totalReviews = (int)m.totalReviews;
                    marketView.Add(markets);
                }
                return marketView;
            }
        }
        /// <summary>
        /// Keeps only stores whose rating is exactly 4 or 5, and sorts descending so every 5 comes
        /// before every 4. Example: ratings 4, 5, 3, 5 give 5, 5, 4, with the 3 dropped. Stores
        /// that share a rating keep whatever order the database returns.
        /// </summary>
        public List<StoreCreated> getHighestRatedStores()
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var list = db.Stores.Where(x => x.storeRating == 5 || x.storeRating == 4).OrderByDescending(x => x.storeRating).ToList();
                List<StoreCreated> store = new List<StoreCreated>();
                foreach(Store s in list)
                {
                    StoreCreated stores = new StoreCreated();
                    stores.description = s.storeDescription;
                    stores.storeAddress = s.storeAddress;
                    stores.storeID = s.storeId;
                    stores.storeName = s.storeName;
                    stores.storePic = s.storePic;
                    stores.storeRating = (int)s.storeRating;
                    stores.totalReviews = (int)s.totalReviews;
                    stores.verified_unverified = (int)s.verified_unverified;
                    stores.visitingCardPic = s.visitingCardPic;
                    stores.marketID = (int)s.marketId;
                    stores.merchantID = (int)s.merchantID;
                    stores.marketName = s.Market.marketName;
                    stores.city = s.Market.City.cityName;
                    store.Add(stores);
                }
                
                return store;
            }
        }
        /// <summary>
        /// Keeps only stores rated exactly 0 or 1, sorted ascending so 0s come first. Stores rated
        /// 2 or 3 appear in neither this list nor getHighestRatedStores.
        /// </summary>
        public List<StoreCreated> getLowestRatedStores()
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var list = db.Stores.Where(x => x.storeRating == 0 || x.storeRating == 1).OrderBy(x => x.storeRating).ToList();
                List<StoreCreated> store = new List<StoreCreated>();
                foreach (Store s in list)
                {
                    StoreCreated stores = new StoreCreated();
                    stores.description = s.storeDescription;
                    stores.storeAddress = s.storeAddress;
                    stores.storeID = s.storeId;
                    stores.storeName = s.storeName;
                    stores.storePic = s.storePic;
                    stores.storeRating = (int)s.storeRating;
                    stores.totalReviews = (int)s.totalReviews;
                    stores.verified_unverified = (int)s.verified_unverified;
                    stores.visitingCardPic = s.visitingCardPic;
                    stores.marketID = (int)s.marketId;
                    stores.merchantID = (int)s.merchantID;
                    stores.marketName = s.Market.marketName;
                    stores.city = s.Market.City.cityName;
                    store.Add(stores);
                }

                return store;
            }
        }

        /// <summary>
        /// Select(x =&gt; x) is an identity projection, so every TagStore row is loaded and mapped.
        /// </summary>
        public List<StoreTagObj> getAllTags()
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var list = db.TagStores.Select(x => x).ToList();
                List<StoreTagObj> store = new List<StoreTagObj>();
                foreach(TagStore s in list)
                {
                    StoreTagObj st = new StoreTagObj();
                    st.tagID = s.Id;
                    st.userID = (int)s.userId;
                    st.storeName = s.StoreName;
                    // storeAddress is filled from the tag's MarketName, and city from its
                    // CityName.
                    st.storeAddress = s.MarketName;
                    st.city = s.CityName;
                    store.Add(st);
                }
                return store;
            }
        }

        /// <summary>
        /// Loads the TagReview rows whose Id column equals tagID and maps each one with its
        /// author's name and picture, read through the User navigation property.
        /// </summary>
        public List<ReviewTagObj> getReviewOfSpecificTag(int tagID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var list = db.TagReviews.Where(x => x.Id == tagID).ToList();
                List<ReviewTagObj> review = new List<ReviewTagObj>();
                foreach(TagReview t in list)
                {
                    ReviewTagObj tag = new ReviewTagObj();
                    tag.reviewID = t.tagRevId;
                    // The cast needs a date value to be present on every matched row.
                    tag.date = (DateTime)t.date;
                    tag.firstname = t.User.FirstName;
                    tag.image = t.User.userProfilePic;
                    tag.lastName = t.User.LastName;
                    tag.rating = (int)t.rating;
                    tag.review = t.review;
                    // tagID is copied from the argument rather than the row; the filter above
                    // makes the two equal.
                    tag.tagID = tagID;
                    // tagName is taken from the linked TagStore's StoreName.
                    tag.tagName = t.TagStore.StoreName;
                    tag.userID = (int)t.userId;
                    review.Add(tag);
                }
                return review;                
            }
        }
    }
}
