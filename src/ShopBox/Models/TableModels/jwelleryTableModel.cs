/*
 * Carries one listing as plain get/set properties, with metal, material and bodyArea strings
 * alongside condition, brand, color and country. The property names use the jwelery spelling
 * (jweleryID, jweleryPic1 and so on) while the class is named jwelleryTableModel, so name-based
 * mapping must match each spelling exactly.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class jwelleryTableModel
    {
        public Int32 jweleryID { get; set; }
        public string title { get; set; }
        public string jweleryPic1 { get; set; }
        public string jweleryPic2 { get; set; }
        public string jweleryPic3 { get; set; }
        public string jweleryPic4 { get; set; }
        public string condition { get; set; }
        public string jweleryMPN { get; set; }
        public string brand { get; set; }
        public string metal { get; set; }
        public string material { get; set; }
        public string bodyArea { get; set; }
        public string color { get; set; }
        public string country { get; set; }
        /// <summary>
        /// productID is declared before price, and detail comes after storeID, an order unlike the
        /// sibling classes; access by property name is unaffected.
        /// </summary>
        public Int32 productID { get; set; }
        public Int32 price { get; set; }
        public Int32 subCategoryID { get; set; }
        public Int32 storeID { get; set; }
        public string detail { get; set; }
        public Int32 rating { get; set; }
        public string storeName { get; set; }
        public string marketName { get; set; }
        public string cityName { get; set; }
        public Int32 totalReviews { get; set; }
    }
}
