/*
 * Order-flow contract. An order is placed from a ShopModel, and each later cancellation,
 * acceptance or delivery step refers to it by order ID. Carts are listed per user and orders per
 * merchant.
 */
using System.Collections.Generic;

namespace ShopBox.Models
{
    public interface IShopping
    {
        void shopItForm(ShopModel sM);
        List<ShopModel> viewShopingCart(int userID);
        void cancelOrder(int orderID);
        void cancelOrderOk(int orderID);
        void acceptDeliveryRequest(int orderID);
        void cancelDeliverRequestByMerchant(int orderID);
        void orderDelivered(int orderID);
        List<ShopModel> viewOrderList(int merchantID);
    }
}
