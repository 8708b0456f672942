/*
 * Carries one stroller listing as plain get/set properties, with no validation or other logic. Any
 * Int32 member left unset reads as 0, and any string left unset reads as null.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class BabyStrollertableModel
    {
        public Int32 strollerID { get; set; }
        public string strollerTitle { get; set; }
        public string strollrImage1 { get; set; }
        public string strollrImage2 { get; set; }
        public string strollerImage3 { get; set; }
        public string strollerImage4 { get; set; }
        public string strollerCondition { get; set; }
        public string gender { get; set; }
        public string strollerMPN { get; set; }
        public string brand { get; set; }
        public string country { get; set; }
        public string color { get; set; }
        public string detail { get; set; }
        /// <summary>
        /// Price is an Int32, so it holds whole amounts only and cannot keep a fractional value.
        /// </summary>
        public Int32 price { get; set; }
        public Int32 productID { get; set; }
        public Int32 subCategoryID { get; set; }
        public Int32 storeID { get; set; }
        /// <summary>
        /// Nothing here bounds rating or ties it to totalReviews. Both are plain integers that the
        /// caller sets.
        /// </summary>
        public Int32 rating { get; set; }
        public string storeName { get; set; }
        public string marketName { get; set; }
        public string cityName { get; set; }
        public Int32 totalReviews { get; set; }
    }
}
