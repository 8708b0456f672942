/*
 * Plain data classes with public auto-properties and no behavior carry rows between the
 * repositories and their callers. CreationRepo fills StoreModel when it creates, reads or updates
 * a store, and fills StoreTagObj for user-created store tags. The profile classes bundle a
 * person's details with lists of that person's reviews and tags, and the merchant profile also
 * lists the stores the merchant created. Every list property is null until a caller assigns it.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace ShopBox.Models
{
    public class DbObjects
    {
    }
    public class CityModel
    {
        public int cityID { get; set; }
        public string cityName { get; set; }
        /// <summary>
        /// Markets in this city; null until assigned.
        /// </summary>
        public List<MarketsModel> mrktModel { get; set; }
    }

    //signupInfo
    public class SignupInfo
    {
        public int id { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string password { get; set; }
        public string newPassword { get; set; }
        public string email { get; set; }
        public string image { get; set; }
        public string userOrMerchant { get; set; }
    }

    //signinInfo
    public class SignInPurpose
    {
        public string email { get; set; }
        public string password { get; set; }
    }

    //Adding user review
    public class WriteReview
    {
        public int reviewID { get; set; }
        public int rating { get; set; }
        public string review { get; set; }

        public int userID { get; set; }
        public int storeID { get; set; } //when it is store review set this as 0
        public int prodID { get; set; }  //when it is product review set this as 0

        public int marketID { get; set; } //to update the market rating
    }

    //To send reviews of store
    public class ReadStoreReview
    {
        public int reviewID { get; set; }
        public int rating { get; set; }
        public string review { get; set; }
        /// <summary>
        /// Review timestamp as a DateTime; it defaults to DateTime.MinValue when never set.
        /// </summary>
        public DateTime date { get; set; }
        public string firstname { get; set; }
        public string lastName { get; set; }
        public string userImage { get; set; }
        public string storeName { get; set; }

        public int storeID { get; set; }
        public int userID { get; set; }
    }

    //To send reviews of product
    public class ReadProductReview
    {
        public int reviewID { get; set; }
        public int rating { get; set; }
        public string review { get; set; }
        public DateTime date { get; set; }
        public string firstname { get; set; }
        public string lastName { get; set; }
        public string userImage { get; set; }
        public string productName { get; set; }

        public int productID { get; set; }
        public int userID { get; set; }
    }


    //To show the tag review only
    public class ReviewTagObj
    {
        public string firstname { get; set; }
        public string lastName { get; set; }
        public string image { get; set; }
        public DateTime date { get; set; }
        public string tagName { get; set; }
        public int tagID { get; set; }
        public string review { get; set; }

        public int rating { get; set; }

        public int userID { get; set; }
        public int reviewID { get; set; }
    }

    public class StoreTagObj
    {
        /// <summary>
        /// The database assigns the key on create. tagInfo leaves this at 0 for an unknown tag, and
        /// updateTagInfo uses it to find the row to change.
        /// </summary>
        public  int tagID { get; set; }
        public string storeName { get; set; }
        /// <summary>
        /// CreationRepo stores this value in TagStore.MarketName and reads it back from there.
        /// </summary>
        public string storeAddress { get; set; }
        public string city { get; set; }
        /// <summary>
        /// Set when a tag is created; updateTagInfo does not change the stored owner.
        /// </summary>
        public int userID { get; set; }
    }

    public class UserProfile
    {
        public int userID { get; set; }

        public string firstname { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public string image { get; set; }

        public List<ReadStoreReview> reviewsStore { get; set; } //It will store all the reviews of stores
        public List<ReviewTagObj> reviewTag { get; set; } //it will store all the tag review
        /// <summary>
        /// Tags this user created, in the same shape CreationRepo uses for tags.
        /// </summary>
        public List<StoreTagObj> tagCreated { get; set; }
        public List<ReadProductReview>  reviewsProd { get; set; }//It will store all the reviews of products

    }

    public class MerchantProfile
    {
        public int merchantID { get; set; }
        public string firstname { get; set; }
        public string lastName { get; set; }
        public string email { get; set; }
        public string image { get; set; }

        public List<ReadStoreReview> reviewsStore { get; set; } //It will store all the reviews of stores
        public List<ReviewTagObj> reviewTag { get; set; } //it will store all the tag review
        public List<StoreTagObj> tagCreated { get; set; }
        public List<ReadProductReview> reviewsProd { get; set; }//It will store all the reviews of products
        public List<StoreCreated> storeCreated { get; set; }//It will store all the info of the store he had created

    }

    //Model for storeCreated for merchant profile
    public class StoreCreated
    {
        public int storeID { get; set; }
        public string storeName { get; set; }
        public string storeAddress { get; set; }
        public int marketID { get; set; }
        public int storeRating { get; set; }
        public string storePic { get; set; }
        public int totalReviews { get; set; }
        public int verified_unverified { get; set; }
        public string description { get; set; }
        public int merchantID { get; set; }
        public string visitingCardPic { get; set; }

        public string marketName { get; set; }
        /// <summary>
        /// The city is a name here, while StoreModel carries it as cityID.
        /// </summary>
        public string city { get; set; }
    }

    /// <summary>
    /// StoreModel carries a store together with the market name and city id that
    /// CreationRepo.createStore and updateStoreInfo use to pick or create its market.
    /// updateStoreInfo may overwrite marketID on the passed object when it moves the store to
    /// another market, and that value is then written to the store.
    /// </summary>
    public class StoreModel
    {
        public int storeID { get; set; }
        public string storeName { get; set; }
        public string storeAddress { get; set; }
        public int marketID { get; set; }
        /// <summary>
        /// Filled from a nullable column by getStroeInfoToUpdate; createStore always sets 0 for a
        /// new store.
        /// </summary>
        public int storeRating { get; set; }
        public string storePic { get; set; }
        public int totalReviews { get; set; }
        /// <summary>
        /// createStore sets 0 for every new store, and updateStoreInfo never changes it.
        /// </summary>
        public int verified_unverified { get; set; }
        public string description { get; set; }
        public int merchantID { get; set; }
        public string visitingCardPic { get; set; }
       public string marketName { get; set; }
        /// <summary>
        /// getStroeInfoToUpdate reads this through the store's Market association rather than from
        /// the store row.
        /// </summary>
        public int cityID { get; set; }


    }
 

    //market Model
    public class MarketsModel
    {
        public int marketID { get; set; }
        public string marketName { get; set; }
        public string cityName { get; set; }
        public string marketAddress { get; set; }
        public int marketRate { get; set; }
        public int totalReviews { get; set; }
        public string marketPic { get; set; }
    }

    //subcategories
    public class SubCategoryModel
    {
        public int subCatID { get; set; }
        public string subCatName { get; set; }

    }
    //category
    public class CategoryModel
    {
        public int catID { get; set; }
        public string catName { get; set; }
        /// <summary>
        /// Subcategories of this category; null until assigned.
        /// </summary>
        public List<SubCategoryModel> subCatList { get; set; }

    }

    //product-Model
    public class ProductModel
    {
        public int prodID { get; set; }
        public string prodName { get; set; }
        public string categoryName { get; set; }
        public string subCatName { get; set; }
        public string prodPic { get; set; }
        public int prodRating { get; set; }
        public int totalReviews { get; set; }
        public int storeID { get; set; }

    }

    //order in the shopping cart
    public class ShopModel
    {
        public int userID { get; set; }
        public int shopID { get; set; }
        public int productID { get; set; }
        public int orderID { get; set; }
        public DateTime orderDate { get; set; }
        public string name { get; set; }
        public string contact { get; set; }
        public string address { get; set; }
        public string status { get; set; }
        public string productName { get; set; }
        public int price { get; set; }
    }
}
