/*
 * Carries one motorcycle listing as plain get/set properties. Year is an Int32, fuel and country
 * are strings, and kMDrivenYet is a Single. There is no condition or brand field.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class motorCycleTableModel
    {
        public Int32 motorCycleID { get; set; }
        public string title { get; set; }
        public string motorCyclePic1 { get; set; }
        public string motorCyclePic2 { get; set; }
        public string motorCyclePic3 { get; set; }
        public string motorCyclePic4 { get; set; }
        public Int32 year { get; set; }
        public string fuel { get; set; }
        /// <summary>
        /// A Single holds integers exactly only up to 16,777,216, so larger distances lose
        /// precision in their last digits.
        /// </summary>
        public Single kMDrivenYet { get; set; }
        public string country { get; set; }
        public string detail { get; set; }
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
