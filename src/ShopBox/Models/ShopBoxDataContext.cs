/*
 * Maps the shop database for LINQ to SQL. ShopBoxDataContext builds its connection from
 * configuration and exposes one Table<T> per mapped class, and the attributed classes below say
 * which table, columns, keys and links each class reads and writes. Products sit at the centre:
 * categories, subcategories and stores hold EntitySet<Product> collections matched on Product's
 * own key members. Reviews, cart rows, pictures and the per-category detail tables each point to
 * one product through an EntityRef and a nullable key column. Queries go through the Table
 * properties, and changes are saved by SubmitChanges on the same context.
 */
namespace ShopBox.Models
{
    using System;
    using System.Configuration;
    using System.Data.Common;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    /// <summary>
    /// Tracks every entity read through it. These classes raise no change notifications, so LINQ to
    /// SQL keeps an original copy of each tracked entity and compares against it when SubmitChanges
    /// runs.
    /// </summary>
    public class ShopBoxDataContext : DataContext
    {
        /// <summary>
        /// Static, so every context shares one attribute mapping source; the model read from the
        /// attributes below is built on first use and reused rather than rebuilt for each new
        /// context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Each new context gets its own connection, still closed; DataContext opens it on demand
        /// for a query or SubmitChanges and closes it again afterwards.
        /// </summary>
        public ShopBoxDataContext() : base(CreateConnection(), mappingSource)
        {
        }

        // The connection string "ShopBoxConnectionString" names its provider: System.Data.SqlClient, or the stand-in of stubs/
        private static DbConnection CreateConnection()
        {
            // If the config has no entry by that name, setting is null and reading ProviderName on
            // the next line throws NullReferenceException before any connection exists.
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings["ShopBoxConnectionString"];
            // GetFactory throws ArgumentException when the provider name is not registered with
            // DbProviderFactories. The factory hands back a bare, unconfigured connection, so the
            // string must be set before DataContext tries to open it.
            DbConnection connection = DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
            connection.ConnectionString = setting.ConnectionString;
            return connection;
        }

        /// <summary>
        /// Each property forwards to GetTable, which gives this context's table for that entity
        /// type. LINQ queries over it become SQL against the table named in the class's Table
        /// attribute, for example dbo.Stores for Store.
        /// </summary>
        public Table<Product> Products { get { return this.GetTable<Product>(); } }
        public Table<Store> Stores { get { return this.GetTable<Store>(); } }
        public Table<Market> Markets { get { return this.GetTable<Market>(); } }
        public Table<City> Cities { get { return this.GetTable<City>(); } }
        public Table<Category> Categories { get { return this.GetTable<Category>(); } }
        public Table<subCategory> subCategories { get { return this.GetTable<subCategory>(); } }
        public Table<User> Users { get { return this.GetTable<User>(); } }
        public Table<TagStore> TagStores { get { return this.GetTable<TagStore>(); } }
        public Table<TagReview> TagReviews { get { return this.GetTable<TagReview>(); } }
        public Table<StoreReview> StoreReviews { get { return this.GetTable<StoreReview>(); } }
        public Table<ProductReview> ProductReviews { get { return this.GetTable<ProductReview>(); } }
        public Table<CustomerShopCart> CustomerShopCarts { get { return this.GetTable<CustomerShopCart>(); } }
        public Table<ProductPicture> ProductPictures { get { return this.GetTable<ProductPicture>(); } }
        public Table<BabyStrollerTbl> BabyStrollerTbls { get { return this.GetTable<BabyStrollerTbl>(); } }
        public Table<BooksTbl> BooksTbls { get { return this.GetTable<BooksTbl>(); } }
        public Table<CamerasTbl> CamerasTbls { get { return this.GetTable<CamerasTbl>(); } }
        public Table<ClothingTbl> ClothingTbls { get { return this.GetTable<ClothingTbl>(); } }
        public Table<FoodTbl> FoodTbls { get { return this.GetTable<FoodTbl>(); } }
        public Table<FurnitureTbl> FurnitureTbls { get { return this.GetTable<FurnitureTbl>(); } }
        public Table<HomeDecorTbl> HomeDecorTbls { get { return this.GetTable<HomeDecorTbl>(); } }
        public Table<JewelleryTbl> JewelleryTbls { get { return this.GetTable<JewelleryTbl>(); } }
        public Table<KitchenTbl> KitchenTbls { get { return this.GetTable<KitchenTbl>(); } }
        public Table<MakeupTbl> MakeupTbls { get { return this.GetTable<MakeupTbl>(); } }
        public Table<MobilesTbl> MobilesTbls { get { return this.GetTable<MobilesTbl>(); } }
        public Table<MotorCyclesTbl> MotorCyclesTbls { get { return this.GetTable<MotorCyclesTbl>(); } }
        public Table<otherProduct> otherProducts { get { return this.GetTable<otherProduct>(); } }
    }

