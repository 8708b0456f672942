/*
 * Contract for detail pages of a store or a product. whichProductItIs maps a product ID to an int.
 * Thirteen per-category getters each take the same product ID and return that category's own model
 * type.
 */
using System.Collections.Generic;

namespace ShopBox.Models
{
    public interface ISpecificPage
    {
        SpecificStoreModel infoOfSpecifcStore(int storeID);
        /// <summary>
        /// Takes a store ID, not a user ID, and returns one User.
        /// </summary>
        User getUserInfo(int storeID);
        List<ReadProductReview> readProductReview(int productID);
        int whichProductItIs(int productID);
        BabyStrollertableModel getBabyStroller(int productID);
        BookTablModel getBook(int productID);
        cameraTableModel getCamera(int productID);
        clothesTableModel getClothes(int productID);
        foodTableModel getFood(int productID);
        furnitureTableModel getFurniture(int productID);
        homeDecorTableModel getHomeDecor(int productID);
        jwelleryTableModel getJwelery(int productID);
        kitchenTableModel getKitchen(int productID);
        makeupTableModel getMakeup(int productID);
        mobileTableModel getMobile(int productID);
        motorCycleTableModel getMotorCycle(int productID);
        otherProductsModel getOtherProducts(int productID);
    }
}
