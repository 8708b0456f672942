/*
 * Saves new shop products to the database through a LINQ to SQL data context, attaches picture
 * paths to them, and deletes them again. Each add method writes three rows in order: a generic
 * Product row, then a detail row in one category table linked by the new productId, then an empty
 * ProductPicture row. It returns that productId to the caller. The productPics methods later fill
 * the image slots of that picture row, so a product's add method must have run before any of them.
 * deleteProduct finds which category table holds the product's details and removes that row
 * together with the product, its picture row and its reviews.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ShopBox.Models
{
    /// <summary>
    /// Implements IAddProduct with one add method per product kind, four picture setters and one
    /// delete. Every method creates and disposes its own ShopBoxDataContext, so no entity or change
    /// tracking carries over from one call to the next.
    /// </summary>
    public class AddProductRepo : IAddProduct
    {
        /// <summary>
        /// Adds a baby stroller and returns its new productId. The subcategory lookup runs first,
        /// so an unknown subCategoryID throws before any row is written. After that, the Product,
        /// BabyStrollerTbl and ProductPicture rows are each committed by their own SubmitChanges
        /// call. The later add methods in this class follow the same three-step pattern and differ
        /// only in the detail table and the fields they copy.
        /// </summary>
        public int addBabyStroller(BabyStrollertableModel bSM)
        {
            
            // The context lives only for this call, and the using block disposes it even when one
            // of the SubmitChanges calls throws.
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {

               
                // First throws InvalidOperationException when no subcategory has this id. The
                // subcategory's categoryId is then copied to the product, so the product's
                // category always agrees with its subcategory instead of trusting a category sent
                // by the caller.
                subCategory s_id= dc.subCategories.First(x => x.subCategoryId == bSM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = bSM.subCategoryID;
                p.categoryId = s_id.categoryId;
                // A new product starts with a rating of 0 and 0 reviews, whatever the model holds.
                p.productRating = 0;
                p.productTitle = bSM.strollerTitle;
                // The store id is copied as given. Nothing here checks that such a store exists.
                p.storeId = bSM.storeID;
                p.totalReviews = 0;

               dc.Products.InsertOnSubmit(p);
               // This commit saves the Product row on its own, before any detail row exists, so
               // that the detail and picture rows can point to its productId. If a later
               // SubmitChanges throws, this Product row stays saved without a detail row.
               dc.SubmitChanges();
                // Reads the product back by the id that the tracked entity now holds. The rest of
                // the method takes productId from this result.
                p = dc.Products.First(x => x.productId == p.productId);
                BabyStrollerTbl bST = new BabyStrollerTbl();
                bST.Brand = bSM.brand;
                bST.Color = bSM.color;
                bST.Condition = bSM.strollerCondition;
                bST.Country = bSM.country;
                bST.Detail = bSM.detail;
                bST.Gender = bSM.gender;
                bST.MPN = bSM.strollerMPN;
                bST.Price = bSM.price;
                // The shared productId is the only link between the generic Product row and this
                // detail row. deleteProduct uses this column to find which category the product
                // belongs to.
                bST.productId = p.productId;
                // The stroller title is stored twice: once as Product.productTitle, and again here
                // as the detail row's Title.
                bST.Title = bSM.strollerTitle;

                dc.BabyStrollerTbls.InsertOnSubmit(bST);
                // Second commit. If it fails, the Product row from the first commit already exists
                // but has no detail row.
                dc.SubmitChanges();
                // The picture row is created with only productID set. Its image slots are filled
                // later by productPics1 to productPics4, and those methods throw if this row is
                // missing.
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                // This id is the value a caller must pass to the productPics methods and to
                // deleteProduct.
                return p.productId;


            }

        }

        /// <summary>
        /// Adds a book through the same three commits as addBabyStroller and returns the new
        /// productId. It copies writer, subject, language, age level, publication year and similar
        /// fields into BooksTbl.
        /// </summary>
        public int addBook(BookTablModel bTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // An unknown subcategory id makes First throw here, before the Product row is
                // written.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == bTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = bTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = bTM.bookTitle;
                p.storeId = bTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                // Re-reads the saved product so that BooksTbl.productId takes the id assigned by
                // the first commit.
                p = dc.Products.First(x => x.productId == p.productId);
                BooksTbl bST = new BooksTbl();
                bST.AgeLevel = bTM.ageLevel;
                bST.BodyArea = bTM.bodyArea;
                bST.Condition = bTM.condition;
                bST.CountryOfPublication = bTM.countryOfPublication;
                bST.Detail = bTM.detail;
                bST.Language = bTM.language;
                bST.MPN = bTM.bookMPN;
                bST.Price = bTM.price;
                bST.productId = p.productId;
                bST.Subject = bTM.bookSubject;
                bST.Title = bTM.bookTitle;
                bST.WriterName = bTM.writerName;
                // The publication year is copied without any range check.
                bST.PublicationYear = bTM.publicationYear;

                dc.BooksTbls.InsertOnSubmit(bST);
                dc.SubmitChanges();
                // Every product kind gets exactly one picture row at creation time, whether or not
                // pictures are ever uploaded.
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                return p.productId;


            }
        }



        /// <summary>
        /// Adds a camera through the same three commits and returns its productId. The model's
        /// cameraTIlte value supplies both the product title and the CamerasTbl title.
        /// </summary>
        public int addCamera(cameraTableModel cTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // This subcategory lookup is the only validation step: it throws when the id is
                // unknown.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == cTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = cTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = cTM.cameraTIlte;
                p.storeId = cTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                // Reloading by id keeps the later productId assignments tied to the committed row.
                p = dc.Products.First(x => x.productId == p.productId);
                CamerasTbl bST = new CamerasTbl();
                bST.Brand = cTM.brand;
                bST.Color = cTM.color;
                bST.Condition = cTM.condition;
                bST.Country = cTM.country;
                bST.Detail = cTM.detail;
                bST.Model = cTM.model;
                bST.MPN = cTM.cameraMPN;
                bST.Price = cTM.price;
                bST.productId = p.productId;
                bST.Title = cTM.cameraTIlte;
              

                dc.CamerasTbls.InsertOnSubmit(bST);
                // Commits the camera detail row after the Product row has already been saved.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                return p.productId;


            }
        }



        /// <summary>
        /// Adds a clothing item through the same three commits. ClothingTbl is given no Country or
        /// MPN, and gets Size, Style and Gender instead.
        /// </summary>
        public int addCloth(clothesTableModel cTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // The category is derived from the subcategory, as in the other add methods.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == cTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = cTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = cTM.clothTitle;
                p.storeId = cTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                // Re-reads the product so the detail row's productId matches the committed row.
                p = dc.Products.First(x => x.productId == p.productId);
                ClothingTbl bST = new ClothingTbl();
                bST.Brand = cTM.brand;
                bST.Color = cTM.color;
                bST.Condition = cTM.condition;
                bST.Detail = cTM.detail;
                bST.Gender = cTM.gender;
                bST.Price = cTM.price;
                bST.productId = p.productId;
                bST.Size = cTM.size;
                bST.Style = cTM.style;
                bST.Title = cTM.clothTitle;

                dc.ClothingTbls.InsertOnSubmit(bST);
                // Commits the clothing row. The picture row follows in a third, separate commit.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                return p.productId;


            }
        }



        /// <summary>
        /// Adds a food item through the same three commits and returns its productId.
        /// </summary>
        public int addFood(foodTableModel fTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // Throws before any insert when the subcategory id does not exist.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == fTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = fTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = fTM.title;
                p.storeId = fTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                p = dc.Products.First(x => x.productId == p.productId);
                FoodTbl bST = new FoodTbl();
                bST.Brand = fTM.brand;
                bST.Country = fTM.country;
                bST.Detail = fTM.detail;
                // The model's expiredDate and manufacturedDate go into ExpiryDate and
                // ManufacturedDate exactly as received. No comparison is made between them.
                bST.ExpiryDate = fTM.expiredDate;
                bST.FoodSpecifications = fTM.foodSpecification;
                bST.ManufacturedDate = fTM.manufacturedDate;
                bST.MPN = fTM.foodMPN;
                bST.Price = fTM.price;
                bST.productId = p.productId;
                bST.Title = fTM.title;

                dc.FoodTbls.InsertOnSubmit(bST);
                // Commits the food row. A failure here leaves the Product row from the first
                // commit in place.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                return p.productId;

            }
        }





        /// <summary>
        /// Adds a furniture item through the same three commits. Material and Style are copied
        /// along with the common fields.
        /// </summary>
        public int addFurniture(furnitureTableModel fTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // Looks up the subcategory so the product's categoryId can be taken from it.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == fTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = fTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = fTM.title;
                p.storeId = fTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                // Reloads the saved product by its id before building FurnitureTbl.
                p = dc.Products.First(x => x.productId == p.productId);
                FurnitureTbl bST = new FurnitureTbl();
                bST.Brand = fTM.brand;
                bST.Color = fTM.color;
                bST.Condition = fTM.condition;
                bST.Country = fTM.country;
                bST.Detail = fTM.detail;
                bST.Material = fTM.material;
                bST.MPN = fTM.furnitureMPN;
                bST.Price = fTM.price;
                bST.productId = p.productId;
                bST.Style = fTM.style;
                bST.Title = fTM.title;

                dc.FurnitureTbls.InsertOnSubmit(bST);
                // Commits the furniture detail row. The picture row is committed after it.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                return p.productId;

            }
        }

       




        /// <summary>
        /// Adds a home decor item through the same three commits and returns its productId.
        /// </summary>
        public int addHomeDecor(homeDecorTableModel hDTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // The category for the Product row comes from this subcategory lookup, not from
                // the model's category field.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == hDTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = hDTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = hDTM.title;
                p.storeId = hDTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                p = dc.Products.First(x => x.productId == p.productId);
                HomeDecorTbl bST = new HomeDecorTbl();
                bST.Brand = hDTM.brand;
                // The model's category value is stored only in the detail column Catagory, as text
                // for this row. It has no effect on Product.categoryId.
                bST.Catagory = hDTM.category;
                bST.Detail = hDTM.detail;
                bST.NameOfProduct = hDTM.nameOfProduct;
                bST.Price = hDTM.price;
                bST.productId = p.productId;
                bST.Style = hDTM.style;
                bST.Title = hDTM.title;
                bST.Type = hDTM.type;
               

                dc.HomeDecorTbls.InsertOnSubmit(bST);
                // Commits the home decor row after the Product row already exists.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                return p.productId;



            }


        }



        /// <summary>
        /// Adds a jewellery item through the same three commits. JewelleryTbl spells its price
        /// column in lower case, and the code sets it that way.
        /// </summary>
        public int addJwelery(jwelleryTableModel jTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // Throws when the subcategory id is unknown, so no partial rows are created for
                // that case.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == jTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = jTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = jTM.title;
                p.storeId = jTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                p = dc.Products.First(x => x.productId == p.productId);
                JewelleryTbl bST = new JewelleryTbl();
                bST.BodyArea = jTM.bodyArea;
                bST.Brand = jTM.brand;
                bST.Color = jTM.color;
                bST.Condition = jTM.condition;
                bST.Country = jTM.country;
                bST.Material = jTM.material;
                bST.Metal = jTM.metal;
                bST.MPN = jTM.jweleryMPN;
                // The price is copied into the lower-case price property that this detail table
                // uses.
                bST.price = jTM.price;
                bST.productId = p.productId;
                bST.Title = jTM.title;

                dc.JewelleryTbls.InsertOnSubmit(bST);
                // Commits the jewellery row. The picture row follows in its own commit.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                return p.productId;



            }


        }





        /// <summary>
        /// Adds a kitchen item through the same three commits. It copies category, deals, features,
        /// material, type and typeBrand.
        /// </summary>
        public int addKitchen(kitchenTableModel kTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // Looks up the subcategory before inserting anything, as every add method does
                // except addOtherProducts.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == kTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = kTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = kTM.title;
                p.storeId = kTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                p = dc.Products.First(x => x.productId == p.productId);
                KitchenTbl bST = new KitchenTbl();
                bST.Brand = kTM.brand;
                bST.Catagory = kTM.category;
                // The model's deal field maps to the Deals column, and its feature field maps to
                // Features.
                bST.Deals = kTM.deal;
                bST.Detail = kTM.detail;
                bST.Features = kTM.feature;
                bST.Material = kTM.material;
                bST.Price = kTM.price;
                bST.productId = p.productId;
                bST.Title = kTM.title;
                bST.Type = kTM.type;

                bST.TypeBrand = kTM.typeBrand;

                dc.KitchenTbls.InsertOnSubmit(bST);
                // Commits the kitchen row. deleteProduct checks KitchenTbl last of all the detail
                // tables.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();
                return p.productId;




            }


        }





        /// <summary>
        /// Adds a makeup item through the same three commits. Shade, Formulation and Features are
        /// copied along with the common fields.
        /// </summary>
        public int addMakeup(makeupTableModel mTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // An unknown subcategory makes First throw before the Product insert.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == mTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = mTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = mTM.title;
                p.storeId = mTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                // Reloads the committed product by id before linking MakeupTbl to it.
                p = dc.Products.First(x => x.productId == p.productId);
                MakeupTbl bST = new MakeupTbl();
                bST.Brand = mTM.brand;
                bST.Country = mTM.country;
                bST.Detail = mTM.detail;
                bST.Features = mTM.feature;
                bST.Formulation = mTM.formulation;
                bST.Price = mTM.price;
                bST.productId = p.productId;
                bST.Shade = mTM.shade;
                bST.Title = mTM.title;

                dc.MakeupTbls.InsertOnSubmit(bST);
                // Commits the makeup row. If this throws, the Product row stays saved without a
                // detail row.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();

                  return p.productId;



            }


        }





        /// <summary>
        /// Adds a mobile phone through the same three commits. It copies the largest set of fields
        /// in the class, including display, memory, processor, connectivity, battery and weight.
        /// </summary>
        public int addMobile(mobileTableModel mTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // The subcategory lookup is the only point where this method can fail before
                // writing.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == mTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = mTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = mTM.title;
                p.storeId = mTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                p = dc.Products.First(x => x.productId == p.productId);
                MobilesTbl bST = new MobilesTbl();
                bST.Battery = mTM.battery;
                bST.Brand = mTM.brand;
                bST.Browser = mTM.browser;
                bST.Camera = mTM.camera;
                bST.Colors = mTM.colors;
                bST.Connectivity = mTM.connectivity;
                bST.Detail = mTM.detail;
                // The model's dimensions field maps to the singular Dimension column. Its
                // otherfeatures field maps to OtherFeatures.
                bST.Dimension = mTM.dimensions;
                bST.DisplayColor = mTM.displayColor;
                bST.DisplaySize = mTM.displaySize;
                bST.Entertainment = mTM.entertainment;
                bST.Memory = mTM.memory;
                bST.Messaging = mTM.messaging;
                bST.OperatingFrequency = mTM.operatingFrequency;
                bST.OS = mTM.oS;
                bST.OtherFeatures = mTM.otherfeatures;
                bST.Price = mTM.price;
                bST.Processor = mTM.processor;
                bST.productId = p.productId;
                bST.RingTones = mTM.ringTones;
                bST.Title = mTM.title;
                bST.Weight = mTM.weight;

                dc.MobilesTbls.InsertOnSubmit(bST);
                // Commits the mobile detail row after the Product row already exists.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();
                return p.productId;


            }


        }





        /// <summary>
        /// Adds a motorcycle through the same three commits. Fuel, year and distance driven are
        /// copied, and there is no brand field.
        /// </summary>
        public int addMotorCycle(motorCycleTableModel mTM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {


                // Throws if the subcategory id has no row, before any insert.
                subCategory s_id = dc.subCategories.First(x => x.subCategoryId == mTM.subCategoryID);
                Product p = new Product();
                p.subCategoryId = mTM.subCategoryID;
                p.categoryId = s_id.categoryId;
                p.productRating = 0;
                p.productTitle = mTM.title;
                p.storeId = mTM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                p = dc.Products.First(x => x.productId == p.productId);
                MotorCyclesTbl bST = new MotorCyclesTbl();
                bST.Country = mTM.country;
                bST.Detail = mTM.detail;
                bST.Fuel = mTM.fuel;
                // The model's kMDrivenYet value goes into the KMSDrivenYet column unchanged.
                bST.KMSDrivenYet = mTM.kMDrivenYet;
                bST.Price = mTM.price;
                bST.productId = p.productId;
                bST.Title = mTM.title;
                bST.Year = mTM.year;

                dc.MotorCyclesTbls.InsertOnSubmit(bST);
                // Commits the motorcycle row. The picture row is committed after it.
                dc.SubmitChanges();
                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();
                 
                  return p.productId;

            }
        }


        /// <summary>
        /// Adds a product that fits none of the specific categories. It skips the subcategory
        /// lookup, so it cannot throw for an unknown subcategory. Its detail row goes to
        /// otherProducts and is linked through a column named prodID rather than productId.
        /// </summary>
        public int addOtherProducts(otherProductsModel oPM)
        {
            using (ShopBoxDataContext dc = new ShopBoxDataContext())
            {
               
                Product p = new Product();
                // Subcategory 28 and category 11 are fixed here instead of being looked up, so
                // every product added this way shares them.
                p.subCategoryId = 28;
                p.categoryId = 11;
                p.productRating = 0;
                p.productTitle = oPM.title;
                p.storeId = oPM.storeID;
                p.totalReviews = 0;

                dc.Products.InsertOnSubmit(p);
                dc.SubmitChanges();
                // Reloads the saved product so that op.prodID takes the committed id.
                p = dc.Products.First(x => x.productId == p.productId);
                otherProduct op = new otherProduct();
                // The model's categorName value is stored as free text in categoryName. It is
                // separate from the fixed categoryId on the Product row.
                op.categoryName = oPM.categorName;
                op.description = oPM.description;
                op.MPN = oPM.MPN;
                op.price = oPM.price;
                // The otherProducts table links back to the product through prodID. deleteProduct
                // matches on this same column.
                op.prodID = p.productId;
                op.title = oPM.title;
                dc.otherProducts.InsertOnSubmit(op);

                // Commits the otherProduct row as the second of the three separate commits.
                dc.SubmitChanges();

                ProductPicture ppic = new ProductPicture();
                ppic.productID = p.productId;
                dc.ProductPictures.InsertOnSubmit(ppic);
                dc.SubmitChanges();
                return p.productId;


            }

        }
    
    
    /// <summary>
    /// Stores a path in image1 of the product's picture row, then copies the same path to
    /// Product.productPic. This is the only picture setter that also updates the Product row. The
    /// add method must have run first, because both lookups use First and throw
    /// InvalidOperationException when the row is absent.
    /// </summary>
    public void productPics1(int productID,string paths) {


        using (ShopBoxDataContext context = new ShopBoxDataContext())
        {


            // If several picture rows have this productID, only the first one returned is updated.
            ProductPicture bst = context.ProductPictures.First(x => x.productID == productID);
            bst.image1 = paths;
           
             // The picture update is committed before the product update. If the second commit
             // fails, image1 is saved but productPic is not.
             context.SubmitChanges();

             // bst.productID equals the productID argument, so this finds the product whose
             // picture row was just updated.
             Product product = context.Products.First(x => x.productId == bst.productID);
             product.productPic = paths;
             context.SubmitChanges();
         

        }
    
    }

    /// <summary>
    /// Sets only the image2 slot of the product's picture row. The Product row is not touched.
    /// Throws when no picture row exists for the id.
    /// </summary>
    public void productPics2(int productID,string paths)
    {
        using (ShopBoxDataContext context = new ShopBoxDataContext())
        {


            ProductPicture bst = context.ProductPictures.First(x => x.productID == productID);
            bst.image2 = paths;
            context.SubmitChanges();
          
        }
    }

    /// <summary>
    /// Sets only image3 of the first picture row for this product, and commits it at once.
    /// </summary>
    public void productPics3(int productID,string paths) {

        using (ShopBoxDataContext context = new ShopBoxDataContext())
        {


            ProductPicture bst = context.ProductPictures.First(x => x.productID == productID);
            bst.image3 = paths;
            context.SubmitChanges();
        }
    
    
    
    }

    /// <summary>
    /// Sets only image4. Like productPics2 and productPics3, it does not change Product.productPic.
    /// </summary>
    public void productPics4(int productID,string paths) {

        using (ShopBoxDataContext context = new ShopBoxDataContext())
        {


            ProductPicture bst = context.ProductPictures.First(x => x.productID == productID);
            bst.image4 = paths;
            context.SubmitChanges();
        }
    
    
    }

    /// <summary>
    /// Deletes a product and everything tied to it, returning true only when something was deleted.
    /// The detail tables are checked one at a time in this order: stroller, books, cameras,
    /// clothing, food, furniture, home decor, makeup, jewellery, mobiles, motorcycles, other
    /// products, kitchen. At the first table that holds a row for the id, the method deletes that
    /// detail row, the Product row, one picture row and all reviews, then stops checking.
    /// </summary>
    public bool deleteProduct(int productID) {


        using (ShopBoxDataContext context = new ShopBoxDataContext())
        {

            // Stays false when no Product row has this id, and also when the product exists but
            // none of the thirteen detail tables holds a row for it.
            bool result = false;

            // The product, picture and review rows are loaded before any branching, so every
            // branch below queues the same related rows for deletion.
            List<Product> p = context.Products.Where(x => x.productId == productID).ToList();
            List<ProductPicture> pci = context.ProductPictures.Where(x => x.productID == productID).ToList();
            // The review list can be empty. DeleteAllOnSubmit then queues nothing, and the delete
            // still goes ahead.
            List<ProductReview> pr = context.ProductReviews.Where(x=>x.productId==productID).ToList();
            // A missing product skips every detail-table query, and the method returns false
            // without deleting anything.
            if (p.Count != 0)
            {
                // Each table is queried only when all the tables before it held no row for this
                // id, so a product's category decides how many queries run.
                List<BabyStrollerTbl> bs = context.BabyStrollerTbls.Where(x => x.productId == productID).ToList();
                if (bs.Count != 0)
                {
                    // All four deletions are only queued here. The single SubmitChanges below
                    // sends them together, so the detail row, product, picture and reviews go in
                    // one batch.
                    context.BabyStrollerTbls.DeleteOnSubmit(bs.ElementAt(0));
                    context.Products.DeleteOnSubmit(p.ElementAt(0));
                    // ElementAt(0) throws ArgumentOutOfRangeException when the product has no
                    // picture row. Only the first picture row is queued for deletion.
                    context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                    context.ProductReviews.DeleteAllOnSubmit(pr);
                    context.SubmitChanges();

                    result = true;
                }
                else
                {
                    // Reached only when no stroller row matched. A book product is found here.
                    List<BooksTbl> ba = context.BooksTbls.Where(x => x.productId == productID).ToList();

                    if (ba.Count != 0)
                    {
                        // Only the first BooksTbl row with this id is deleted, along with the
                        // shared Product, picture and review rows.
                        context.BooksTbls.DeleteOnSubmit(ba.ElementAt(0));
                        context.Products.DeleteOnSubmit(p.ElementAt(0));
                        context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                        context.ProductReviews.DeleteAllOnSubmit(pr);
                        context.SubmitChanges();
                        result = true;
                    }
                    else
                    {
                        // Cameras are checked third, after strollers and books.
                        List<CamerasTbl> c = context.CamerasTbls.Where(x => x.productId == productID).ToList();
                        if (c.Count != 0)
                        {
                            context.CamerasTbls.DeleteOnSubmit(c.ElementAt(0));
                            context.Products.DeleteOnSubmit(p.ElementAt(0));
                            context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                            context.ProductReviews.DeleteAllOnSubmit(pr);
                            context.SubmitChanges();
                            result = true;
                        }
                        else
                        {
                            // Clothing is checked after cameras. If it matches, the same four-way
                            // delete runs.
                            List<ClothingTbl> ct = context.ClothingTbls.Where(x => x.productId == productID).ToList();
                            if (ct.Count != 0)
                            {
                                context.ClothingTbls.DeleteOnSubmit(ct.ElementAt(0));
                                context.Products.DeleteOnSubmit(p.ElementAt(0));
                                context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                context.ProductReviews.DeleteAllOnSubmit(pr);
                                context.SubmitChanges();
                                result = true;
                            }
                            else
                            {

                                // Food is checked after clothing.
                                List<FoodTbl> ft = context.FoodTbls.Where(x => x.productId == productID).ToList();
                                if (ft.Count != 0)
                                {
                                    context.FoodTbls.DeleteOnSubmit(ft.ElementAt(0));
                                    context.Products.DeleteOnSubmit(p.ElementAt(0));
                                    context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                    context.ProductReviews.DeleteAllOnSubmit(pr);
                                    context.SubmitChanges();
                                    result = true;
                                }
                                else
                                {

                                    // Furniture is checked after food.
                                    List<FurnitureTbl> furn = context.FurnitureTbls.Where(x => x.productId == productID).ToList();
                                    if (furn.Count != 0)
                                    {
                                        context.FurnitureTbls.DeleteOnSubmit(furn.ElementAt(0));
                                        context.Products.DeleteOnSubmit(p.ElementAt(0));
                                        context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                        context.ProductReviews.DeleteAllOnSubmit(pr);
                                        context.SubmitChanges();
                                        result = true;
                                    }
                                    else
                                    {
                                        // Home decor is checked after furniture.
                                        List<HomeDecorTbl> h = context.HomeDecorTbls.Where(x => x.productId == productID).ToList();
                                        if (h.Count != 0)
                                        {
                                            context.HomeDecorTbls.DeleteOnSubmit(h.ElementAt(0));
                                            context.Products.DeleteOnSubmit(p.ElementAt(0));
                                            context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                            context.ProductReviews.DeleteAllOnSubmit(pr);
                                            context.SubmitChanges();
                                            result = true;
                                        }
                                        else
                                        {

                                            // Makeup is checked before jewellery, even though
                                            // addMakeup comes after addJwelery in this class.
                                            List<MakeupTbl> mk = context.MakeupTbls.Where(x => x.productId == productID).ToList();
                                            if (mk.Count != 0)
                                            {
                                                context.MakeupTbls.DeleteOnSubmit(mk.ElementAt(0));
                                                context.Products.DeleteOnSubmit(p.ElementAt(0));
                                                context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                                context.ProductReviews.DeleteAllOnSubmit(pr);
                                                context.SubmitChanges();
                                                result = true;
                                            }
                                            else
                                            {
                                                // Jewellery is checked after makeup.
                                                List<JewelleryTbl> jt = context.JewelleryTbls.Where(x => x.productId == productID).ToList();
                                                if (jt.Count != 0)
                                                {
                                                    context.JewelleryTbls.DeleteOnSubmit(jt.ElementAt(0));
                                                    context.Products.DeleteOnSubmit(p.ElementAt(0));
                                                    context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                                    context.ProductReviews.DeleteAllOnSubmit(pr);
                                                    context.SubmitChanges();
                                                    result = true;
                                                }
                                                else
                                                {
                                                    // Mobiles are checked after jewellery.
                                                    List<MobilesTbl> mtb = context.MobilesTbls.Where(x => x.productId == productID).ToList();
                                                    if (mtb.Count != 0)
                                                    {
                                                        context.MobilesTbls.DeleteOnSubmit(mtb.ElementAt(0));
                                                        context.Products.DeleteOnSubmit(p.ElementAt(0));
                                                        context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                                        context.ProductReviews.DeleteAllOnSubmit(pr);
                                                        context.SubmitChanges();
                                                        result = true;
                                                    }
                                                    else
                                                    {
                                     
                                                        // Motorcycles are checked after mobiles and before
                                                        // the other-products table.
                                                        List<MotorCyclesTbl> mt = context.MotorCyclesTbls.Where(x => x.productId == productID).ToList();
                                     
                                                        if (mt.Count != 0)
                                                        {
                                                            context.MotorCyclesTbls.DeleteOnSubmit(mt.ElementAt(0));
                                                            context.Products.DeleteOnSubmit(p.ElementAt(0));
                                                            context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                                            context.ProductReviews.DeleteAllOnSubmit(pr);
                                                            context.SubmitChanges();
                                                            result = true;
                                                        }
                                                        else
                                                        {

                                                            // The other-products table is matched on prodID, the
                                                            // link column that addOtherProducts sets.
                                                            List<otherProduct> opt = context.otherProducts.Where(x => x.prodID == productID).ToList();
                                                            if (opt.Count != 0)
                                                            {
                                                                // The deletion here also removes the Product row,
                                                                // whose category and subcategory were fixed by
                                                                // addOtherProducts.
                                                                context.otherProducts.DeleteOnSubmit(opt.ElementAt(0));
                                                                context.Products.DeleteOnSubmit(p.ElementAt(0));
                                                                context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                                                context.ProductReviews.DeleteAllOnSubmit(pr);
                                                                context.SubmitChanges();
                                                                result = true;
                                                            }
                                                            else
                                                            {

                                                                // KitchenTbl is the last table checked. If it holds
                                                                // no row either, nothing is queued or submitted, and
                                                                // the existing Product row is left in place.
                                                                List<KitchenTbl> k = context.KitchenTbls.Where(x => x.productId == productID).ToList();
                                                                if (k.Count != 0)
                                                                {
                                                                    // A match here runs the same four-way delete as
                                                                    // every earlier branch.
                                                                    context.KitchenTbls.DeleteOnSubmit(k.ElementAt(0));
                                                                    context.Products.DeleteOnSubmit(p.ElementAt(0));
                                                                    context.ProductPictures.DeleteOnSubmit(pci.ElementAt(0));
                                                                    context.ProductReviews.DeleteAllOnSubmit(pr);
                                                                    context.SubmitChanges();
                                                                    result = true;
                                                                }
                                                            }

                                                        }
                                                    }
                                                }

                                            }

                                        }

                                    }

                                }
                            }
                        }

                    }
                }


                
            }

            // True means one detail row, the Product row, one picture row and all of the product's
            // reviews were committed as deleted.
            return result;

        }
    
    
    }

    }
}