    [Table(Name = "dbo.Categories")]
    public class Category
    {
        /// <summary>
        /// Created with the object, so Products is never null, even for a new Category not yet
        /// attached to any context.
        /// </summary>
        private EntitySet<Product> _Products = new EntitySet<Product>();

        /// <summary>
        /// IsDbGenerated leaves the column out of the INSERT and reads the generated key back into
        /// this property after SubmitChanges. A new Category therefore holds categoryId 0 until it
        /// is saved.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int categoryId { get; set; }
        [Column] public string categoryName { get; set; }

        /// <summary>
        /// With no ThisKey, the link uses this class's primary key, categoryId, matched against the
        /// member OtherKey names on Product. The set is loaded from the database on first access
        /// when deferred loading is on. The setter calls Assign, so the same EntitySet stays tied
        /// to this entity and only its contents are replaced.
        /// </summary>
        [Association(Storage = "_Products", OtherKey = "categoryId")]
        public EntitySet<Product> Products { get { return this._Products; } set { this._Products.Assign(value); } }
    }

    [Table(Name = "dbo.subCategories")]
    public class subCategory
    {
        private EntitySet<Product> _Products = new EntitySet<Product>();
        private EntityRef<Category> _Category;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int subCategoryId { get; set; }
        [Column] public string subCategoryName { get; set; }
        /// <summary>
        /// Nullable, so a subcategory may have no category. With NULL here, the Category property
        /// below stays null.
        /// </summary>
        [Column] public int? categoryId { get; set; }

        /// <summary>
        /// IsForeignKey marks this side as the one holding the key column. For a row read through a
        /// context, Category is loaded from the Categories row with the same categoryId on first
        /// read.
        /// </summary>
        [Association(Storage = "_Category", ThisKey = "categoryId", IsForeignKey = true)]
        public Category Category { get { return this._Category.Entity; } set { this._Category.Entity = value; } }

        /// <summary>
        /// Same pattern as Category.Products but matched on Product's subCategoryId. A product with
        /// both keys set appears in its category's set and in its subcategory's set.
        /// </summary>
        [Association(Storage = "_Products", OtherKey = "subCategoryId")]
        public EntitySet<Product> Products { get { return this._Products; } set { this._Products.Assign(value); } }
    }

    [Table(Name = "dbo.Cities")]
    public class City
    {
        /// <summary>
        /// Cities has no collection side; a market reaches its city only through its own cityId.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int cityId { get; set; }
        [Column] public string cityName { get; set; }
    }

    [Table(Name = "dbo.Markets")]
    public class Market
    {
        private EntityRef<City> _City;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int marketId { get; set; }
        [Column] public string marketName { get; set; }
        [Column] public string marketAddress { get; set; }
        [Column] public string marketPic { get; set; }
        /// <summary>
        /// Both are nullable stored values, so rows may hold NULL in either; this mapping does not
        /// compute them from any review table.
        /// </summary>
        [Column] public int? marketRating { get; set; }
        [Column] public int? totalReviews { get; set; }
        [Column] public int? cityId { get; set; }

        /// <summary>
        /// Loads the City whose cityId matches this row's; when cityId is NULL, City stays null.
        /// </summary>
        [Association(Storage = "_City", ThisKey = "cityId", IsForeignKey = true)]
        public City City { get { return this._City.Entity; } set { this._City.Entity = value; } }
    }

