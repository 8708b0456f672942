/*
 * Turns database rows from a ShopBoxDataContext into flat view-model objects for a store page, its
 * reviews and per-category product detail pages. Every public method opens its own context in a
 * using block and queries by a store or product id. It copies plain columns, and values reached
 * through related entities (Store, Market, City, User, Product), into a new model and returns it,
 * so no state is shared between calls and they may come in any order. whichProductItIs probes the
 * same category tables that the get* methods read and reports the first one holding the product as
 * a numeric code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ShopBox.Models
{
    /// <summary>
    /// Implements ISpecificPage and holds no fields, so every instance behaves the same and each
    /// call stands alone.
    /// </summary>
    public class SpecificPageRepo : ISpecificPage
    {
        /// <summary>
        /// Builds the whole store page in three steps: the store header, then every product of that
        /// store, then every review of that store. If storeID matches no store, First throws
        /// InvalidOperationException before any product query runs.
        /// </summary>
        public SpecificStoreModel infoOfSpecifcStore(int storeID)
        {
            // All copying stays inside this block because Market, City, Category, subCategory and
            // User are reached through this context, which is disposed at the closing brace.
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                SpecificStoreModel model = new SpecificStoreModel();
                // First, not FirstOrDefault, so a missing store ends the call with an exception
                // rather than an empty model.
                var store = db.Stores.First(x => x.storeId == storeID);
                StoreCreated SC = new StoreCreated();
                // Two hops through related entities, the store's Market and then that market's
                // City, so the store must have a market and the market a city.
                SC.city = store.Market.City.cityName;
                SC.description = store.storeDescription;
                // marketId, merchantID, storeRating, totalReviews and verified_unverified are
                // nullable columns read with .Value, so a null in any of them throws
                // InvalidOperationException and the page is not built.
                SC.marketID = store.marketId.Value;
                SC.marketName = store.Market.marketName;
                SC.merchantID = store.merchantID.Value;
                SC.storeAddress = store.storeAddress;
                SC.storeID = store.storeId;
                SC.storeName = store.storeName;
                SC.storePic = store.storePic;
                SC.storeRating = store.storeRating.Value;
                SC.totalReviews = store.totalReviews.Value;
                SC.verified_unverified = store.verified_unverified.Value;
                SC.visitingCardPic = store.visitingCardPic;
                model.store = SC;

                // ToList materializes the products so the loop runs over a fixed list. Each item
                // then reaches its Category and subCategory through the open context. A store with
                // no products yields an empty list, not null.
                List<Product> productList = db.Products.Where(x => x.storeId == storeID).ToList();
                List<ProductModel> list = new List<ProductModel>();
                foreach(var item in productList)
                {
                    ProductModel m = new ProductModel();
                    m.categoryName = item.Category.categoryName;
                    m.prodID = item.productId;
                    m.prodName = item.productTitle;
                    m.prodPic = item.productPic;
                    // productRating and totalReviews are unwrapped with .Value, so every product
                    // of the store needs both set or the whole call throws.
                    m.prodRating = item.productRating.Value;
                    m.subCatName = item.subCategory.subCategoryName;
                    m.totalReviews = item.totalReviews.Value;
                    list.Add(m);
                }

                model.products = list;
                // Reviews are matched on the review's own storeId column. A store with no reviews
                // gets an empty list.
                List<StoreReview> StoreReview = db.StoreReviews.Where(x => x.storeId == storeID).ToList();
                List<ReadStoreReview> readReview = new List<ReadStoreReview>();
                foreach(var item in StoreReview)
                {
                    ReadStoreReview reviewC = new ReadStoreReview();
                    reviewC.reviewID = item.storeRevId;
                    // date, rating, storeId and userId are nullable and unwrapped with .Value. The
                    // reviewer's names and picture come from the linked User, so each review needs
                    // a user row.
                    reviewC.date = item.date.Value;
                    reviewC.firstname = item.User.FirstName;
                    reviewC.lastName = item.User.LastName;
                    reviewC.rating = item.rating.Value;
                    reviewC.review = item.review;
                    reviewC.storeID = item.storeId.Value;
                    // storeName is read back through the review's Store link, which for every
                    // matched row is the store loaded at the start.
                    reviewC.storeName = item.Store.storeName;
                    reviewC.userImage = item.User.userProfilePic;
                    reviewC.userID = item.userId.Value;
                    readReview.Add(reviewC);
                }
                model.reviews = readReview;
                return model;
            }
        }
        /// <summary>
        /// Finds the user behind a store: it loads the store by id, then the user whose userId
        /// equals the store's merchantID. Either lookup throws through First when nothing matches.
        /// </summary>
        public User getUserInfo(int storeID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                Store store = db.Stores.First(x => x.storeId == storeID);
                // The User entity itself is returned, not a copied model, and its context is
                // disposed as the using block exits.
                return db.Users.First(x => x.userId == store.merchantID);
            }
        }
        /// <summary>
        /// Lists every review for one product in the order the query returns them, with no sorting
        /// applied. An unknown productID gives an empty list rather than an exception.
        /// </summary>
        public List<ReadProductReview> readProductReview(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductReview> list = db.ProductReviews.Where(x => x.productId == productID).ToList();
                List<ReadProductReview> read = new List<ReadProductReview>();
                foreach(var item in list)
                {
                    ReadProductReview SRP = new ReadProductReview();
                    SRP.reviewID = item.productRevId;
                    // Nullable date, productId, rating and userId are unwrapped with .Value, so a
                    // review missing any of them throws.
                    SRP.date = item.date.Value;
                    // Reviewer names and image come from the linked User and the product title
                    // from the linked Product, all read while the context is still open.
                    SRP.firstname = item.User.FirstName;
                    SRP.lastName = item.User.LastName;
                    SRP.productID = item.productId.Value;
                    SRP.productName = item.Product.productTitle;
                    SRP.rating = item.rating.Value;
                    SRP.review = item.review;
                    SRP.userImage = item.User.userProfilePic;
                    SRP.userID = item.userId.Value;
                    read.Add(SRP);
                }
                return read;
            }
        }
        /// <summary>
        /// Classifies a product by checking category tables in a fixed order and returning a code
        /// for the first table with a matching row: BabyStroller 11, Books 12, Cameras 13, Clothing
        /// 14, Food 15, Furniture 16, HomeDecor 17, Jewellery 18, Kitchen 19, Makeup 20, Mobiles
        /// 21, MotorCycles 22, otherProducts 23, and 30 when none match.
        /// </summary>
        public int whichProductItIs(int productID)
        {
            using(ShopBoxDataContext db = new ShopBoxDataContext())
            {
                // Each probe loads all matching rows with ToList only to test the count. A product
                // found in no table costs thirteen queries.
                List<BabyStrollerTbl> x1 = db.BabyStrollerTbls.Where(x => x.productId == productID).ToList();
                if(x1.Count != 0)
                {
                    return 11;
                }
                // Order settles overlaps. A product id present in both BooksTbls and CamerasTbls
                // returns 12, because the books check runs first and returns.
                List<BooksTbl> x2 = db.BooksTbls.Where(x => x.productId == productID).ToList();
                if(x2.Count != 0)
                {
                    return 12;
                }
                List<CamerasTbl> x3 = db.CamerasTbls.Where(x => x.productId == productID).ToList();
                if(x3.Count != 0)
                {
                    return 13;
                }
                List<ClothingTbl> x4 = db.ClothingTbls.Where(x => x.productId == productID).ToList();
                if(x4.Count != 0)
                {
                    return 14;
                }
                List<FoodTbl> x5 = db.FoodTbls.Where(x => x.productId == productID).ToList();
                if(x5.Count != 0)
                {
                    return 15;
                }
                List<FurnitureTbl> x6 = db.FurnitureTbls.Where(x => x.productId == productID).ToList();
                if(x6.Count != 0)
                {
                    return 16;
                }
                List<HomeDecorTbl> x7 = db.HomeDecorTbls.Where(x => x.productId == productID).ToList();
                if(x7.Count != 0)
                {
                    return 17;
                }
                List<JewelleryTbl> x8 = db.JewelleryTbls.Where(x => x.productId == productID).ToList();
                if(x8.Count != 0)
                {
                    return 18;
                }
                List<KitchenTbl> x9 = db.KitchenTbls.Where(x => x.productId == productID).ToList();
                if(x9.Count != 0)
                {
                    return 19;
                }
                List<MakeupTbl> x10 = db.MakeupTbls.Where(x => x.productId == productID).ToList();
                if(x10.Count != 0)
                {
                    return 20;
                }
                List<MobilesTbl> x11 = db.MobilesTbls.Where(x => x.productId == productID).ToList();
                if(x11.Count != 0)
                {
                    return 21;
                }
                List<MotorCyclesTbl> x12 = db.MotorCyclesTbls.Where(x => x.productId == productID).ToList();
                if(x12.Count != 0)
                {
                    return 22;
                }
                // otherProducts links to the product through prodID rather than productId, the
                // same column getOtherProducts filters on.
                List<otherProduct> x13 = db.otherProducts.Where(x => x.prodID == productID).ToList();
                if(x13.Count != 0)
                {
                    return 23;
                }
                // 30 is reached only when all thirteen probes find nothing, which includes ids
                // that exist in no table at all.
                return 30;
            }
        }
        /// <summary>
        /// Loads the product's pictures and its stroller row, then fills the model from the first
        /// of each. With no stroller row the model comes back with default field values instead of
        /// an exception. With a stroller row but no ProductPicture row, ElementAt(0) on the empty
        /// picture list throws ArgumentOutOfRangeException.
        /// </summary>
        public BabyStrollertableModel getBabyStroller(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                // Pictures are queried before the category check, so this query runs even when the
                // product has no stroller row.
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<BabyStrollerTbl> x1 = db.BabyStrollerTbls.Where(x => x.productId == productID).ToList();
                BabyStrollertableModel model = new BabyStrollertableModel();
                // Only the stroller list is checked for rows; newX is indexed without a check,
                // which is why the picture reads are the step that can throw.
                if(x1.Count != 0)
                {
                    // Only ElementAt(0) is used. If several stroller rows share the productID, the
                    // others are ignored, and which one is first depends on the order the query
                    // returns.
                    model.brand = x1.ElementAt(0).Brand;
                    model.color = x1.ElementAt(0).Color;
                    model.country = x1.ElementAt(0).Country;
                    model.detail = x1.ElementAt(0).Detail;
                    model.gender = x1.ElementAt(0).Gender;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.strollerCondition = x1.ElementAt(0).Condition;
                    model.strollerID = x1.ElementAt(0).Id;
                    model.strollerMPN = x1.ElementAt(0).MPN;
                    model.strollerTitle = x1.ElementAt(0).Title;
                    // All four image fields come from one ProductPicture row, the first returned
                    // for this product, and later picture rows are not read.
                    model.strollrImage1 = newX.ElementAt(0).image1;
                    model.strollrImage2 = newX.ElementAt(0).image2;
                    model.strollerImage3 = newX.ElementAt(0).image3;
                    model.strollerImage4 = newX.ElementAt(0).image4;
                    // Rating, review count, store name, market name, city name and store id are
                    // reached through the stroller's Product link and then its Store, Market and
                    // City, so each of those rows must exist. productRating, totalReviews and
                    // storeId are unwrapped with .Value.
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                }
                return model;
            }
        }
        /// <summary>
        /// Same flow as getBabyStroller for the books table: a default model when no book row
        /// exists, otherwise the first book row and the first picture row.
        /// </summary>
        public BookTablModel getBook(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<BooksTbl> x1 = db.BooksTbls.Where(x => x.productId == productID).ToList();
                BookTablModel model = new BookTablModel();
                if(x1.Count != 0)
                {
                    model.ageLevel = x1.ElementAt(0).AgeLevel;
                    model.bodyArea = x1.ElementAt(0).BodyArea;
                    model.bookID = x1.ElementAt(0).Id;
                    model.bookMPN = x1.ElementAt(0).MPN;
                    model.bookSubject = x1.ElementAt(0).Subject;
                    model.bookTitle = x1.ElementAt(0).Title;
                    model.condition = x1.ElementAt(0).Condition;
                    model.countryOfPublication = x1.ElementAt(0).CountryOfPublication;
                    model.detail = x1.ElementAt(0).Detail;
                    model.language = x1.ElementAt(0).Language;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.publicationYear = x1.ElementAt(0).PublicationYear;
                    model.writerName = x1.ElementAt(0).WriterName;
                    // Picture fields are taken from newX, so a book with no ProductPicture row
                    // throws here even though the book row exists.
                    model.bookPic1 = newX.ElementAt(0).image1;
                    model.bookPic2 = newX.ElementAt(0).image2;
                    model.bookPic3 = newX.ElementAt(0).image3;
                    model.bookPic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                }
                return model;
            }
        }
        /// <summary>
        /// Camera model; a productID with no camera row returns a model with default values,
        /// because the copying only runs when a camera row is found.
        /// </summary>
        public cameraTableModel getCamera(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<CamerasTbl> x1 = db.CamerasTbls.Where(x => x.productId == productID).ToList();
                cameraTableModel model = new cameraTableModel();
                if(x1.Count != 0)
                {
                    model.brand = x1.ElementAt(0).Brand;
                    model.cameraID = x1.ElementAt(0).Id;
                    model.cameraMPN = x1.ElementAt(0).MPN;
                    model.cameraTIlte = x1.ElementAt(0).Title;
                    model.color = x1.ElementAt(0).Color;
                    model.condition = x1.ElementAt(0).Condition;
                    model.country = x1.ElementAt(0).Country;
                    model.detail = x1.ElementAt(0).Detail;
                    model.model = x1.ElementAt(0).Model;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.cameraPic1 = newX.ElementAt(0).image1;
                    model.cameraPic2 = newX.ElementAt(0).image2;
                    model.cameraPic3 = newX.ElementAt(0).image3;
                    model.cameraPic4 = newX.ElementAt(0).image4;
                    // From here down, every get* method copies the same six values through
                    // Product, Store, Market and City, so a change to how those are read has to be
                    // repeated in each method.
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                }
                return model;
            }
        }
        /// <summary>
        /// Clothing variant: copies size, style and gender along with the shared fields, and reads
        /// no MPN or country column.
        /// </summary>
        public clothesTableModel getClothes(int productID)
        {
            using(ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<ClothingTbl> x1 = db.ClothingTbls.Where(x => x.productId == productID).ToList();
                clothesTableModel model = new clothesTableModel();
                if(x1.Count != 0)
                {
                    model.brand = x1.ElementAt(0).Brand;
                    model.clothID = x1.ElementAt(0).Id;
                    model.clothTitle = x1.ElementAt(0).Title;
                    model.color = x1.ElementAt(0).Color;
                    model.condition = x1.ElementAt(0).Condition;
                    model.detail = x1.ElementAt(0).Detail;
                    model.gender = x1.ElementAt(0).Gender;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.size = x1.ElementAt(0).Size;
                    model.style = x1.ElementAt(0).Style;
                    // As in the other variants, image1 to image4 of the first ProductPicture row
                    // map in order to clothPic1 to clothPic4.
                    model.clothPic1 = newX.ElementAt(0).image1;
                    model.clothPic2 = newX.ElementAt(0).image2;
                    model.clothPic3 = newX.ElementAt(0).image3;
                    model.clothPic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                }
                return model;
            }
        }
        /// <summary>
        /// Food variant; ManufacturedDate and ExpiryDate are copied into manufacturedDate and
        /// expiredDate with no comparison between them.
        /// </summary>
        public foodTableModel getFood(int productID)
        {
            using(ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<FoodTbl> x1 = db.FoodTbls.Where(x => x.productId == productID).ToList();
                foodTableModel model = new foodTableModel();
                if(x1.Count != 0)
                {
                    model.brand = x1.ElementAt(0).Brand;
                    model.country = x1.ElementAt(0).Country;
                    model.detail = x1.ElementAt(0).Detail;
                    model.expiredDate = x1.ElementAt(0).ExpiryDate;
                    model.foodID = x1.ElementAt(0).Id;
                    model.foodMPN = x1.ElementAt(0).MPN;
                    model.foodSpecification = x1.ElementAt(0).FoodSpecifications;
                    model.manufacturedDate = x1.ElementAt(0).ManufacturedDate;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.title = x1.ElementAt(0).Title;
                    model.foodPic1 = newX.ElementAt(0).image1;
                    model.foodPic2 = newX.ElementAt(0).image2;
                    model.foodPic3 = newX.ElementAt(0).image3;
                    model.foodPic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                }
                return model;
            }
        }
        /// <summary>
        /// Furniture variant, same flow: defaults when there is no furniture row, otherwise the
        /// first furniture row, the first picture row and the Product, Store, Market, City chain.
        /// </summary>
        public furnitureTableModel getFurniture(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<FurnitureTbl> x1 = db.FurnitureTbls.Where(x => x.productId == productID).ToList();
                furnitureTableModel model = new furnitureTableModel();
                if(x1.Count != 0)
                {
                    model.brand = x1.ElementAt(0).Brand;
                    model.color = x1.ElementAt(0).Color;
                    model.condition = x1.ElementAt(0).Condition;
                    model.country = x1.ElementAt(0).Country;
                    model.detail = x1.ElementAt(0).Detail;
                    model.furnitureID = x1.ElementAt(0).Id;
                    model.furnitureMPN = x1.ElementAt(0).MPN;
                    model.material = x1.ElementAt(0).Material;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.style = x1.ElementAt(0).Style;
                    model.title = x1.ElementAt(0).Title;
                    model.furniturePic1 = newX.ElementAt(0).image1;
                    model.furniturePic2 = newX.ElementAt(0).image2;
                    model.furniturePic3 = newX.ElementAt(0).image3;
                    model.furniturePic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                }
                return model;
            }
        }
        /// <summary>
        /// Home decor variant; the row's Catagory column feeds the model's category field, and
        /// NameOfProduct and Type are copied directly.
        /// </summary>
        public homeDecorTableModel getHomeDecor(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<HomeDecorTbl> x1 = db.HomeDecorTbls.Where(x => x.productId == productID).ToList();
                homeDecorTableModel model = new homeDecorTableModel();
                if(x1.Count != 0)
                {
                    model.brand = x1.ElementAt(0).Brand;
                    model.category = x1.ElementAt(0).Catagory;
                    model.detail = x1.ElementAt(0).Detail;
                    model.homeDecorID = x1.ElementAt(0).Id;
                    model.nameOfProduct = x1.ElementAt(0).NameOfProduct;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.style = x1.ElementAt(0).Style;
                    model.title = x1.ElementAt(0).Title;
                    model.type = x1.ElementAt(0).Type;
                    model.homeDecorPic1 = newX.ElementAt(0).image1;
                    model.homeDecorPic2 = newX.ElementAt(0).image2;
                    model.homeDecorPic3 = newX.ElementAt(0).image3;
                    model.homeDecorPic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                }
                return model;
            }
        }
        /// <summary>
        /// Jewellery variant; it differs from the others in that its price column is nullable and
        /// unwrapped with .Value, so a jewellery row with no price throws instead of returning a
        /// model.
        /// </summary>
        public jwelleryTableModel getJwelery(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<JewelleryTbl> x1 = db.JewelleryTbls.Where(x => x.productId == productID).ToList();
                jwelleryTableModel model = new jwelleryTableModel();
                if(x1.Count != 0)
                {
                    model.bodyArea = x1.ElementAt(0).BodyArea;
                    model.brand = x1.ElementAt(0).Brand;
                    model.color = x1.ElementAt(0).Color;
                    model.condition = x1.ElementAt(0).Condition;
                    model.country = x1.ElementAt(0).Country;
                    model.jweleryID = x1.ElementAt(0).Id;
                    model.jweleryMPN = x1.ElementAt(0).MPN;
                    model.material = x1.ElementAt(0).Material;
                    model.metal = x1.ElementAt(0).Metal;
                    // price is lower case and nullable on JewelleryTbl, unlike the Price column
                    // the other tables expose.
                    model.price = x1.ElementAt(0).price.Value;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.title = x1.ElementAt(0).Title;
                    model.jweleryPic1 = newX.ElementAt(0).image1;
                    model.jweleryPic2 = newX.ElementAt(0).image2;
                    model.jweleryPic3 = newX.ElementAt(0).image3;
                    model.jweleryPic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                }
                return model;
            }
        }
        /// <summary>
        /// Kitchen variant; storeID is set first here, but the order of assignments does not change
        /// the result, since each one only reads the row and writes a separate field.
        /// </summary>
        public kitchenTableModel getKitchen(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<KitchenTbl> x1 = db.KitchenTbls.Where(x => x.productId == productID).ToList();
                kitchenTableModel model = new kitchenTableModel();
                if(x1.Count != 0)
                {
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                    model.brand = x1.ElementAt(0).Brand;
                    model.category = x1.ElementAt(0).Catagory;
                    // Deals, Features and TypeBrand are copied straight across into deal, feature
                    // and typeBrand.
                    model.deal = x1.ElementAt(0).Deals;
                    model.detail = x1.ElementAt(0).Detail;
                    model.feature = x1.ElementAt(0).Features;
                    model.kitchenID = x1.ElementAt(0).Id;
                    model.material = x1.ElementAt(0).Material;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.title = x1.ElementAt(0).Title;
                    model.type = x1.ElementAt(0).Type;
                    model.typeBrand = x1.ElementAt(0).TypeBrand;
                    model.kitchenPic1 = newX.ElementAt(0).image1;
                    model.kitchenPic2 = newX.ElementAt(0).image2;
                    model.kitchenPic3 = newX.ElementAt(0).image3;
                    model.kitchenPic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                }
                return model;
            }
        }
        /// <summary>
        /// Makeup variant, copying shade, formulation and features in addition to the shared
        /// fields.
        /// </summary>
        public makeupTableModel getMakeup(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<MakeupTbl> x1 = db.MakeupTbls.Where(x => x.productId == productID).ToList();
                makeupTableModel model = new makeupTableModel();
                if(x1.Count != 0)
                {
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                    model.brand = x1.ElementAt(0).Brand;
                    model.country = x1.ElementAt(0).Country;
                    model.detail = x1.ElementAt(0).Detail;
                    model.feature = x1.ElementAt(0).Features;
                    model.formulation = x1.ElementAt(0).Formulation;
                    model.makeupID = x1.ElementAt(0).Id;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.shade = x1.ElementAt(0).Shade;
                    model.title = x1.ElementAt(0).Title;
                    model.makeupPic1 = newX.ElementAt(0).image1;
                    model.makeupPic2 = newX.ElementAt(0).image2;
                    model.makeupPic3 = newX.ElementAt(0).image3;
                    model.makeupPic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                }
                return model;
            }
        }
        /// <summary>
        /// Mobile variant, with the most fields; Camera, Memory, Processor and Weight go through an
        /// explicit float cast before assignment, and the other columns are copied directly.
        /// </summary>
        public mobileTableModel getMobile(int productID)
        {
            using(ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<MobilesTbl> x1 = db.MobilesTbls.Where(x => x.productId == productID).ToList();
                mobileTableModel model = new mobileTableModel();
                if(x1.Count != 0)
                {
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                    model.battery = x1.ElementAt(0).Battery;
                    model.brand = x1.ElementAt(0).Brand;
                    model.browser = x1.ElementAt(0).Browser;
                    model.camera = (float)x1.ElementAt(0).Camera;
                    model.colors = x1.ElementAt(0).Colors;
                    model.connectivity = x1.ElementAt(0).Connectivity;
                    model.detail = x1.ElementAt(0).Detail;
                    model.dimensions = x1.ElementAt(0).Dimension;
                    model.displayColor = x1.ElementAt(0).DisplayColor;
                    model.displaySize = x1.ElementAt(0).DisplaySize;
                    model.entertainment = x1.ElementAt(0).Entertainment;
                    model.memory = (float)x1.ElementAt(0).Memory;
                    model.messaging = x1.ElementAt(0).Messaging;
                    model.mobileID = x1.ElementAt(0).Id;
                    model.operatingFrequency = x1.ElementAt(0).OperatingFrequency;
                    model.oS = x1.ElementAt(0).OS;
                    model.otherfeatures = x1.ElementAt(0).OtherFeatures;
                    model.price = x1.ElementAt(0).Price;
                    model.processor = (float)x1.ElementAt(0).Processor;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.ringTones = x1.ElementAt(0).RingTones;
                    model.title = x1.ElementAt(0).Title;
                    model.weight = (float)x1.ElementAt(0).Weight;
                    model.mobilePic1 = newX.ElementAt(0).image1;
                    model.mobilePic2 = newX.ElementAt(0).image2;
                    model.mobilePic3 = newX.ElementAt(0).image3;
                    model.mobilePic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                }
                return model;
            }
        }
        /// <summary>
        /// Motorcycle variant; KMSDrivenYet is cast to float into kMDrivenYet, while Year, Fuel and
        /// Country are copied directly.
        /// </summary>
        public motorCycleTableModel getMotorCycle(int productID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<MotorCyclesTbl> x1 = db.MotorCyclesTbls.Where(x => x.productId == productID).ToList();
                motorCycleTableModel model = new motorCycleTableModel();
                if(x1.Count != 0)
                {
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                    model.country = x1.ElementAt(0).Country;
                    model.detail = x1.ElementAt(0).Detail;
                    model.fuel = x1.ElementAt(0).Fuel;
                    model.kMDrivenYet = (float)x1.ElementAt(0).KMSDrivenYet;
                    model.motorCycleID = x1.ElementAt(0).Id;
                    model.price = x1.ElementAt(0).Price;
                    model.productID = x1.ElementAt(0).productId.Value;
                    model.title = x1.ElementAt(0).Title;
                    model.year = x1.ElementAt(0).Year;
                    model.motorCyclePic1 = newX.ElementAt(0).image1;
                    model.motorCyclePic2 = newX.ElementAt(0).image2;
                    model.motorCyclePic3 = newX.ElementAt(0).image3;
                    model.motorCyclePic4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                }
                return model;
            }
        }
        /// <summary>
        /// Reads otherProducts, which links to a product through prodID instead of productId, and
        /// fills photo1 to photo4 from the first picture row.
        /// </summary>
        public otherProductsModel getOtherProducts(int productID)
        {
            using(ShopBoxDataContext db = new ShopBoxDataContext())
            {
                List<ProductPicture> newX = db.ProductPictures.Where(x => x.productID == productID).ToList();
                List<otherProduct> x1 = db.otherProducts.Where(x => x.prodID == productID).ToList();
                otherProductsModel model = new otherProductsModel();
                // Same guard as the other variants: an id absent from otherProducts returns a
                // model with default values.
                if(x1.Count != 0)
                {
                    model.storeID = x1.ElementAt(0).Product.Store.merchantID.Value;
                    model.categorName = x1.ElementAt(0).categoryName;
                    model.description = x1.ElementAt(0).description;
                    // MPN and price are nullable on this table and unwrapped with .Value, so
                    // either one being null throws.
                    model.MPN = x1.ElementAt(0).MPN.Value;
                    model.price = x1.ElementAt(0).price.Value;
                    model.otherProductID = x1.ElementAt(0).otherProdID;
                    // prodID is nullable too, but the where clause matched only rows where it
                    // equals productID, so the value here is that same id.
                    model.productID = x1.ElementAt(0).prodID.Value;
                    model.title = x1.ElementAt(0).title;
                    model.storeID = x1.ElementAt(0).Product.storeId.Value;
                    model.photo1 = newX.ElementAt(0).image1;
                    model.photo2 = newX.ElementAt(0).image2;
                    model.photo3 = newX.ElementAt(0).image3;
                    model.photo4 = newX.ElementAt(0).image4;
                    model.rating = x1.ElementAt(0).Product.productRating.Value;
                    model.storeName = x1.ElementAt(0).Product.Store.storeName;
                    model.totalReviews = x1.ElementAt(0).Product.totalReviews.Value;
                    model.marketName = x1.ElementAt(0).Product.Store.Market.marketName;
                    model.cityName = x1.ElementAt(0).Product.Store.Market.City.cityName;
                }
                return model;
            }
        }
    }
}
