/*
 * Contract for adding products by category and attaching pictures to them. Each category has its
 * own add method, which takes that category's model and returns an int. Four picture methods each
 * take a product ID and a path string, and deleteProduct reports its outcome as a bool.
 */
using System.Data.SqlClient;
using System.Data.Linq;

namespace ShopBox.Models
{
    public interface IAddProduct
    {
        int addMobile(mobileTableModel mTM);
        int addCamera(cameraTableModel cTM);
        int addCloth(clothesTableModel cTM);
        int addMakeup(makeupTableModel mTM);
        int addHomeDecor(homeDecorTableModel hDTM);
        int addFurniture(furnitureTableModel fTM);
        int addMotorCycle(motorCycleTableModel mTM);
        int addKitchen(kitchenTableModel kTM);
        int addFood(foodTableModel fTM);
        int addBook(BookTablModel bTM);
        int addBabyStroller(BabyStrollertableModel bSM);
        int addJwelery(jwelleryTableModel jTM);
        int addOtherProducts(otherProductsModel oPM);
        /// <summary>
        /// The four picture methods have identical signatures, so a caller chooses the picture slot
        /// by which method it calls rather than by passing an index.
        /// </summary>
        void productPics1(int productID, string paths);
        void productPics2(int productID, string paths);
        void productPics3(int productID, string paths);
        void productPics4(int productID, string paths);
        bool deleteProduct(int productID);
    }
}
