/*
 * Carries one food listing as plain get/set properties, and it is the only listing class here with
 * DateTime members.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class foodTableModel
    {
        public Int32 foodID { get; set; }
        public string title { get; set; }
        public string foodPic1 { get; set; }
        public string foodPic2 { get; set; }
        public string foodPic3 { get; set; }
        public string foodPic4 { get; set; }
        public string foodMPN { get; set; }
        public string brand { get; set; }
        /// <summary>
        /// manufacturedDate and expiredDate are non-nullable DateTime values, so an unset date
        /// reads as DateTime.MinValue rather than null. Nothing checks that the expiry date falls
        /// after the manufacture date.
        /// </summary>
        public DateTime manufacturedDate { get; set; }
        public DateTime expiredDate { get; set; }
        public string foodSpecification { get; set; }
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
