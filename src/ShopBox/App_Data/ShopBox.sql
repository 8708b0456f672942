-- ShopBox's tables and starting rows, in SQL that SQLite runs (start.sh makes App_Data/ShopBox.db from it).
-- Running it twice does no harm.
CREATE TABLE IF NOT EXISTS Cities (cityId INTEGER PRIMARY KEY, cityName VARCHAR(50));
CREATE TABLE IF NOT EXISTS Categories (categoryId INTEGER PRIMARY KEY, categoryName VARCHAR(50));
CREATE TABLE IF NOT EXISTS subCategories (subCategoryId INTEGER PRIMARY KEY, subCategoryName VARCHAR(50), categoryId INT);
CREATE TABLE IF NOT EXISTS Markets (marketId INTEGER PRIMARY KEY, marketName VARCHAR(50), marketAddress TEXT, marketPic TEXT,
  marketRating INT, totalReviews INT, cityId INT);
CREATE TABLE IF NOT EXISTS Stores (storeId INTEGER PRIMARY KEY, storeName VARCHAR(50), storeAddress TEXT, storeDescription TEXT,
  storePic TEXT, visitingCardPic TEXT, storeRating INT, totalReviews INT, verified_unverified INT, marketId INT, merchantID INT);
CREATE TABLE IF NOT EXISTS Users (userId INTEGER PRIMARY KEY, FirstName VARCHAR(50), LastName VARCHAR(50), Email VARCHAR(50), Password VARCHAR(50),
  userProfilePic TEXT, merchantOrUser VARCHAR(50), status INT);
CREATE TABLE IF NOT EXISTS TagStores (Id INTEGER PRIMARY KEY, StoreName VARCHAR(50), MarketName VARCHAR(50), CityName VARCHAR(50), userId INT);
CREATE TABLE IF NOT EXISTS TagReviews (tagRevId INTEGER PRIMARY KEY, review TEXT, rating INT, userId INT, date DATETIME, Id INT);
CREATE TABLE IF NOT EXISTS StoreReviews (storeRevId INTEGER PRIMARY KEY, review TEXT, rating INT, storeId INT, userId INT, date DATETIME);
CREATE TABLE IF NOT EXISTS Products (productId INTEGER PRIMARY KEY, productTitle VARCHAR(50), storeId INT, categoryId INT, productPic TEXT,
  subCategoryId INT, productRating INT, totalReviews INT);
CREATE TABLE IF NOT EXISTS ProductReviews (productRevId INTEGER PRIMARY KEY, review TEXT, rating INT, productId INT, storeId INT, userId INT,
  date DATETIME);
CREATE TABLE IF NOT EXISTS CustomerShopCarts (Id INTEGER PRIMARY KEY, Name VARCHAR(50), contact VARCHAR(50), Address TEXT, status VARCHAR(50),
  orderDate DATETIME, orderNo INT, productId INT, userId INT);
CREATE TABLE IF NOT EXISTS ProductPictures (Id INTEGER PRIMARY KEY, productID INT, image1 TEXT, image2 TEXT, image3 TEXT,
  image4 TEXT);
CREATE TABLE IF NOT EXISTS BabyStrollerTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Brand VARCHAR(50), Color VARCHAR(50), Condition VARCHAR(50),
  Country VARCHAR(50), Detail TEXT, Gender VARCHAR(50), MPN VARCHAR(50), Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS BooksTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), AgeLevel VARCHAR(50), BodyArea VARCHAR(50), Condition VARCHAR(50),
  CountryOfPublication VARCHAR(50), Detail TEXT, Language VARCHAR(50), MPN VARCHAR(50), Subject VARCHAR(50), WriterName VARCHAR(50),
  PublicationYear INT NOT NULL, Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS CamerasTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Brand VARCHAR(50), Color VARCHAR(50), Condition VARCHAR(50),
  Country VARCHAR(50), Detail TEXT, Model VARCHAR(50), MPN VARCHAR(50), Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS ClothingTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Brand VARCHAR(50), Color VARCHAR(50), Condition VARCHAR(50),
  Detail TEXT, Gender VARCHAR(50), Size VARCHAR(50), Style VARCHAR(50), Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS FoodTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Brand VARCHAR(50), Country VARCHAR(50), Detail TEXT,
  FoodSpecifications TEXT, MPN VARCHAR(50), ManufacturedDate DATETIME NOT NULL, ExpiryDate DATETIME NOT NULL, Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS FurnitureTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Brand VARCHAR(50), Color VARCHAR(50), Condition VARCHAR(50),
  Country VARCHAR(50), Detail TEXT, Material VARCHAR(50), MPN VARCHAR(50), Style VARCHAR(50), Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS HomeDecorTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Brand VARCHAR(50), Catagory VARCHAR(50), Detail TEXT,
  NameOfProduct VARCHAR(50), Style VARCHAR(50), Type VARCHAR(50), Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS JewelleryTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), BodyArea VARCHAR(50), Brand VARCHAR(50), Color VARCHAR(50),
  Condition VARCHAR(50), Country VARCHAR(50), Material VARCHAR(50), Metal VARCHAR(50), MPN VARCHAR(50), price INT, productId INT);
