/*
 * A LINQ to SQL entity for one row of dbo.Products, tracked by a DataContext through the
 * INotifyPropertyChanging and INotifyPropertyChanged events. Scalar properties guard against no-op
 * writes and raise a changing event before each store and a changed event after it. The EntitySet
 * collections link child rows whose key matches productId, and their attach and detach callbacks
 * point each added child's Product at this object and clear it on removal. The EntityRef parents
 * Category, subCategory and Store have setters that keep the matching foreign key field and the
 * parent's Products collection in step. Once a parent reference is loaded or assigned, its raw id
 * property refuses to change.
 */
namespace ShopBox.Models
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

	/// <summary>
	/// The mapping attributes tie each property to a column or association. Storage names the
	/// private field that LINQ to SQL reads and writes directly when it materializes rows, so
	/// loading from the database bypasses the setters below.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Products")]
	public class Product : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared args object with an empty property name serves every PropertyChanging
		/// event, so a handler learns only that this entity is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _productId;

		private string _productTitle;

		/// <summary>
		/// Holds the foreign key value for the Store reference; the Store setter writes this field
		/// directly whenever the reference changes.
		/// </summary>
		private System.Nullable<int> _storeId;

		/// <summary>
		/// Kept in step with _Category by the Category setter, the same way _storeId follows
		/// _Store.
		/// </summary>
		private System.Nullable<int> _categoryId;

		private string _productPic;

		/// <summary>
		/// Kept in step with _subCategory by the subCategory setter.
		/// </summary>
		private System.Nullable<int> _subCategoryId;

		private System.Nullable<int> _productRating;

		private System.Nullable<int> _totalReviews;
		
		/// <summary>
		/// Each EntitySet field below holds the child rows joined to this product by key; all of
		/// them are built once in the constructor and never replaced.
		/// </summary>
		private EntitySet<ProductReview> _ProductReviews;
		
		private EntitySet<BabyStrollerTbl> _BabyStrollerTbls;
		
		private EntitySet<CamerasTbl> _CamerasTbls;
		
		private EntitySet<ClothingTbl> _ClothingTbls;
		
		private EntitySet<FoodTbl> _FoodTbls;
		
		private EntitySet<FurnitureTbl> _FurnitureTbls;
		
		private EntitySet<HomeDecorTbl> _HomeDecorTbls;
		
		private EntitySet<KitchenTbl> _KitchenTbls;
		
		private EntitySet<MakeupTbl> _MakeupTbls;
		
		private EntitySet<MobilesTbl> _MobilesTbls;
		
		private EntitySet<MotorCyclesTbl> _MotorCyclesTbls;
		
		private EntitySet<BooksTbl> _BooksTbls;
		
		private EntitySet<CustomerShopCart> _CustomerShopCarts;
		
		private EntitySet<JewelleryTbl> _JewelleryTbls;
		
		private EntitySet<otherProduct> _otherProducts;
		
		private EntitySet<ProductPicture> _ProductPictures;
		
		/// <summary>
		/// The EntityRef fields hold the parent rows this product points to through its nullable
		/// foreign keys.
		/// </summary>
		private EntityRef<Category> _Category;
		
		private EntityRef<subCategory> _subCategory;
		
		private EntityRef<Store> _Store;

        public Product()
        {
			// Each EntitySet is given an attach and a detach callback: adding an item runs attach,
			// which sets the item's Product to this, and removing one runs detach, which clears
			// it. This keeps both sides of the link in step however the collection is edited.
			this._ProductReviews = new EntitySet<ProductReview>(new Action<ProductReview>(this.attach_ProductReviews), new Action<ProductReview>(this.detach_ProductReviews));
			this._BabyStrollerTbls = new EntitySet<BabyStrollerTbl>(new Action<BabyStrollerTbl>(this.attach_BabyStrollerTbls), new Action<BabyStrollerTbl>(this.detach_BabyStrollerTbls));
			this._CamerasTbls = new EntitySet<CamerasTbl>(new Action<CamerasTbl>(this.attach_CamerasTbls), new Action<CamerasTbl>(this.detach_CamerasTbls));
			this._ClothingTbls = new EntitySet<ClothingTbl>(new Action<ClothingTbl>(this.attach_ClothingTbls), new Action<ClothingTbl>(this.detach_ClothingTbls));
			this._FoodTbls = new EntitySet<FoodTbl>(new Action<FoodTbl>(this.attach_FoodTbls), new Action<FoodTbl>(this.detach_FoodTbls));
			this._FurnitureTbls = new EntitySet<FurnitureTbl>(new Action<FurnitureTbl>(this.attach_FurnitureTbls), new Action<FurnitureTbl>(this.detach_FurnitureTbls));
			this._HomeDecorTbls = new EntitySet<HomeDecorTbl>(new Action<HomeDecorTbl>(this.attach_HomeDecorTbls), new Action<HomeDecorTbl>(this.detach_HomeDecorTbls));
			this._KitchenTbls = new EntitySet<KitchenTbl>(new Action<KitchenTbl>(this.attach_KitchenTbls), new Action<KitchenTbl>(this.detach_KitchenTbls));
			this._MakeupTbls = new EntitySet<MakeupTbl>(new Action<MakeupTbl>(this.attach_MakeupTbls), new Action<MakeupTbl>(this.detach_MakeupTbls));
			this._MobilesTbls = new EntitySet<MobilesTbl>(new Action<MobilesTbl>(this.attach_MobilesTbls), new Action<MobilesTbl>(this.detach_MobilesTbls));
			this._MotorCyclesTbls = new EntitySet<MotorCyclesTbl>(new Action<MotorCyclesTbl>(this.attach_MotorCyclesTbls), new Action<MotorCyclesTbl>(this.detach_MotorCyclesTbls));
			this._BooksTbls = new EntitySet<BooksTbl>(new Action<BooksTbl>(this.attach_BooksTbls), new Action<BooksTbl>(this.detach_BooksTbls));
			this._CustomerShopCarts = new EntitySet<CustomerShopCart>(new Action<CustomerShopCart>(this.attach_CustomerShopCarts), new Action<CustomerShopCart>(this.detach_CustomerShopCarts));
			this._JewelleryTbls = new EntitySet<JewelleryTbl>(new Action<JewelleryTbl>(this.attach_JewelleryTbls), new Action<JewelleryTbl>(this.detach_JewelleryTbls));
			this._otherProducts = new EntitySet<otherProduct>(new Action<otherProduct>(this.attach_otherProducts), new Action<otherProduct>(this.detach_otherProducts));
			this._ProductPictures = new EntitySet<ProductPicture>(new Action<ProductPicture>(this.attach_ProductPictures), new Action<ProductPicture>(this.detach_ProductPictures));
			// A default EntityRef has no loaded or assigned value, which is what lets categoryId,
			// subCategoryId and storeId be set freely until a parent object is attached.
			this._Category = default(EntityRef<Category>);
			this._subCategory = default(EntityRef<subCategory>);
			this._Store = default(EntityRef<Store>);
		}
		
		/// <summary>
		/// The primary key is an identity column the database generates; AutoSync.OnInsert copies
		/// the new value back into _productId after the insert, so a new Product reads 0 until
		/// then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int productId
		{
			get
			{
				return this._productId;
			}
			set
			{
				// Writing an equal value does nothing, so no events fire and the tracker sees no
				// change.
				if ((this._productId != value))
				{
					// The changing event is raised before the field is overwritten so a tracker
					// can capture the original state; the changed event follows with the property
					// name.
					this.SendPropertyChanging();
					this._productId = value;
					this.SendPropertyChanged("productId");
				}
			}
		}
		
		/// <summary>
		/// No length check is made against the VarChar(50) column here; the setter accepts any
		/// string, including null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productTitle", DbType="VarChar(50)")]
		public string productTitle
		{
			get
			{
				return this._productTitle;
			}
			set
			{
				if ((this._productTitle != value))
				{
					this.SendPropertyChanging();
					this._productTitle = value;
					this.SendPropertyChanged("productTitle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storeId", DbType="Int")]
		public System.Nullable<int> storeId
		{
			get
			{
				return this._storeId;
			}
			set
			{
				if ((this._storeId != value))
				{
					// After the Store reference has been loaded or assigned, the raw id can no
					// longer be changed directly. Example: after Store is set to a store whose
					// storeId is 3, setting storeId to 3 is a silent no-op because of the equality
					// test, but setting it to 4 throws; change the Store property instead.
					if (this._Store.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._storeId = value;
					this.SendPropertyChanged("storeId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_categoryId", DbType="Int")]
		public System.Nullable<int> categoryId
		{
			get
			{
				return this._categoryId;
			}
			set
			{
				if ((this._categoryId != value))
				{
					// Same rule as storeId: once Category holds a value, change the Category
					// property, not the id.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._categoryId = value;
					this.SendPropertyChanged("categoryId");
				}
			}
		}
		
		/// <summary>
		/// Stored as VarChar(MAX), so there is no column length limit to respect.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productPic", DbType="VarChar(MAX)")]
		public string productPic
		{
			get
			{
				return this._productPic;
			}
			set
			{
				if ((this._productPic != value))
				{
					this.SendPropertyChanging();
					this._productPic = value;
					this.SendPropertyChanged("productPic");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_subCategoryId", DbType="Int")]
		public System.Nullable<int> subCategoryId
		{
			get
			{
				return this._subCategoryId;
			}
			set
			{
				if ((this._subCategoryId != value))
				{
					// Same rule as storeId, guarded by the subCategory reference.
					if (this._subCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._subCategoryId = value;
					this.SendPropertyChanged("subCategoryId");
				}
			}
		}
		
		/// <summary>
		/// productRating and totalReviews are plain nullable columns; nothing in this class
		/// recomputes them from ProductReviews.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productRating", DbType="Int")]
		public System.Nullable<int> productRating
		{
			get
			{
				return this._productRating;
			}
			set
			{
				if ((this._productRating != value))
				{
					this.SendPropertyChanging();
					this._productRating = value;
					this.SendPropertyChanged("productRating");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalReviews", DbType="Int")]
		public System.Nullable<int> totalReviews
		{
			get
			{
				return this._totalReviews;
			}
			set
			{
				if ((this._totalReviews != value))
				{
					this.SendPropertyChanging();
					this._totalReviews = value;
					this.SendPropertyChanged("totalReviews");
				}
			}
		}
		
		/// <summary>
		/// Links every ProductReview whose productId equals this product's productId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_ProductReview", Storage="_ProductReviews", ThisKey="productId", OtherKey="productId")]
		public EntitySet<ProductReview> ProductReviews
		{
			get
			{
				return this._ProductReviews;
			}
			set
			{
				// Assign replaces the contents of the existing EntitySet rather than the field
				// itself, so the attach and detach callbacks wired in the constructor stay in
				// effect for the new items.
				this._ProductReviews.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_BabyStrollerTbl", Storage="_BabyStrollerTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<BabyStrollerTbl> BabyStrollerTbls
		{
			get
			{
				return this._BabyStrollerTbls;
			}
			set
			{
				this._BabyStrollerTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_CamerasTbl", Storage="_CamerasTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<CamerasTbl> CamerasTbls
		{
			get
			{
				return this._CamerasTbls;
			}
			set
			{
				this._CamerasTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_ClothingTbl", Storage="_ClothingTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<ClothingTbl> ClothingTbls
		{
			get
			{
				return this._ClothingTbls;
			}
			set
			{
				this._ClothingTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_FoodTbl", Storage="_FoodTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<FoodTbl> FoodTbls
		{
			get
			{
				return this._FoodTbls;
			}
			set
			{
				this._FoodTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_FurnitureTbl", Storage="_FurnitureTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<FurnitureTbl> FurnitureTbls
		{
			get
			{
				return this._FurnitureTbls;
			}
			set
			{
				this._FurnitureTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_HomeDecorTbl", Storage="_HomeDecorTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<HomeDecorTbl> HomeDecorTbls
		{
			get
			{
				return this._HomeDecorTbls;
			}
			set
			{
				this._HomeDecorTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_KitchenTbl", Storage="_KitchenTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<KitchenTbl> KitchenTbls
		{
			get
			{
				return this._KitchenTbls;
			}
			set
			{
				this._KitchenTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_MakeupTbl", Storage="_MakeupTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<MakeupTbl> MakeupTbls
		{
			get
			{
				return this._MakeupTbls;
			}
			set
			{
				this._MakeupTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_MobilesTbl", Storage="_MobilesTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<MobilesTbl> MobilesTbls
		{
			get
			{
				return this._MobilesTbls;
			}
			set
			{
				this._MobilesTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_MotorCyclesTbl", Storage="_MotorCyclesTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<MotorCyclesTbl> MotorCyclesTbls
		{
			get
			{
				return this._MotorCyclesTbls;
			}
			set
			{
				this._MotorCyclesTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_BooksTbl", Storage="_BooksTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<BooksTbl> BooksTbls
		{
			get
			{
				return this._BooksTbls;
			}
			set
			{
				this._BooksTbls.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_CustomerShopCart", Storage="_CustomerShopCarts", ThisKey="productId", OtherKey="productId")]
		public EntitySet<CustomerShopCart> CustomerShopCarts
		{
			get
			{
				return this._CustomerShopCarts;
			}
			set
			{
				this._CustomerShopCarts.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_JewelleryTbl", Storage="_JewelleryTbls", ThisKey="productId", OtherKey="productId")]
		public EntitySet<JewelleryTbl> JewelleryTbls
		{
			get
			{
				return this._JewelleryTbls;
			}
			set
			{
				this._JewelleryTbls.Assign(value);
			}
		}
		
		/// <summary>
		/// Unlike the other child sets, otherProduct rows join on their prodID column rather than
		/// productId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_otherProduct", Storage="_otherProducts", ThisKey="productId", OtherKey="prodID")]
		public EntitySet<otherProduct> otherProducts
		{
			get
			{
				return this._otherProducts;
			}
			set
			{
				this._otherProducts.Assign(value);
			}
		}
		
		/// <summary>
		/// ProductPicture rows join on their productID column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_ProductPicture", Storage="_ProductPictures", ThisKey="productId", OtherKey="productID")]
		public EntitySet<ProductPicture> ProductPictures
		{
			get
			{
				return this._ProductPictures;
			}
			set
			{
				this._ProductPictures.Assign(value);
			}
		}
		
		/// <summary>
		/// IsForeignKey marks Product as the side holding the key: categoryId here points to
		/// categoryId on Category.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Category_Product", Storage="_Category", ThisKey="categoryId", OtherKey="categoryId", IsForeignKey=true)]
		public Category Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				Category previousValue = this._Category.Entity;
				// The body runs when the new value differs, or when the reference has never been
				// loaded or assigned. In that second case, assigning null still marks the
				// reference as assigned and resets categoryId to null.
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove is called on the old parent's
						// Products. Any callback that then sets this Category to null finds
						// previous and new values both null and an assigned reference, so it
						// returns without repeating the work.
						this._Category.Entity = null;
						previousValue.Products.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						// The key is copied into the field, not through categoryId, since that
						// property would now throw. Example: a Category whose categoryId is 7
						// leaves _categoryId at 7.
						value.Products.Add(this);
						this._categoryId = value.categoryId;
					}
					else
					{
						// Detaching from any category also clears the foreign key, so the row is
						// saved with a null categoryId.
						this._categoryId = default(Nullable<int>);
					}
					// Only "Category" is reported as changed, even though _categoryId was
					// rewritten too.
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="subCategory_Product", Storage="_subCategory", ThisKey="subCategoryId", OtherKey="subCategoryId", IsForeignKey=true)]
		public subCategory subCategory
		{
			get
			{
				return this._subCategory.Entity;
			}
			set
			{
				// Same sequence as Category: unlink from the old parent, link to the new one, then
				// copy or clear subCategoryId.
				subCategory previousValue = this._subCategory.Entity;
				if (((previousValue != value) 
							|| (this._subCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._subCategory.Entity = null;
						previousValue.Products.Remove(this);
					}
					this._subCategory.Entity = value;
					if ((value != null))
					{
						value.Products.Add(this);
						this._subCategoryId = value.subCategoryId;
					}
					else
					{
						this._subCategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("subCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Store_Product", Storage="_Store", ThisKey="storeId", OtherKey="storeId", IsForeignKey=true)]
		public Store Store
		{
			get
			{
				return this._Store.Entity;
			}
			set
			{
				// Same sequence as Category, keeping _storeId and the store's Products collection
				// in step.
				Store previousValue = this._Store.Entity;
				if (((previousValue != value) 
							|| (this._Store.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Store.Entity = null;
						previousValue.Products.Remove(this);
					}
					this._Store.Entity = value;
					if ((value != null))
					{
						value.Products.Add(this);
						// Example: assigning a Store whose storeId is 12 sets _storeId to 12
						// without going through the guarded storeId setter.
						this._storeId = value.storeId;
					}
					else
					{
						this._storeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Store");
				}
			}
		}
        
        /// <summary>
        /// A DataContext subscribes to this event to learn that the entity is about to change.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Virtual so a derived class can change how notifications are raised; every setter and
        /// callback in this class routes through these two methods.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // The shared empty-name args are passed here, so no property name reaches the
                // handler.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // A new args object is built for each call, carrying the name passed in by the
                // setter.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Called by the ProductReviews EntitySet when an item is added. It first reports this
        /// product as changing, then sets the review's back-reference to this product.
        /// </summary>
        private void attach_ProductReviews(ProductReview entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        /// <summary>
        /// Called when a review is removed from the set; the back-reference is cleared to null.
        /// </summary>
        private void detach_ProductReviews(ProductReview entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        /// <summary>
        /// The remaining attach and detach pairs follow the same two steps for their own child
        /// sets.
        /// </summary>
        private void attach_BabyStrollerTbls(BabyStrollerTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_BabyStrollerTbls(BabyStrollerTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_CamerasTbls(CamerasTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_CamerasTbls(CamerasTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_ClothingTbls(ClothingTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_ClothingTbls(ClothingTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_FoodTbls(FoodTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_FoodTbls(FoodTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_FurnitureTbls(FurnitureTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_FurnitureTbls(FurnitureTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_HomeDecorTbls(HomeDecorTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_HomeDecorTbls(HomeDecorTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_KitchenTbls(KitchenTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_KitchenTbls(KitchenTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_MakeupTbls(MakeupTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_MakeupTbls(MakeupTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_MobilesTbls(MobilesTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_MobilesTbls(MobilesTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_MotorCyclesTbls(MotorCyclesTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_MotorCyclesTbls(MotorCyclesTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_BooksTbls(BooksTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_BooksTbls(BooksTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        /// <summary>
        /// Adding a cart row to CustomerShopCarts links that row to this product through its
        /// Product property.
        /// </summary>
        private void attach_CustomerShopCarts(CustomerShopCart entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        /// <summary>
        /// Removing a cart row from the set leaves that row's Product set to null.
        /// </summary>
        private void detach_CustomerShopCarts(CustomerShopCart entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        private void attach_JewelleryTbls(JewelleryTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_JewelleryTbls(JewelleryTbl entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        /// <summary>
        /// For otherProduct the link runs through prodID, but the callback still assigns the
        /// Product reference and leaves the key to that side.
        /// </summary>
        private void attach_otherProducts(otherProduct entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        private void detach_otherProducts(otherProduct entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
        
        /// <summary>
        /// Picture rows are linked here, and ProductPictures joins them on productID.
        /// </summary>
        private void attach_ProductPictures(ProductPicture entity)
        {
            this.SendPropertyChanging();
            entity.Product = this;
        }
        
        /// <summary>
        /// Removing a picture from ProductPictures clears its Product reference to null.
        /// </summary>
        private void detach_ProductPictures(ProductPicture entity)
        {
            this.SendPropertyChanging();
            entity.Product = null;
        }
    }
}
