/*
 * Answers the site's browse and search queries: stores selling products in a category or
 * subcategory, the subcategories of a category, and text matches for stores, markets,
 * subcategories and products. Each method opens its own ShopBoxDataContext, filters in the
 * database, and copies the entities into StoreCreated, MarketsModel, SubCategoryMod or
 * ProductModel objects while the context is still open, so navigation properties can load. Text
 * searches call string.Contains, which LINQ to SQL turns into a LIKE pattern match, so case
 * handling follows the database's collation. Methods share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ShopBox.Models
{
    public class SearchRepo : ISearch
    {
        /// <summary>
        /// Finds the distinct stores that sell at least one product in category catID, in order of
        /// first appearance. Example: if the category's products belong to stores 3, 3 and 7, the
        /// result is store 3 followed by store 7. Each product triggers its own store query, so the
        /// cost grows with the number of products.
        /// </summary>
        public List<StoreCreated> storesOfSpecificCategory(int catID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var products = db.Products.Where(x => x.categoryId == catID).ToList();
                var store = new List<Store>();

                foreach (Product p in products)
                {
                    // First throws when no store has this product's storeId, and that failure
                    // aborts the whole call.
                    Store s = db.Stores.First(x => x.storeId == p.storeId);
                    // One DataContext tracks entities by identity, so looking up the same store
                    // again returns the same object. That is what lets this reference-based
                    // Contains drop duplicates.
                    if (!store.Contains(s))
                        store.Add(s);
                }
                var storeList = new List<StoreCreated>();
                foreach(Store s in store)
                {
                    StoreCreated store1 = new StoreCreated();
                    store1.city = s.Market.City.cityName;
                    store1.description = s.storeDescription;
                    store1.marketID = (int)s.marketId;
                    store1.marketName = s.Market.marketName;
                    store1.merchantID = (int)s.merchantID;
                    store1.storeAddress = s.storeAddress;
                    store1.storeID = s.storeId;
                    store1.storeName = s.storeName;
                    store1.storePic = s.storePic;
                    store1.storeRating = (int)s.storeRating;
                    store1.totalReviews = (int)s.totalReviews;
                    store1.verified_unverified = (int)s.verified_unverified;
                    store1.visitingCardPic = s.visitingCardPic;
                    storeList.Add(store1);
                }
                return storeList;
            }
        }
        /// <summary>
        /// Works the same way as storesOfSpecificCategory, but selects products by subCategoryId.
        /// The same First failure and identity-based de-duplication apply.
        /// </summary>
        public List<StoreCreated> storesOfSpecificSubCat(int subCatID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var products = db.Products.Where(x => x.subCategoryId == subCatID).ToList();
                var store = new List<Store>();
                foreach (Product p in products)
                {
                    Store s = db.Stores.First(x => x.storeId == p.storeId);
                    if (!store.Contains(s))
                        store.Add(s);
                }
                var storeList = new List<StoreCreated>();
                foreach (Store s in store)
                {
                    StoreCreated store1 = new StoreCreated();
                    store1.city = s.Market.City.cityName;
                    store1.description = s.storeDescription;
                    store1.marketID = (int)s.marketId;
                    store1.marketName = s.Market.marketName;
                    store1.merchantID = (int)s.merchantID;
                    store1.storeAddress = s.storeAddress;
                    store1.storeID = s.storeId;
                    store1.storeName = s.storeName;
                    store1.storePic = s.storePic;
                    store1.storeRating = (int)s.storeRating;
                    store1.totalReviews = (int)s.totalReviews;
                    store1.verified_unverified = (int)s.verified_unverified;
                    store1.visitingCardPic = s.visitingCardPic;
                    storeList.Add(store1);
                }
                return storeList;
            }
        }

        /// <summary>
        /// Lists the subcategories of category catID, each labelled with its category's name. An
        /// unknown id gives an empty list.
        /// </summary>
        public List<SubCategoryMod> searchListSubCatOfSpecificCategory(int catID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var subCategory = db.subCategories.Where(x => x.categoryId == catID).ToList();
                var subCLis = new List<SubCategoryMod>();
                foreach (subCategory s in subCategory)
                {
                    SubCategoryMod sub = new SubCategoryMod();
                    sub.catName = s.Category.categoryName;
                    sub.subCatID = s.subCategoryId;
                    sub.subCatName = s.subCategoryName;
                    subCLis.Add(sub);
                }
                return subCLis;
            }
        }

        /// <summary>
        /// Matches stores whose name contains v. Unlike the other store lists, city is never
        /// assigned here, so it keeps its default value.
        /// </summary>
        public List<StoreCreated> searchStoresHavingSearchValue(string v)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var store = db.Stores.Where(x => x.storeName.Contains(v)).ToList();
                var storeList = new List<StoreCreated>();
                foreach (Store s in store)
                {
                    StoreCreated store1 = new StoreCreated();
                    store1.visitingCardPic = s.visitingCardPic;
                    store1.verified_unverified = (int)s.verified_unverified;
                    store1.totalReviews = (int)s.totalReviews;
                    store1.storeRating = (int)s.storeRating;
                    store1.storePic = s.storePic;
                    store1.storeName = s.storeName;
                    store1.storeID = s.storeId;
                    store1.storeAddress = s.storeAddress;
                    store1.merchantID = (int)s.merchantID;
                    store1.marketName = s.Market.marketName;
                    store1.marketID = (int)s.marketId;
                    store1.description = s.storeDescription;
                    storeList.Add(store1);
                }
                return storeList;
            }
        }

        /// <summary>
        /// Matches markets whose name contains v, and fills cityName through the City navigation
        /// property.
        /// </summary>
        public List<MarketsModel> serachMarketsHavingSearchValue(string v)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var list = db.Markets.Where(x => x.marketName.Contains(v)).ToList();
                List<MarketsModel> market = new List<MarketsModel>();
                foreach (Market m in list)
                {
                    MarketsModel mm = new MarketsModel();
                    mm.cityName = m.City.cityName;
                    mm.marketAddress = m.marketAddress;
                    mm.marketID = m.marketId;
                    mm.marketName = m.marketName;
                    mm.marketPic = m.marketPic;
                    mm.marketRate = (int)m.marketRating;
                    mm.totalReviews = (int)m.totalReviews;

                    market.Add(mm);
                }
                return market;
            }
        }

        /// <summary>
        /// Returns the union of two sets: subcategories whose own name contains v, and every
        /// subcategory of a category whose name contains v. Direct name matches come first, then
        /// the category members that are not already in the list. Example: if v matches subcategory
        /// A and category C, and C contains A and B, the result is A, B.
        /// </summary>
        public List<SubCategoryMod> searchSubCatHavingSearchValue(string v)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var list = db.Categories.Where(x => x.categoryName.Contains(v)).ToList();
                var subCat = db.subCategories.Where(x => x.subCategoryName.Contains(v)).ToList();

                for(int i=0;i<list.Count;i++)
                {
                    // Runs one query per matching category to fetch all of that category's
                    // subcategories.
                    var subC = db.subCategories.Where(x => x.categoryId == list.ElementAt(i).categoryId).ToList();
                    for(int y=0;y<subC.Count;y++)
                    {
                        // This check relies on the context's identity tracking, the same way as in
                        // storesOfSpecificCategory. A subcategory that matched by name is
                        // therefore the same object here and is not added twice.
                        if (!subCat.Contains(subC.ElementAt(y)))
                            subCat.Add(subC.ElementAt(y));
                    }
                }

                var lis = new List<SubCategoryMod>();
                foreach(subCategory s in subCat)
                {
                    SubCategoryMod ss = new SubCategoryMod();
                    ss.subCatID = s.subCategoryId;
                    ss.subCatName = s.subCategoryName;
                    ss.catName = s.Category.categoryName;
                    lis.Add(ss);
                }
                return lis;
            }
        }

        /// <summary>
        /// Matches products whose title contains v. The category and subcategory names are read
        /// through the product's Category and subCategory navigation properties.
        /// </summary>
        public List<ProductModel> searchProductsHavingSearchValue(string v)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                var list = db.Products.Where(x => x.productTitle.Contains(v)).ToList();
                List<ProductModel> prod = new List<ProductModel>();
                foreach (Product p in list)
                {
                    ProductModel prodM = new ProductModel();
                    prodM.storeID = (int)p.storeId;
                    prodM.totalReviews = (int)p.totalReviews;
                    prodM.subCatName = p.subCategory.subCategoryName;
                    prodM.prodRating = (int)p.productRating;
                    prodM.prodPic = p.productPic;
                    prodM.prodName = p.productTitle;
                    prodM.prodID = p.productId;
                    prodM.categoryName = p.Category.categoryName;
                    prod.Add(prodM);
                }
                return prod;
            }
        }
    }
}