CREATE TABLE IF NOT EXISTS KitchenTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Brand VARCHAR(50), Catagory VARCHAR(50), Deals VARCHAR(50),
  Detail TEXT, Features TEXT, Material VARCHAR(50), Type VARCHAR(50), TypeBrand VARCHAR(50), Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS MakeupTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Brand VARCHAR(50), Country VARCHAR(50), Detail TEXT,
  Features TEXT, Formulation VARCHAR(50), Shade VARCHAR(50), Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS MobilesTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Battery VARCHAR(50), Brand VARCHAR(50), Browser VARCHAR(50),
  Colors VARCHAR(50), Connectivity VARCHAR(50), Detail TEXT, Dimension VARCHAR(50), DisplayColor VARCHAR(50), DisplaySize VARCHAR(50),
  Entertainment VARCHAR(50), Messaging VARCHAR(50), OperatingFrequency VARCHAR(50), OS VARCHAR(50), OtherFeatures TEXT, RingTones VARCHAR(50),
  Camera FLOAT, Memory FLOAT, Processor FLOAT, Weight FLOAT, Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS MotorCyclesTbls (Id INTEGER PRIMARY KEY, Title VARCHAR(50), Country VARCHAR(50), Detail TEXT, Fuel VARCHAR(50),
  KMSDrivenYet FLOAT, Year INT NOT NULL, Price INT NOT NULL, productId INT);
CREATE TABLE IF NOT EXISTS otherProducts (otherProdID INTEGER PRIMARY KEY, title VARCHAR(50), description TEXT, categoryName VARCHAR(50),
  MPN INT, price INT, prodID INT);

INSERT OR IGNORE INTO Cities (cityId, cityName) VALUES (1, 'Lahore'), (2, 'Karachi'), (3, 'Islamabad');

INSERT OR IGNORE INTO Categories (categoryId, categoryName) VALUES (1, 'Baby and Kids'), (2, 'Books'), (3, 'Mobiles'), (4, 'Cameras'),
  (5, 'Clothing'), (6, 'Food'), (7, 'Furniture'), (8, 'Home and Kitchen'), (9, 'Jewellery and Makeup'), (10, 'Vehicles'), (11, 'Others');

INSERT OR IGNORE INTO subCategories (subCategoryId, subCategoryName, categoryId) VALUES
  (1, 'Baby Strollers', 1), (2, 'Toys', 1), (3, 'Baby Clothing', 1),
  (4, 'Books', 2), (5, 'Stationery', 2),
  (6, 'Mobile Phones', 3), (7, 'Mobile Accessories', 3),
  (8, 'Cameras', 4), (9, 'Camera Accessories', 4),
  (10, 'Men''s Clothing', 5), (11, 'Women''s Clothing', 5), (12, 'Shoes', 5),
  (13, 'Food', 6), (14, 'Beverages', 6),
  (15, 'Furniture', 7), (16, 'Office Furniture', 7),
  (17, 'Home Decor', 8), (18, 'Kitchen', 8), (19, 'Lighting', 8),
  (20, 'Jewellery', 9), (21, 'Makeup', 9), (22, 'Watches', 9),
  (23, 'Motorcycles', 10), (24, 'Bicycles', 10), (25, 'Spare Parts', 10),
  (26, 'Sports', 11), (27, 'Gifts', 11), (28, 'Other Products', 11);
