/*
 * Carries one makeup listing as plain get/set properties. Shade, formulation and feature are free
 * strings, and there is no condition field.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class makeupTableModel
    {
        public Int32 makeupID { get; set; }
        public string title { get; set; }
        public string makeupPic1 { get; set; }
        public string makeupPic2 { get; set; }
        public string makeupPic3 { get; set; }
        public string makeupPic4 { get; set; }
        public string brand { get; set; }
        public string shade { get; set; }
        public string formulation { get; set; }
        public string feature { get; set; }
        public string country { get; set; }
        public string detail { get; set; }
        /// <summary>
        /// price and the members after it match the shared group in the other listing classes.
        /// Because integers default to 0, a missing rating or totalReviews reads as 0.
        /// </summary>
        public Int32 price { get; set; }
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