    [Table(Name = "dbo.Stores")]
    public class Store
    {
        private EntitySet<Product> _Products = new EntitySet<Product>();
        private EntityRef<Market> _Market;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int storeId { get; set; }
        [Column] public string storeName { get; set; }
        [Column] public string storeAddress { get; set; }
        [Column] public string storeDescription { get; set; }
        [Column] public string storePic { get; set; }
        [Column] public string visitingCardPic { get; set; }
        [Column] public int? storeRating { get; set; }
        [Column] public int? totalReviews { get; set; }
        [Column] public int? verified_unverified { get; set; }
        /// <summary>
        /// marketId drives the Market link below. merchantID is a plain column with no association
        /// mapped, so queries must join on it explicitly.
        /// </summary>
        [Column] public int? marketId { get; set; }
        [Column] public int? merchantID { get; set; }

        [Association(Storage = "_Market", ThisKey = "marketId", IsForeignKey = true)]
        public Market Market { get { return this._Market.Entity; } set { this._Market.Entity = value; } }

        /// <summary>
        /// Filled from Products rows whose storeId equals this storeId; assigning to Products
        /// replaces the set's contents through Assign.
        /// </summary>
        [Association(Storage = "_Products", OtherKey = "storeId")]
        public EntitySet<Product> Products { get { return this._Products; } set { this._Products.Assign(value); } }
    }

    [Table(Name = "dbo.Users")]
    public class User
    {
        /// <summary>
        /// User maps no collections. A user's reviews or cart rows are found by querying those
        /// tables on their userId column, not by navigating from here.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int userId { get; set; }
        [Column] public string FirstName { get; set; }
        [Column] public string LastName { get; set; }
        [Column] public string Email { get; set; }
        [Column] public string Password { get; set; }
        [Column] public string userProfilePic { get; set; }
        [Column] public string merchantOrUser { get; set; }
        [Column] public int? status { get; set; }
    }

