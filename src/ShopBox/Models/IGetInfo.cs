/*
 * Lookup contract in which every member returns a List. The lists cover navigation menus, stores
 * or markets under a given parent ID, stores ordered by rating, and tags with their reviews.
 */
using System.Collections.Generic;

namespace ShopBox.Models
{
    public interface IGetInfo
    {
        List<CityModel> navBarCityMarkets();
        List<CategoryModel> navBarCatSubCat();
        List<StoreCreated> getAllStoresOfSpecificMarket(int marketID);
        List<MarketsModel> getAllMarketsOfSpecificCity(int cityID);
        List<StoreCreated> getHighestRatedStores();
        List<StoreCreated> getLowestRatedStores();
        List<StoreTagObj> getAllTags();
        List<ReviewTagObj> getReviewOfSpecificTag(int tagID);
    }
}
