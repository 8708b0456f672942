/*
 * Writes, reads, edits and deletes store, product and tag reviews through a LINQ to SQL data
 * context. It also keeps the review counts and integer average ratings stored on products, stores
 * and markets in line with those reviews. Each method opens and disposes its own
 * ShopBoxDataContext, so calls share no state. Product reviews roll up three levels: reviews into
 * the product rating, product ratings into the store rating, and store ratings into the market
 * rating. Store reviews roll up from store to market, while tag reviews touch no aggregates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Linq;

namespace ShopBox.Models
{
    /// <summary>
    /// Has no fields, so an instance keeps nothing from one call to the next.
    /// </summary>
    public class WriteReviewRepo : IWriteReview
    {
        /// <summary>
        /// Returns a status string instead of throwing when the store or market is missing, so
        /// callers must compare the text to tell the outcomes apart.
        /// </summary>
        public string writeStoreReview(WriteReview wSR)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                // Matching on both store id and market id keeps a review from being filed under a
                // store that sits in a different market.
                List<Store> Store = db.Stores.Where(x => x.storeId == wSR.storeID && x.marketId == wSR.marketID).ToList();
                if (Store.Count != 0)
                {
                    List<Market> Market = db.Markets.Where(x => x.marketId == Store.ElementAt(0).marketId).ToList();
                    if (Market.Count != 0)
                    {
                        StoreReview sR = new StoreReview();
                        sR.date = DateTime.Now;
                        sR.rating = wSR.rating;
                        sR.review = wSR.review;
                        sR.userId = wSR.userID;
                        sR.storeId = wSR.storeID;
                        db.StoreReviews.InsertOnSubmit(sR);
                        // The review is committed before the requery below so that the new rating
                        // is part of the average; without this submit the new row would not be
                        // counted.
                        db.SubmitChanges();

                        // The increment is held in memory and saved by the next SubmitChanges
                        // together with the new storeRating.
                        Store.ElementAt(0).totalReviews = Store.ElementAt(0).totalReviews + 1;
                        List<StoreReview> lSR = db.StoreReviews.Where(x => x.storeId == wSR.storeID).ToList();
                        int sum = 0;
                        for (int i = 0; i < lSR.Count; i++)
                        {
                            // Every review of the store must have a rating, since .Value on a null
                            // nullable int throws InvalidOperationException.
                            sum = sum + lSR.ElementAt(i).rating.Value;
                        }

                        // The list holds at least the review just inserted, so the count is at
                        // least 1; ratings 5, 4 and 4 give 13 / 3 = 4, with the fraction dropped.
                        int avg = sum / lSR.Count;
                        Store.ElementAt(0).storeRating = avg;
                        db.SubmitChanges();



                        // The market count is also raised by product reviews in
                        // writeProductReview, so it combines both kinds of review.
                        Market.ElementAt(0).totalReviews = Market.ElementAt(0).totalReviews + 1;

                        // The market rating is the plain mean of its stores' ratings, so each
                        // store weighs the same whatever its review count; stores rated 5 and 2
                        // give 7 / 2 = 3.
                        List<Store> LStore = db.Stores.Where(x => x.marketId == Store.ElementAt(0).marketId).ToList();

                        sum = 0;
                        for (int i = 0; i < LStore.Count; i++)
                        {
                            sum = sum + LStore.ElementAt(i).storeRating.Value;
                        }

                        avg = sum / LStore.Count;
                        Market.ElementAt(0).marketRating = avg;
                        db.SubmitChanges();

                        return "Successfully Written";
                    }
                    else
                    {
                        return "no market so no review";
                    }
                }
                else
                {
                    return "no store so no review";
                }
            }
        }

        /// <summary>
        /// Needs the product in the given store, the store and its market to all exist, then
        /// inserts the review and raises totalReviews by one on the product, the store and the
        /// market.
        /// </summary>
        public string writeProductReview(WriteReview wR)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                // The product is matched on both productId and storeId, so the same product id
                // under another store does not count.
                List<Product> lP = db.Products.Where(x => x.productId == wR.prodID && x.storeId == wR.storeID).ToList();
                if (lP.Count != 0)
                {
                    List<Store> lS = db.Stores.Where(x => x.storeId == wR.storeID).ToList();

                    if (lS.Count != 0)
                    {
                        List<Market> lM = db.Markets.Where(x => x.marketId == lS.ElementAt(0).marketId).ToList();
                        if (lM.Count != 0)
                        {
                            ProductReview pR = new ProductReview();
                            pR.userId = wR.userID;
                            pR.review = wR.review;
                            pR.storeId = wR.storeID;
                            pR.rating = wR.rating;
                            pR.productId = wR.prodID;
                            pR.date = DateTime.Now;
                            db.ProductReviews.InsertOnSubmit(pR);
                            // Committed first so that the requery below sees the new rating.
                            db.SubmitChanges();

                            lP.ElementAt(0).totalReviews = lP.ElementAt(0).totalReviews + 1;

                            List<ProductReview> lPR = db.ProductReviews.Where(x => x.productId == wR.prodID && x.storeId == wR.storeID).ToList();
                            int sum = 0;
                            for (int i = 0; i < lPR.Count; i++)
                            {
                                sum = sum + lPR.ElementAt(i).rating.Value;
                            }

                            // At least one review, the new one, is in the list, so the divisor is
                            // never zero here.
                            int avg = sum / lPR.Count;

                            lP.ElementAt(0).productRating = avg;
                            db.SubmitChanges();

                            // The store count now grows with product reviews as well as with the
                            // store reviews added by writeStoreReview.
                            lS.ElementAt(0).totalReviews = lS.ElementAt(0).totalReviews + 1;


                            // Here storeRating is rebuilt from product ratings, while
                            // writeStoreReview rebuilds it from store reviews; whichever method
                            // ran last sets the stored value.
                            List<Product> lP1 = db.Products.Where(x => x.storeId == wR.storeID).ToList();
                            sum = 0;
                            for (int i = 0; i < lP1.Count; i++)
                            {
                                // Every product in the store must carry a productRating, because a
                                // null one makes .Value throw.
                                sum = sum + lP1.ElementAt(i).productRating.Value;
                            }

                            // Products rated 4, 3 and 5 give 12 / 3 = 4.
                            avg = sum / lP1.Count;

                            lS.ElementAt(0).storeRating = avg;
                            db.SubmitChanges();

                            lM.ElementAt(0).totalReviews = lM.ElementAt(0).totalReviews + 1;

                            // The store's new rating was submitted above, and the data context
                            // hands back the same tracked entity, so the fresh value is part of
                            // this market average.
                            List<Store> lS1 = db.Stores.Where(x => x.marketId == lS.ElementAt(0).marketId).ToList();

                            sum = 0;
                            for (int i = 0; i < lS1.Count; i++)
                            {
                                sum = sum + lS1.ElementAt(i).storeRating.Value;
                            }

                            avg = sum / lS1.Count;

                            lM.ElementAt(0).marketRating = avg;
                            db.SubmitChanges();
                            return "successfully written :) ";
                        }
                        else
                        {
                            return "No market so no review";
                        }
                    }
                    else
                    {
                        return "No store so no review";
                    }
                }
                else
                {
                    return "No product so no review";

                }
            }

        }

        /// <summary>
        /// Stores a tag review with no existence check and no aggregate update; the input's storeID
        /// is written into the Id column.
        /// </summary>
        public void writeStoreTagReview(WriteReview wTR)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                TagReview tR = new TagReview();
                tR.date = DateTime.Now;
                tR.rating = wTR.rating;
                tR.review = wTR.review;
                tR.userId = wTR.userID;
                tR.Id = wTR.storeID;
                db.TagReviews.InsertOnSubmit(tR);
                db.SubmitChanges();

            }
        }


        // Edit Store review 
        public ReadStoreReview getStroeReview(int storeReviewID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                // When no review matches the id, this object is returned with default fields
                // rather than null.
                ReadStoreReview sR = new ReadStoreReview();
                List<StoreReview> lsR = db.StoreReviews.Where(x => x.storeRevId == storeReviewID).ToList();
                if (lsR.Count != 0)
                {
                    sR.review = lsR.ElementAt(0).review;
                    sR.rating = lsR.ElementAt(0).rating.Value;
                    sR.storeID = lsR.ElementAt(0).storeId.Value;
                    // The Store navigation property is loaded on access and needs the context
                    // still open, so it must be read inside the using block.
                    sR.storeName = lsR.ElementAt(0).Store.storeName;
                    sR.reviewID = lsR.ElementAt(0).storeRevId;

                }
                return sR;
            }
        }

        /// <summary>
        /// totalReviews is left alone because the number of reviews does not change; only the store
        /// rating and the market rating are recomputed.
        /// </summary>
        public bool updateStoreReview(WriteReview wR) // update 
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                bool result = false;
                List<StoreReview> lsR = db.StoreReviews.Where(x => x.storeRevId == wR.reviewID).ToList();
                if (lsR.Count != 0)
                {
                    lsR.ElementAt(0).review = wR.review;
                    lsR.ElementAt(0).rating = wR.rating;
                    // The edited rating is saved before the Average query so that the query reads
                    // the new value.
                    db.SubmitChanges();
                    Store s = lsR.ElementAt(0).Store;
                    // Average returns a double and the cast truncates toward zero, so 4.67 becomes
                    // 4, the same result as the integer division used elsewhere; the edited review
                    // keeps the list non-empty.
                    s.storeRating = (int)db.StoreReviews.Where(x => x.storeId == s.storeId).ToList().Average(x => x.rating.Value);
                    // The market average reads the store rating assigned one line up from the
                    // tracked entity.
                    s.Market.marketRating = (int)db.Stores.Where(x => x.marketId == s.marketId).ToList().Average(x => x.storeRating.Value);
                    db.SubmitChanges();

                    result = true;
                }

                return result;
            }
        }

        /// <summary>
        /// Updates the aggregates before deleting the row, leaving the review out of its own
        /// recount by its id, and returns false when no review matches.
        /// </summary>
        public bool deleteStoreReview(int storeReviewID) // delete 
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                bool result = false;
                List<StoreReview> lSR = db.StoreReviews.Where(x => x.storeRevId == storeReviewID).ToList();
                if (lSR.Count != 0)
                {
                    int sum = 0, avg = 0;
                    List<Store> lStore = db.Stores.Where(x => x.storeId == lSR.ElementAt(0).storeId && x.marketId == lSR.ElementAt(0).Store.marketId).ToList();

                    if (lStore.Count != 0)
                    {
                        lStore.ElementAt(0).totalReviews = lStore.ElementAt(0).totalReviews - 1;
                        // The review still exists at this point, so the filter on storeRevId is
                        // what keeps its rating out of the new average.
                        List<StoreReview> lstore = db.StoreReviews.Where(x => x.storeId == lSR.ElementAt(0).storeId && x.storeRevId != storeReviewID).ToList();
                        sum = 0;
                        for (int i = 0; i < lstore.Count; i++)
                        {
                            sum = sum + lstore.ElementAt(i).rating.Value;
                        }

                        // When the last review is removed, the store rating is set to 0 instead of
                        // dividing by zero.
                        avg = lstore.Count == 0 ? 0 : sum / lstore.Count;
                        lStore.ElementAt(0).storeRating = avg;
                        db.SubmitChanges();
                    }


                    // The market is found through the store located above, so this step depends on
                    // that lookup having returned a row.
                    List<Market> lM = db.Markets.Where(x => x.marketId == lStore.ElementAt(0).marketId).ToList();

                    if (lM.Count != 0)
                    {
                        lM.ElementAt(0).totalReviews = lM.ElementAt(0).totalReviews - 1;

                        // The store rating set just above was submitted, so the recount includes
                        // its reduced value.
                        List<Store> lSS = db.Stores.Where(x => x.marketId == lStore.ElementAt(0).marketId).ToList();
                        sum = 0;
                        for (int i = 0; i < lSS.Count; i++)
                        {
                            sum = sum + lSS.ElementAt(i).storeRating.Value;
                        }
                        avg = sum / lSS.Count;
                        lM.ElementAt(0).marketRating = avg;
                        db.SubmitChanges();
                    }
                    // The review row is deleted last, after every aggregate has been adjusted.
                    db.StoreReviews.DeleteOnSubmit(lSR.ElementAt(0));
                    db.SubmitChanges();
                    result = true;
                }
                return result;
            }
        }





        //Edit Product Review
        public ReadProductReview getProductReview(int productReviewID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {

                // When no review matches the id, an empty object is returned rather than null, and
                // the Product navigation is read while the context is open.
                ReadProductReview pR = new ReadProductReview();
                List<ProductReview> lPR = db.ProductReviews.Where(x => x.productRevId == productReviewID).ToList();
                if (lPR.Count != 0)
                {
                    pR.review = lPR.ElementAt(0).review;
                    pR.rating = lPR.ElementAt(0).rating.Value;
                    pR.productID = lPR.ElementAt(0).productId.Value;
                    pR.productName = lPR.ElementAt(0).Product.productTitle;
                    pR.reviewID = lPR.ElementAt(0).productRevId;

                }
                return pR;


            }
        }


        /// <summary>
        /// Recomputes all three levels with Average after saving the edit, and leaves every
        /// totalReviews count unchanged.
        /// </summary>
        public bool updateProductReview(WriteReview wR) // update
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                bool result = false;
                List<ProductReview> lsR = db.ProductReviews.Where(x => x.productRevId == wR.reviewID).ToList();
                if (lsR.Count != 0)
                {
                    lsR.ElementAt(0).review = wR.review;
                    lsR.ElementAt(0).rating = wR.rating;
                    db.SubmitChanges();
                    Product p = lsR.ElementAt(0).Product;
                    // The product average uses only reviews with the same product and store, which
                    // is the same filter writeProductReview uses.
                    p.productRating = (int)db.ProductReviews.Where(x => x.productId == p.productId && x.storeId == p.storeId).ToList().Average(x => x.rating.Value);
                    // The store average is taken over its products' ratings, so it includes the
                    // productRating set on the line above.
                    p.Store.storeRating = (int)db.Products.Where(x => x.storeId == p.storeId).ToList().Average(x => x.productRating.Value);
                    // The market average reads the storeRating set on the previous line through
                    // the same tracked entities.
                    p.Store.Market.marketRating = (int)db.Stores.Where(x => x.marketId == p.Store.marketId).ToList().Average(x => x.storeRating.Value);
                    db.SubmitChanges();

                    result = true;
                }

                return result;
            }
        }



        /// <summary>
        /// Lowers the count and recomputes the rating for the product, the store and the market in
        /// turn, then deletes the review and returns true.
        /// </summary>
        public bool deleteProductReview(int productReviewID) // delete 
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                bool result = false;
                List<ProductReview> lSR = db.ProductReviews.Where(x => x.productRevId == productReviewID).ToList();
                if (lSR.Count != 0)
                {
                    int sum = 0, avg = 0;
                    List<Product> lP = db.Products.Where(x => x.productId == lSR.ElementAt(0).productId).ToList();

                    if (lP.Count != 0)
                    {
                        lP.ElementAt(0).totalReviews = lP.ElementAt(0).totalReviews - 1;
                        // Leaving out the review's own id keeps its rating out of the average
                        // while the row still exists.
                        List<ProductReview> lproduct = db.ProductReviews.Where(x => x.productId == lSR.ElementAt(0).productId && x.storeId == lSR.ElementAt(0).storeId && x.productRevId != productReviewID).ToList();
                        sum = 0;
                        for (int i = 0; i < lproduct.Count; i++)
                        {
                            sum = sum + lproduct.ElementAt(i).rating.Value; 
                        }

                        // A product whose last review is removed gets rating 0.
                        avg = lproduct.Count == 0 ? 0 : sum / lproduct.Count;
                        lP.ElementAt(0).productRating = avg;
                        db.SubmitChanges();
                    }

                    List<Store> lStore = db.Stores.Where(x => x.storeId == lSR.ElementAt(0).storeId).ToList();
                    if (lStore.Count != 0)
                    {
                        lStore.ElementAt(0).totalReviews = lStore.ElementAt(0).totalReviews - 1;
                        // The products are read after the submit above, so the product whose
                        // rating changed shows its new value in this sum.
                        List<Product> lstore1 = db.Products.Where(x => x.storeId == lSR.ElementAt(0).storeId).ToList();

                        sum = 0;
                        for (int i = 0; i < lstore1.Count; i++)
                        {
                            sum = sum + lstore1.ElementAt(i).productRating.Value;
                        }

                        // Products rated 0, 4 and 5 give 9 / 3 = 3.
                        avg = sum / lstore1.Count;
                        lStore.ElementAt(0).storeRating = avg;
                        db.SubmitChanges();
                    }

                    // The market is found through the store from the step above.
                    List<Market> lM = db.Markets.Where(x => x.marketId == lStore.ElementAt(0).marketId).ToList();

                    if (lM.Count != 0)
                    {
                        lM.ElementAt(0).totalReviews = lM.ElementAt(0).totalReviews - 1;
                        List<Store> lMarket = db.Stores.Where(x => x.marketId == lStore.ElementAt(0).marketId).ToList();
                        sum = 0;
                        for (int i = 0; i < lMarket.Count; i++)
                        {
                            sum = sum + lMarket.ElementAt(i).storeRating.Value;
                        }

                        avg = sum / lMarket.Count;

                        lM.ElementAt(0).marketRating = avg;

                        db.SubmitChanges();
                    }

                    // The review is removed only after all three aggregates have been updated and
                    // submitted.
                    db.ProductReviews.DeleteOnSubmit(lSR.ElementAt(0));
                    db.SubmitChanges();
                    result = true;
                }

                return result;
            }
        }




        // Tag review 
        public WriteReview getTagReviewInfo(int tagRevID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                // The tag review's Id column is copied back into storeID, which is the reverse of
                // what writeStoreTagReview does; an empty object is returned when nothing matches.
                WriteReview wR = new WriteReview();
                List<TagReview> lTag = db.TagReviews.Where(x => x.tagRevId == tagRevID).ToList();
                if (lTag.Count != 0)
                {
                    wR.review = lTag.ElementAt(0).review;
                    wR.rating = lTag.ElementAt(0).rating.Value;
                    wR.storeID = lTag.ElementAt(0).Id.Value;
                    wR.reviewID = lTag.ElementAt(0).tagRevId;
                }


                return wR;
            }
        }

        /// <summary>
        /// Changes only the text and rating, and returns false when no tag review has the given id.
        /// </summary>
        public bool updateTagReviewInfo(WriteReview wR)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                bool result = false;

                List<TagReview> lTag = db.TagReviews.Where(x => x.tagRevId == wR.reviewID).ToList();
                if (lTag.Count != 0)
                {
                    lTag.ElementAt(0).review = wR.review;
                    lTag.ElementAt(0).rating = wR.rating;
                    db.SubmitChanges();
                    result = true;
                }

                return result;
            }

        }

        /// <summary>
        /// Deletes the tag review if it exists; no counts or ratings are stored for tags, so
        /// nothing else changes.
        /// </summary>
        public bool deleteTagReview(int tagRevID)
        {
            using (ShopBoxDataContext db = new ShopBoxDataContext())
            {
                bool result = false;

                List<TagReview> lTag = db.TagReviews.Where(x => x.tagRevId == tagRevID).ToList();
                if (lTag.Count != 0)
                {

                    db.TagReviews.DeleteOnSubmit(lTag.ElementAt(0));
                    db.SubmitChanges();
                    result = true;

                }
                return result;

            }
        }
    }
}
