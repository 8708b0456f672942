/*
 * Carries one kitchen listing as plain get/set properties. Category, type, typeBrand, feature,
 * material and deal are free strings, and there is no condition or country field. The shared
 * price, ID, rating, location and review members follow them.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class kitchenTableModel
    {
        public Int32 kitchenID { get; set; }
        public string title { get; set; }
        public string kitchenPic1 { get; set; }
        public string kitchenPic2 { get; set; }
        public string kitchenPic3 { get; set; }
        public string kitchenPic4 { get; set; }
        public string brand { get; set; }
        public string category { get; set; }
        public string type { get; set; }
        public string typeBrand { get; set; }
        public string feature { get; set; }
        public string material { get; set; }
        public string deal { get; set; }
        /// <summary>
        /// Here price is declared before detail, the reverse of most sibling classes; access by
        /// property name does not depend on this order.
        /// </summary>
        public Int32 price { get; set; }
        public string detail { get; set; }
        public Int32 productID { get; set; }
        public Int32 subCategoryID { get; set; }
        public Int32 storeID { get; set; }
        public Int32 rating { get; set; }
        public string storeName { get; set; }
        public string marketName { get; set; }
        public string cityName { get; set; }
        public Int32 totalReviews { get; set; }
    }
}
