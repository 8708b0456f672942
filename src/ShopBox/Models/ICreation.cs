/*
 * Contract for managing stores and store tags and for looking up image paths. createStore returns
 * an int, while createStoreTag returns nothing. The update and delete members return a bool. The
 * path getters each turn an ID into a string.
 */
namespace ShopBox.Models
{
    public interface ICreation
    {
        void createStoreTag(StoreTagObj stO);
        int createStore(StoreModel sC);
        void createStorePic(int storeID, string paths);
        string getImagePath(int imageID);
        string getMarketImagePath(int imageID);
        string getProfilePath(int imageId);
        string getProductImagePath(int imageID);
        string getProductImagePath1(int imageID);
        string getProductImagePath2(int imageID);
        string getProductImagePath3(int imageID);
        string getProductImagePath4(int imageID);
        StoreModel getStroeInfoToUpdate(int storeID);
        bool updateStoreInfo(StoreModel sM);
        bool deleteStore(int storeID);
        StoreTagObj tagInfo(int tagID);
        bool updateTagInfo(StoreTagObj sTO);
        bool deleteTag(int tagID);

    }
}
