/*
 * Manages user accounts in the ShopBoxDataContext database. It creates users with a salted PBKDF2
 * password, signs them in and out by setting the status column, edits names, email, password and
 * picture, and builds profile objects. Every public method opens its own data context in a using
 * block and reads or writes before that context is disposed, so no state is kept between calls.
 * signupInfo, changeInfo and signin share hashPassword and checkPassword, so a stored password
 * only verifies if it was written in the same salt:hash format. The profile methods copy entity
 * data into plain result objects while the context is still open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;

namespace ShopBox.Models
{
    /// <summary>
    /// Implements ISignup with no fields. Each call is independent and depends only on the database
    /// rows it reads.
    /// </summary>
    public class SignupRepo : ISignup
    {
        // Passwords are stored as "salt:hash", the hash a salted PBKDF2 of the password, never as plain text.
        private static string hashPassword(string password, byte[] salt)
        {
            if (password == null)
            {
                return null;
            }
            if (salt == null)
            {
                salt = new byte[8];
                new RNGCryptoServiceProvider().GetBytes(salt);
            }
            using (var kdf = new Rfc2898DeriveBytes(password, salt, 10000))
            {
                // Example: 8 salt bytes encode to 12 Base64 characters and 20 derived bytes to 28,
                // so a stored value is 41 characters long. Base64 never produces ':', so the first
                // split part is always the whole salt.
                return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(kdf.GetBytes(20));
            }
        }

        /// <summary>
        /// Verifies by re-deriving the full "salt:hash" string with the salt taken from the stored
        /// value, then comparing the two strings. A null on either side or a value without ':'
        /// gives false. A salt part that is not valid Base64 makes Convert.FromBase64String throw
        /// instead.
        /// </summary>
        private static bool checkPassword(string stored, string password)
        {
            return stored != null && password != null && stored.Contains(":") && stored.Equals(hashPassword(password, Convert.FromBase64String(stored.Split(':')[0])));
        }


        public void signupInfo(SignupInfo sUI)
        {
            using (var sModel = new ShopBoxDataContext())
            {

                // New accounts start with status 0, the same value logout writes, and with the
                // default picture path until signupPic replaces it.
                User userObj = new User();
                userObj.FirstName = sUI.firstName;
                userObj.LastName = sUI.lastName;
                userObj.Email = sUI.email;
                userObj.Password = hashPassword(sUI.password, null);
                userObj.status = 0;
                userObj.userProfilePic = "/img/unknwonUser.jpg";
                userObj.merchantOrUser = sUI.userOrMerchant;

                sModel.Users.InsertOnSubmit(userObj);
                // The insert is only sent to the database here. Without SubmitChanges, disposing
                // the context would discard the new user.
                sModel.SubmitChanges();

            }
        }

        /// <summary>
        /// Returns false when no user has sUI.id. If sUI.password is set, it must match the stored
        /// hash and sUI.newPassword must also be set, otherwise nothing is saved and the result is
        /// false. If sUI.password is null, names and email are updated with no password check. In
        /// both saving paths a null firstName, lastName or email leaves that column unchanged.
        /// </summary>
        public bool changeInfo(SignupInfo sUI)
        {
            using (var sModel = new ShopBoxDataContext())
            {
                bool status = false;

                List<User> userObj = sModel.Users.Where(x => x.userId == sUI.id).ToList();
                if (userObj.Count != 0)
                {
                    if (sUI.password != null)
                    {
                        if (checkPassword(userObj.ElementAt(0).Password, sUI.password))
                        {
                            if (sUI.newPassword != null)
                            {
                                // Re-hashed with a new random salt, so the old salt is not kept.
                                userObj.ElementAt(0).Password = hashPassword(sUI.newPassword, null);
                                if (sUI.firstName != null)
                                {
                                    userObj.ElementAt(0).FirstName = sUI.firstName;
                                }
                                if (sUI.lastName != null)
                                {
                                    userObj.ElementAt(0).LastName = sUI.lastName;
                                }
                                if (sUI.email != null)
                                {
                                    userObj.ElementAt(0).Email = sUI.email;
                                }
                                // Name and email changes in this branch are saved only together
                                // with the new password.
                                sModel.SubmitChanges();
                                status = true;
                            }
                            else
                            {
                                status = false;
                            }
                        }
                        else
                        {
                            status = false;
                        }
                    }
                    else
                    {
                        // This branch is taken whenever no current password is sent. Any password
                        // fields in sUI are ignored here, so the password cannot change through
                        // this path.
                        if (sUI.firstName != null)
                        {
                            userObj.ElementAt(0).FirstName = sUI.firstName;
                        }
                        if (sUI.lastName != null)
                        {
                            userObj.ElementAt(0).LastName = sUI.lastName;
                        }
                        if (sUI.email != null)
                        {
                            userObj.ElementAt(0).Email = sUI.email;
                        }
                        sModel.SubmitChanges();
                        status = true;
                    }

                }


                return status;
            }
        }


        /// <summary>
        /// Returns 10 when the user exists and the path was saved, and -1 when no row has that id.
        /// The path is stored as given.
        /// </summary>
        public int signupPic(int userID, string path)
        {
            using (var sModel = new ShopBoxDataContext())
            {
                List<User> uObj = sModel.Users.Where(x => x.userId == userID).ToList();
                if (uObj.Count != 0)
                {
                    uObj.ElementAt(0).userProfilePic = path;
                    sModel.SubmitChanges();
                    return 10;
                }

                return -1;
            }



        }


        public void logout(int userID)
        {
            using (var sModel = new ShopBoxDataContext())
            {
                List<User> uObj = sModel.Users.Where(x => x.userId == userID).ToList();
                // ElementAt(0) throws ArgumentOutOfRangeException when no user has this id, so
                // nothing is saved in that case.
                User u = uObj.ElementAt(0);
                // Status 0 undoes the 1 written by signin.
                u.status = 0;
                sModel.SubmitChanges();


            }

        }


        public List<User> signin(SignInPurpose signinObj)
        {
            using (var sModel = new ShopBoxDataContext())
            {
                // The first Where runs in SQL and filters by email. ToList then loads those rows,
                // because checkPassword can only run in memory and not be translated to SQL. The
                // second Where keeps only rows whose stored hash matches.
                List<User> user = sModel.Users.Where(x => x.Email.Equals(signinObj.email)).ToList().Where(x => checkPassword(x.Password, signinObj.password)).ToList();
                if (user.Count != 0)
                {
                    // Only the first matching user is marked as signed in, but the returned list
                    // holds every match. An empty list means a wrong email or password and leaves
                    // the database unchanged.
                    user.ElementAt(0).status = 1;
                    sModel.SubmitChanges();
                }


                return user;
            }
        }







        /// <summary>
        /// First throws InvalidOperationException when no user has this id. The four lists are
        /// loaded with separate queries keyed on the user's id. The loops below read navigation
        /// properties such as r.Store and r.User, which must be read before the using block
        /// disposes sModel.
        /// </summary>
        public UserProfile profileUser(int id)
        {
            using (var sModel = new ShopBoxDataContext())
            {
                User user = sModel.Users.First(x => x.userId == id);
                List<TagReview> userReviews = sModel.TagReviews.Where(x => x.userId == user.userId).ToList();
                List<TagStore> userCreation = sModel.TagStores.Where(x => x.userId == user.userId).ToList();
                List<StoreReview> userStoreReviews = sModel.StoreReviews.Where(x => x.userId == user.userId).ToList();
                List<ProductReview> userProdReview = sModel.ProductReviews.Where(x => x.userId == user.userId).ToList();
                UserProfile uP = new UserProfile();
                uP.email = user.Email;
                uP.image = user.userProfilePic;
                uP.firstname = user.FirstName;
                uP.lastName = user.LastName;
                uP.userID = user.userId;

                List<ReadStoreReview> reviewsStore = new List<ReadStoreReview>();
                foreach (StoreReview r in userStoreReviews)
                {
                    ReadStoreReview readS = new ReadStoreReview();
                    readS.reviewID = r.storeRevId;
                    readS.firstname = uP.firstname;
                    readS.lastName = uP.lastName;
                    readS.userImage = uP.image;
                    readS.review = r.review;
                    // Each .Value on a nullable column throws InvalidOperationException if that
                    // column is null for some row, which aborts the whole profile.
                    readS.rating = r.rating.Value;
                    readS.storeID = r.storeId.Value;
                    readS.storeName = r.Store.storeName;
                    readS.date = r.date.Value;
                    readS.userID = r.userId.Value;
                    reviewsStore.Add(readS);

                }
                uP.reviewsStore = reviewsStore;

                List<ReviewTagObj> reviewTag = new List<ReviewTagObj>();
                foreach (TagReview r in userReviews)
                {
                    ReviewTagObj obj = new ReviewTagObj();
                    obj.reviewID = r.tagRevId;
                    obj.date = r.date.Value;
                    // Tag and product reviews take the picture through the review's User, while
                    // store reviews reuse uP.image. Both point at the same user's userProfilePic.
                    obj.image = r.User.userProfilePic;
                    obj.firstname = uP.firstname;
                    obj.lastName = uP.lastName;
                    obj.tagID = r.TagStore.Id;
                    obj.tagName = r.TagStore.StoreName;
                    obj.review = r.review;
                    obj.rating = r.rating.Value;
                    obj.userID = r.userId.Value;
                    reviewTag.Add(obj);
                }
                uP.reviewTag = reviewTag;

                List<StoreTagObj> tagCreated = new List<StoreTagObj>();
                foreach (TagStore t in userCreation)
                {
                    StoreTagObj obj = new StoreTagObj();
                    obj.userID = t.userId.Value;
                    obj.tagID = t.Id;
                    obj.storeName = t.StoreName;
                    // The tag's MarketName is copied into storeAddress. The tag's own columns are
                    // copied, with no join to a Market row.
                    obj.storeAddress = t.MarketName;
                    obj.city = t.CityName;
                    tagCreated.Add(obj);

                }
                uP.tagCreated = tagCreated;

                List<ReadProductReview> reviewsProd = new List<ReadProductReview>();
                foreach (ProductReview r in userProdReview)
                {
                    ReadProductReview readP = new ReadProductReview();
                    readP.reviewID = r.productRevId;
                    readP.date = r.date.Value;
                    readP.productID = r.productId.Value;
                    readP.productName = r.Product.productTitle;
                    readP.rating = r.rating.Value;
                    readP.review = r.review;
                    readP.userImage = r.User.userProfilePic;
                    readP.firstname = uP.firstname;
                    readP.lastName = uP.lastName;
                    readP.userID = r.userId.Value;
                    reviewsProd.Add(readP);
                }
                uP.reviewsProd = reviewsProd;

                return uP;
            }
        }


        /// <summary>
        /// Builds the same four lists as profileUser, with the id placed in merchantID. It then
        /// adds the stores whose merchantID equals this user's id. A missing user makes First
        /// throw.
        /// </summary>
        public MerchantProfile merchantProfile(int id)
        {
            using (var sModel = new ShopBoxDataContext())
            {
                User user = sModel.Users.First(x => x.userId == id);
                List<TagReview> userReviews = sModel.TagReviews.Where(x => x.userId == user.userId).ToList();
                List<TagStore> userCreation = sModel.TagStores.Where(x => x.userId == user.userId).ToList();
                List<StoreReview> userStoreReviews = sModel.StoreReviews.Where(x => x.userId == user.userId).ToList();
                List<ProductReview> userProdReview = sModel.ProductReviews.Where(x => x.userId == user.userId).ToList();
                MerchantProfile uP = new MerchantProfile();
                uP.email = user.Email;
                uP.image = user.userProfilePic;
                uP.firstname = user.FirstName;
                uP.lastName = user.LastName;
                uP.merchantID = user.userId;

                List<ReadStoreReview> reviewsStore = new List<ReadStoreReview>();
                foreach (StoreReview r in userStoreReviews)
                {
                    ReadStoreReview readS = new ReadStoreReview();
                    readS.reviewID = r.storeRevId;
                    readS.firstname = uP.firstname;
                    readS.lastName = uP.lastName;
                    readS.userImage = uP.image;
                    readS.review = r.review;
                    readS.rating = r.rating.Value;
                    readS.storeID = r.storeId.Value;
                    readS.storeName = r.Store.storeName;
                    readS.date = r.date.Value;
                    readS.userID = r.userId.Value;
                    reviewsStore.Add(readS);

                }
                uP.reviewsStore = reviewsStore;

                List<ReviewTagObj> reviewTag = new List<ReviewTagObj>();
                foreach (TagReview r in userReviews)
                {
                    ReviewTagObj obj = new ReviewTagObj();
                    obj.reviewID = r.tagRevId;
                    obj.date = r.date.Value;
                    obj.image = r.User.userProfilePic;
                    obj.firstname = uP.firstname;
                    obj.lastName = uP.lastName;
                    obj.tagID = r.TagStore.Id;
                    obj.tagName = r.TagStore.StoreName;
                    obj.review = r.review;
                    obj.rating = r.rating.Value;
                    obj.userID = r.userId.Value;
                    reviewTag.Add(obj);
                }
                uP.reviewTag = reviewTag;

                List<StoreTagObj> tagCreated = new List<StoreTagObj>();
                foreach (TagStore t in userCreation)
                {
                    StoreTagObj obj = new StoreTagObj();
                    obj.userID = t.userId.Value;
                    obj.tagID = t.Id;
                    obj.storeName = t.StoreName;
                    obj.storeAddress = t.MarketName;
                    obj.city = t.CityName;
                    tagCreated.Add(obj);

                }
                uP.tagCreated = tagCreated;

                List<ReadProductReview> reviewsProd = new List<ReadProductReview>();
                foreach (ProductReview r in userProdReview)
                {
                    ReadProductReview readP = new ReadProductReview();
                    readP.reviewID = r.productRevId;
                    readP.date = r.date.Value;
                    readP.productID = r.productId.Value;
                    readP.productName = r.Product.productTitle;
                    readP.rating = r.rating.Value;
                    readP.review = r.review;
                    readP.userImage = r.User.userProfilePic;
                    readP.firstname = uP.firstname;
                    readP.lastName = uP.lastName;
                    readP.userID = r.userId.Value;
                    reviewsProd.Add(readP);
                }
                uP.reviewsProd = reviewsProd;

                // Runs after uP.merchantID is set, because the filter reads it. A user with no
                // stores gets an empty storeCreated list.
                List<Store> storeObj = sModel.Stores.Where(x => x.merchantID == uP.merchantID).ToList();
                List<StoreCreated> storeCreated = new List<StoreCreated>();
                foreach (Store s in storeObj)
                {
                    StoreCreated sCreated = new StoreCreated();
                    sCreated.description = s.storeDescription;
                    sCreated.storeAddress = s.storeAddress;
                    sCreated.storeID = s.storeId;
                    sCreated.storeName = s.storeName;
                    sCreated.storePic = s.storePic;
                    // storeRating, totalReviews, verified_unverified, marketId and merchantID must
                    // all be non-null, or .Value throws for that store.
                    sCreated.storeRating = s.storeRating.Value;
                    sCreated.totalReviews = s.totalReviews.Value;
                    sCreated.verified_unverified = s.verified_unverified.Value;
                    sCreated.visitingCardPic = s.visitingCardPic;
                    sCreated.marketID = s.marketId.Value;
                    sCreated.merchantID = s.merchantID.Value;
                    // Reaching marketName goes through s.Market, and city goes through
                    // s.Market.City. A null name leaves marketName or city at the default value of
                    // StoreCreated.
                    if (s.Market.marketName != null)
                    {
                        sCreated.marketName = s.Market.marketName;
                    }
                    if (s.Market.City.cityName != null)
                    {
                        sCreated.city = s.Market.City.cityName;
                    }

                    storeCreated.Add(sCreated);

                }

                uP.storeCreated = storeCreated;

                return uP;
            }
        }



        /// <summary>
        /// ToList runs the query before the context is disposed. Returning the deferred query
        /// instead would make it run against a closed context. An unknown id returns an empty list.
        /// </summary>
        public List<User> getUser(int userID)
        {
            using (var sModel = new ShopBoxDataContext())
            {
                return sModel.Users.Where(x => x.userId == userID).ToList();
            }
        }


    }
}
