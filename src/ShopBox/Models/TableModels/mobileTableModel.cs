/*
 * Carries one mobile listing as plain get/set properties, and it has the most specification fields
 * of the classes here. Most specs are strings, but weight, memory, processor and camera are Single
 * values. These hold bare numbers, with no unit attached.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class mobileTableModel
    {
        public Int32 mobileID { get; set; }
        public string title { get; set; }
        public string mobilePic1 { get; set; }
        public string mobilePic2 { get; set; }
        public string mobilePic3 { get; set; }
        public string mobilePic4 { get; set; }
        public string brand { get; set; }
        public string dimensions { get; set; }
        /// <summary>
        /// Single is a 32-bit float, so a value such as 0.1 is stored only approximately; compare
        /// these values with a tolerance rather than with ==.
        /// </summary>
        public Single weight { get; set; }
        public string battery { get; set; }
        public string oS { get; set; }
        public Single memory { get; set; }
        public Single processor { get; set; }
        public string connectivity { get; set; }
        /// <summary>
        /// displaySize and dimensions stay strings, so any unit or format is carried inside the
        /// text itself.
        /// </summary>
        public string displaySize { get; set; }
        public string displayColor { get; set; }
        public string operatingFrequency { get; set; }
        public string browser { get; set; }
        public string colors { get; set; }
        public string entertainment { get; set; }
        public Single camera { get; set; }
        public string otherfeatures { get; set; }
        public string ringTones { get; set; }
        public string messaging { get; set; }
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
