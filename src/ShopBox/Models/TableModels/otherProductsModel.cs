/*
 * Carries one listing as plain get/set properties. A free-text categorName, a description and four
 * photo strings take the place of category-specific fields, and there is no subCategoryID.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class otherProductsModel
    {
        public Int32 otherProductID { get; set; }
        public string description { get; set; }
        public string categorName { get; set; }
        public string title { get; set; }
        public Int32 price { get; set; }
        public Int32 productID { get; set; }
        public Int32 storeID { get; set; }
        /// <summary>
        /// MPN is an Int32 here, while the other listing classes that have an MPN field keep it as
        /// a string.
        /// </summary>
        public Int32 MPN { get; set; }
        public string photo1 { get; set; }
        public string photo2 { get; set; }
        public string photo3 { get; set; }
        public string photo4 { get; set; }
        public Int32 rating { get; set; }
        public string storeName { get; set; }
        public string marketName { get; set; }
        public string cityName { get; set; }
        public Int32 totalReviews { get; set; }
    }

}
