/*
 * Review contract covering stores, products and store tags. Each of the three has write, fetch,
 * update and delete members. Store and product writes return a string, the tag write returns
 * nothing, and updates and deletes report a bool.
 */
namespace ShopBox.Models
{
    public interface IWriteReview
    {
        string writeStoreReview(WriteReview wSR);
        string writeProductReview(WriteReview wR);
        void writeStoreTagReview(WriteReview wTR);
        ReadStoreReview getStroeReview(int storeReviewID);
        bool updateStoreReview(WriteReview wR);
        bool deleteStoreReview(int storeReviewID);
        ReadProductReview getProductReview(int productReviewID);
        bool updateProductReview(WriteReview wR);
        bool deleteProductReview(int productReviewID);
        WriteReview getTagReviewInfo(int tagRevID);
        bool updateTagReviewInfo(WriteReview wR);
        bool deleteTagReview(int tagRevID);
    }
}
