/*
 * Creates, lists, updates and deletes customer orders stored as rows of the CustomerShopCarts
 * table, going through a LINQ to SQL data context. Each public method opens its own
 * ShopBoxDataContext and disposes it in a finally block, so calls share no state apart from the
 * database itself. A new order gets a number one above the highest existing number for its store
 * and the status "Pending...". The cancel, accept and deliver methods then overwrite that status
 * text, or the row is deleted. The two listing methods turn rows into ShopModel objects and fill
 * in each price through getProductPrice, which searches the product category tables one by one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ShopBox.Models
{

    /// <summary>
    /// Has no fields; every method works against a fresh data context, so instances can be reused
    /// freely between calls.
    /// </summary>
    public class ShoppingRepo : IShopping
    {
        /// <summary>
        /// Inserts one cart row for sM.productID. If no product has that id, First throws before
        /// anything is inserted, and the finally block still disposes the context.
        /// </summary>
        public void shopItForm(ShopModel sM)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            try
            {
                // The product is loaded only to find its store, because order numbers are counted
                // per store, not across the whole table.
                var pro = db.Products.First(x => x.productId == sM.productID);
                var storeId = pro.Store.storeId;
                int serialNo = 0;
                // Pulls every cart row whose product belongs to the same store into memory, so the
                // highest number can be found in the loop below.
                var list = db.CustomerShopCarts.Where(x => x.Product.Store.storeId == storeId).ToList();

                foreach (var item in list)
                {
                    // A row whose orderNo is null never raises serialNo. For example, store rows
                    // numbered 3, null and 7 leave serialNo at 7.
                    if (serialNo < item.orderNo && item.orderNo != null)
                    {
                        serialNo = (int)item.orderNo;
                    }
                }
                // Continuing the example, the new order gets number 8. A store with no orders yet
                // starts at 1.
                int orderNo = serialNo + 1;
                // The new row is stamped with local DateTime.Now and the starting status
                // "Pending...". The row Id is not set here.
                CustomerShopCart cs = new CustomerShopCart()
                {
                    Address = sM.address,
                    contact = sM.contact,
                    Name = sM.name,
                    orderDate = DateTime.Now,
                    orderNo = orderNo,
                    productId = sM.productID,
                    status = "Pending...",
                    userId = sM.userID
                };
                db.CustomerShopCarts.InsertOnSubmit(cs);
                // The insert reaches the database only at SubmitChanges. If it throws, the
                // exception propagates after the finally block disposes the context.
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Returns every cart row of the given user as a ShopModel, in the order the query yields
        /// them. A user with no rows gets an empty list.
        /// </summary>
        public List<ShopModel> viewShopingCart(int userID)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            try
            {
                var list = db.CustomerShopCarts.Where(x => x.userId == userID).ToList();
                List<ShopModel> slm = new List<ShopModel>();
                foreach (var item in list)
                {
                    ShopModel sm = new ShopModel();
                    // These explicit casts from nullable columns throw if userId, productId,
                    // orderNo or orderDate is null in any row for this user.
                    sm.userID = (int)item.userId;
                    // shopID holds the row key Id, which is the value the cancel, accept and
                    // deliver methods match on. orderID holds the per-store orderNo instead.
                    sm.shopID = item.Id;
                    sm.productID = (int)item.productId;
                    sm.orderID = (int)item.orderNo;
                    sm.orderDate = (DateTime)item.orderDate;
                    sm.name = item.Name;
                    sm.contact = item.contact;
                    sm.address = item.Address;
                    sm.status = item.status;
                    // Product is read through the navigation property while the context is still
                    // open, before the finally block disposes it.
                    sm.productName = item.Product.productTitle;
                    // Each row calls getProductPrice, which opens its own context and may run up
                    // to thirteen queries, so cost grows with the number of rows.
                    sm.price = getProductPrice((int)item.productId);
                    slm.Add(sm);
                }
                return slm;
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Matches orderID against the row key Id, not orderNo, so callers pass a ShopModel's
        /// shopID. It throws if no row matches, and it overwrites the status whatever its current
        /// value is.
        /// </summary>
        public void cancelOrder(int orderID)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            try
            {
                var order = db.CustomerShopCarts.First(x => x.Id == orderID);
                order.status = "order canceled by customer";
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Removes the row completely instead of changing its status, so neither listing method
        /// returns it afterwards. A missing Id makes First throw.
        /// </summary>
        public void cancelOrderOk(int orderID)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            try
            {
                var order = db.CustomerShopCarts.First(x => x.Id == orderID);
                db.CustomerShopCarts.DeleteOnSubmit(order);
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Marks the row "undelivered" whatever its current status is. As with the other status
        /// methods, orderID is the row Id.
        /// </summary>
        public void acceptDeliveryRequest(int orderID)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            try
            {
                var order = db.CustomerShopCarts.First(x => x.Id == orderID);
                order.status = "undelivered";
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Sets the merchant-side cancellation text, which differs from the customer-side text in
        /// cancelOrder.
        /// </summary>
        public void cancelDeliverRequestByMerchant(int orderID)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            try
            {
                var order = db.CustomerShopCarts.First(x => x.Id == orderID);
                order.status = "order canceled by merchant";
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Sets the status to "delivered". Like the other updates, it checks neither the previous
        /// status nor the current user.
        /// </summary>
        public void orderDelivered(int orderID)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            try
            {
                var order = db.CustomerShopCarts.First(x => x.Id == orderID);
                order.status = "delivered";
                db.SubmitChanges();
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Collects the orders of every store owned by merchantID, grouped store by store in the
        /// order the stores query returns them.
        /// </summary>
        public List<ShopModel> viewOrderList(int merchantID)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            try
            {
                var stores = db.Stores.Where(x => x.merchantID == merchantID).ToList();
                List<ShopModel> slm = new List<ShopModel>();
                // A merchant with no stores skips all queries and gets an empty list.
                if (stores.Count > 0)
                {
                    List<CustomerShopCart> cscs = new List<CustomerShopCart>();
                    for (int i = 0; i < stores.Count; i++)
                    {
                        var store = stores.ElementAt(i);
                        // Runs one query per store and appends its rows to cscs, so three stores
                        // mean three cart queries.
                        var cscFromStore = db.CustomerShopCarts.Where(x => x.Product.Store.storeId == store.storeId).ToList();
                        for (int j = 0; j < cscFromStore.Count; j++)
                        {
                            cscs.Add(cscFromStore.ElementAt(j));
                        }//j
                    }//i
                    foreach (var item in cscs)
                    {

                        ShopModel sm = new ShopModel();
                        sm.address = item.Address;
                        sm.contact = item.contact;
                        sm.name = item.Name;
                        sm.orderDate = (DateTime)item.orderDate;
                        // orderID here is the per-store orderNo, so two stores of one merchant can
                        // both show order 1. shopID stays unique.
                        sm.orderID = (int)item.orderNo;
                        // Price comes from the category tables, not the cart row, so it reflects
                        // the product's current price.
                        sm.price = getProductPrice((int)item.productId);
                        sm.productID = (int)item.productId;
                        sm.productName = item.Product.productTitle;
                        sm.shopID = item.Id;
                        sm.status = item.status;
                        sm.userID = (int)item.userId;
                        slm.Add(sm);
                    }//foreach
                }//if
                return slm;
            }
            finally
            {
                db.Dispose();
            }
        }

        /// <summary>
        /// Looks for pid in the category tables in a fixed order. The first table with a matching
        /// row supplies the price from its first row, and 0 is returned when no table matches.
        /// </summary>
        public static int getProductPrice(int pid)
        {
            ShopBoxDataContext db = new ShopBoxDataContext();
            int price = 0;
            // Each table is queried only when every table before it had no row for pid, so a
            // product found in BabyStrollerTbls costs one query and one found only in
            // otherProducts costs thirteen.
            List<BabyStrollerTbl> babyStroller = db.BabyStrollerTbls.Where(x => x.Product.productId == pid).ToList();
            if (babyStroller.Count == 0)
            {
                List<BooksTbl> bookList = db.BooksTbls.Where(x => x.Product.productId == pid).ToList();
                if (bookList.Count == 0)
                {
                    List<CamerasTbl> cameraList = db.CamerasTbls.Where(x => x.Product.productId == pid).ToList();
                    if (cameraList.Count == 0)
                    {
                        List<ClothingTbl> clothingList = db.ClothingTbls.Where(x => x.Product.productId == pid).ToList();
                        if (clothingList.Count == 0)
                        {
                            List<FoodTbl> foodList = db.FoodTbls.Where(x => x.Product.productId == pid).ToList();
                            if (foodList.Count == 0)
                            {
                                List<FurnitureTbl> furnitureList = db.FurnitureTbls.Where(x => x.Product.productId == pid).ToList();
                                if (furnitureList.Count == 0)
                                {
                                    List<HomeDecorTbl> homeDecorList = db.HomeDecorTbls.Where(x => x.Product.productId == pid).ToList();
                                    if (homeDecorList.Count == 0)
                                    {
                                        List<JewelleryTbl> jewelleryList = db.JewelleryTbls.Where(x => x.Product.productId == pid).ToList();
                                        if (jewelleryList.Count == 0)
                                        {
                                            List<KitchenTbl> kitchenList = db.KitchenTbls.Where(x => x.Product.productId == pid).ToList();
                                            if (kitchenList.Count == 0)
                                            {
                                                List<MakeupTbl> makeupList = db.MakeupTbls.Where(x => x.Product.productId == pid).ToList();
                                                if (makeupList.Count == 0)
                                                {
                                                    List<MobilesTbl> mobilesList = db.MobilesTbls.Where(x => x.Product.productId == pid).ToList();
                                                    if (mobilesList.Count == 0)
                                                    {
                                                        List<MotorCyclesTbl> motorCyclesList = db.MotorCyclesTbls.Where(x => x.Product.productId == pid).ToList();
                                                        if (motorCyclesList.Count == 0)
                                                        {
                                                            List<otherProduct> otherStuff = db.otherProducts.Where(x => x.Product.productId == pid).ToList();
                                                            // This is the last table, and if it is also empty,
                                                            // price keeps its starting value of 0.
                                                            if (otherStuff.Count != 0)
                                                            {
                                                                // otherProducts and JewelleryTbls prices need an
                                                                // explicit int cast, unlike the other tables.
                                                                price = (int)otherStuff.ElementAt(0).price;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            price = motorCyclesList.ElementAt(0).Price;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        price = mobilesList.ElementAt(0).Price;
                                                    }
                                                }
                                                else
                                                {
                                                    price = makeupList.ElementAt(0).Price;
                                                }
                                            }
                                            else
                                            {
                                                price = kitchenList.ElementAt(0).Price;
                                            }
                                        }
                                        else
                                        {
                                            price = (int)jewelleryList.ElementAt(0).price;
                                        }
                                    }
                                    else
                                    {
                                        price = homeDecorList.ElementAt(0).Price;
                                    }
                                }
                                else
                                {
                                    price = furnitureList.ElementAt(0).Price;
                                }
                            }
                            else
                            {
                                price = foodList.ElementAt(0).Price;
                            }
                        }
                        else
                        {
                            price = clothingList.ElementAt(0).Price;
                        }
                    }
                    else
                    {
                        price = cameraList.ElementAt(0).Price;
                    }
                }
                else
                {
                    price = bookList.ElementAt(0).Price;
                }
            }
            else
            {
                price = babyStroller.ElementAt(0).Price;
            }
            // The context is disposed only on this path. If a query above throws, this line is not
            // reached.
            db.Dispose();
            return price;
        }
    }
}