    [Table(Name = "dbo.TagStores")]
    public class TagStore
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        /// <summary>
        /// Store, market and city are kept here as text, not as keys into Stores, Markets or
        /// Cities, so no association links a TagStore to those rows.
        /// </summary>
        [Column] public string StoreName { get; set; }
        [Column] public string MarketName { get; set; }
        [Column] public string CityName { get; set; }
        /// <summary>
        /// A plain column; no association to Users is mapped.
        /// </summary>
        [Column] public int? userId { get; set; }
    }

    [Table(Name = "dbo.TagReviews")]
    public class TagReview
    {
        private EntityRef<User> _User;
        private EntityRef<TagStore> _TagStore;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int tagRevId { get; set; }
        [Column] public string review { get; set; }
        [Column] public int? rating { get; set; }
        [Column] public int? userId { get; set; }
        [Column] public DateTime? date { get; set; }
        /// <summary>
        /// Id is not this row's key (that is tagRevId) but the key of the TagStore being reviewed,
        /// which is why the TagStore link below uses ThisKey "Id".
        /// </summary>
        [Column] public int? Id { get; set; }

        [Association(Storage = "_User", ThisKey = "userId", IsForeignKey = true)]
        public User User { get { return this._User.Entity; } set { this._User.Entity = value; } }

        /// <summary>
        /// Loaded by matching this row's Id to TagStore.Id; a NULL Id leaves TagStore null.
        /// </summary>
        [Association(Storage = "_TagStore", ThisKey = "Id", IsForeignKey = true)]
        public TagStore TagStore { get { return this._TagStore.Entity; } set { this._TagStore.Entity = value; } }
    }

    [Table(Name = "dbo.StoreReviews")]
    public class StoreReview
    {
        private EntityRef<Store> _Store;
        private EntityRef<User> _User;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int storeRevId { get; set; }
        [Column] public string review { get; set; }
        [Column] public int? rating { get; set; }
        /// <summary>
        /// Each review links one store and one user; either key may be NULL, which leaves the
        /// matching navigation property null.
        /// </summary>
        [Column] public int? storeId { get; set; }
        [Column] public int? userId { get; set; }
        [Column] public DateTime? date { get; set; }

        [Association(Storage = "_Store", ThisKey = "storeId", IsForeignKey = true)]
        public Store Store { get { return this._Store.Entity; } set { this._Store.Entity = value; } }

        [Association(Storage = "_User", ThisKey = "userId", IsForeignKey = true)]
        public User User { get { return this._User.Entity; } set { this._User.Entity = value; } }
    }

    [Table(Name = "dbo.ProductReviews")]
    public class ProductReview
    {
        private EntityRef<Product> _Product;
        private EntityRef<User> _User;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int productRevId { get; set; }
        [Column] public string review { get; set; }
        [Column] public int? rating { get; set; }
        [Column] public int? productId { get; set; }
        /// <summary>
        /// Stored beside productId, but no Store association is mapped for it, so a ProductReview
        /// has no navigation to its store.
        /// </summary>
        [Column] public int? storeId { get; set; }
        [Column] public int? userId { get; set; }
        [Column] public DateTime? date { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }

        [Association(Storage = "_User", ThisKey = "userId", IsForeignKey = true)]
        public User User { get { return this._User.Entity; } set { this._User.Entity = value; } }
    }

    [Table(Name = "dbo.CustomerShopCarts")]
    public class CustomerShopCart
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Name { get; set; }
        [Column] public string contact { get; set; }
        [Column] public string Address { get; set; }
        [Column] public string status { get; set; }
        /// <summary>
        /// Nullable, unlike the non-nullable dates in FoodTbl, so a missing order date reads back
        /// as null.
        /// </summary>
        [Column] public DateTime? orderDate { get; set; }
        /// <summary>
        /// Only productId is linked; orderNo, userId and the text status are plain columns with no
        /// association mapped.
        /// </summary>
        [Column] public int? orderNo { get; set; }
        [Column] public int? productId { get; set; }
        [Column] public int? userId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.ProductPictures")]
    public class ProductPicture
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        /// <summary>
        /// ThisKey names the member, not the column, so the association below must spell productID
        /// exactly as declared here, while the other tables use productId.
        /// </summary>
        [Column] public int? productID { get; set; }
        /// <summary>
        /// Four fixed image columns per row; any of them may be NULL.
        /// </summary>
        [Column] public string image1 { get; set; }
        [Column] public string image2 { get; set; }
        [Column] public string image3 { get; set; }
        [Column] public string image4 { get; set; }

        [Association(Storage = "_Product", ThisKey = "productID", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.BabyStrollerTbls")]
    public class BabyStrollerTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Color { get; set; }
        [Column] public string Condition { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Gender { get; set; }
        [Column] public string MPN { get; set; }
        /// <summary>
        /// Price is a non-nullable int, so LINQ to SQL throws when it reads a row whose Price is
        /// NULL, and a new entity saved without setting it writes 0. Most detail tables below
        /// follow the same rule.
        /// </summary>
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        /// <summary>
        /// Each detail table links to its product only from this side, through a nullable
        /// productId; a row with NULL there has Product null.
        /// </summary>
        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.BooksTbls")]
    public class BooksTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string AgeLevel { get; set; }
        [Column] public string BodyArea { get; set; }
        [Column] public string Condition { get; set; }
        [Column] public string CountryOfPublication { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Language { get; set; }
        [Column] public string MPN { get; set; }
        [Column] public string Subject { get; set; }
        [Column] public string WriterName { get; set; }
        /// <summary>
        /// PublicationYear is a non-nullable int like Price, so a NULL in either column fails when
        /// the row is read.
        /// </summary>
        [Column] public int PublicationYear { get; set; }
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.CamerasTbls")]
    public class CamerasTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Color { get; set; }
        [Column] public string Condition { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Model { get; set; }
        [Column] public string MPN { get; set; }
        /// <summary>
        /// Non-nullable, as in the stroller table; an unset Price is saved as 0.
        /// </summary>
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.ClothingTbls")]
    public class ClothingTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Color { get; set; }
        [Column] public string Condition { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Gender { get; set; }
        [Column] public string Size { get; set; }
        [Column] public string Style { get; set; }
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.FoodTbls")]
    public class FoodTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string FoodSpecifications { get; set; }
        [Column] public string MPN { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime, so a NULL in either column fails on read, and a
        /// new entity left unset writes DateTime.MinValue.
        /// </summary>
        [Column] public DateTime ManufacturedDate { get; set; }
        [Column] public DateTime ExpiryDate { get; set; }
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.FurnitureTbls")]
    public class FurnitureTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Color { get; set; }
        [Column] public string Condition { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Material { get; set; }
        [Column] public string MPN { get; set; }
        [Column] public string Style { get; set; }
        /// <summary>
        /// Same Price rule as the other detail tables: it must hold a value in every row.
        /// </summary>
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.HomeDecorTbls")]
    public class HomeDecorTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Catagory { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string NameOfProduct { get; set; }
        [Column] public string Style { get; set; }
        [Column] public string Type { get; set; }
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.JewelleryTbls")]
    public class JewelleryTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string BodyArea { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Color { get; set; }
        [Column] public string Condition { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Material { get; set; }
        [Column] public string Metal { get; set; }
        [Column] public string MPN { get; set; }
        /// <summary>
        /// Named price and nullable here, unlike the non-nullable Price of most detail tables, so a
        /// NULL reads back as null instead of failing.
        /// </summary>
        [Column] public int? price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.KitchenTbls")]
    public class KitchenTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Catagory { get; set; }
        [Column] public string Deals { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Features { get; set; }
        [Column] public string Material { get; set; }
        [Column] public string Type { get; set; }
        [Column] public string TypeBrand { get; set; }
        /// <summary>
        /// Non-nullable, so every kitchen row needs a price.
        /// </summary>
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.MakeupTbls")]
    public class MakeupTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Features { get; set; }
        [Column] public string Formulation { get; set; }
        [Column] public string Shade { get; set; }
        /// <summary>
        /// Non-nullable, as in the other detail tables.
        /// </summary>
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.MobilesTbls")]
    public class MobilesTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Battery { get; set; }
        [Column] public string Brand { get; set; }
        [Column] public string Browser { get; set; }
        [Column] public string Colors { get; set; }
        [Column] public string Connectivity { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Dimension { get; set; }
        [Column] public string DisplayColor { get; set; }
        [Column] public string DisplaySize { get; set; }
        [Column] public string Entertainment { get; set; }
        [Column] public string Messaging { get; set; }
        [Column] public string OperatingFrequency { get; set; }
        [Column] public string OS { get; set; }
        [Column] public string OtherFeatures { get; set; }
        [Column] public string RingTones { get; set; }
        /// <summary>
        /// The four numeric fields here are nullable doubles, so any of them may be NULL, while
        /// Price still may not.
        /// </summary>
        [Column] public double? Camera { get; set; }
        [Column] public double? Memory { get; set; }
        [Column] public double? Processor { get; set; }
        [Column] public double? Weight { get; set; }
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.MotorCyclesTbls")]
    public class MotorCyclesTbl
    {
        private EntityRef<Product> _Product;

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id { get; set; }
        [Column] public string Title { get; set; }
        [Column] public string Country { get; set; }
        [Column] public string Detail { get; set; }
        [Column] public string Fuel { get; set; }
        [Column] public double? KMSDrivenYet { get; set; }
        /// <summary>
        /// KMSDrivenYet is nullable, but Year and Price are non-nullable ints, so every row needs
        /// both.
        /// </summary>
        [Column] public int Year { get; set; }
        [Column] public int Price { get; set; }
        [Column] public int? productId { get; set; }

        [Association(Storage = "_Product", ThisKey = "productId", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }

    [Table(Name = "dbo.otherProducts")]
    public class otherProduct
    {
        private EntityRef<Product> _Product;

        /// <summary>
        /// Keys here are otherProdID and prodID rather than Id and productId, and the association
        /// below names prodID.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int otherProdID { get; set; }
        [Column] public string title { get; set; }
        [Column] public string description { get; set; }
        [Column] public string categoryName { get; set; }
        /// <summary>
        /// MPN is a nullable int here, while the other tables hold MPN as a string.
        /// </summary>
        [Column] public int? MPN { get; set; }
        [Column] public int? price { get; set; }
        [Column] public int? prodID { get; set; }

        /// <summary>
        /// Loaded by matching prodID to the product's key; a NULL prodID leaves Product null.
        /// </summary>
        [Association(Storage = "_Product", ThisKey = "prodID", IsForeignKey = true)]
        public Product Product { get { return this._Product.Entity; } set { this._Product.Entity = value; } }
    }
}
