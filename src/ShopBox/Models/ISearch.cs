/*
 * Search contract. Three members filter by a category or subcategory ID. Four take a free-text
 * value and return matching stores, markets, subcategories or products as lists.
 */
using System.Collections.Generic;

namespace ShopBox.Models
{
    public interface ISearch
    {
        List<StoreCreated> storesOfSpecificCategory(int catID);
        List<StoreCreated> storesOfSpecificSubCat(int subCatID);
        List<SubCategoryMod> searchListSubCatOfSpecificCategory(int catID);
        List<StoreCreated> searchStoresHavingSearchValue(string v);
        List<MarketsModel> serachMarketsHavingSearchValue(string v);
        List<SubCategoryMod> searchSubCatHavingSearchValue(string v);
        List<ProductModel> searchProductsHavingSearchValue(string v);
    }
}
