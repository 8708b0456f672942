/*
 * Carries one camera listing as plain get/set properties. It ends with the same group as the other
 * listing classes: price, IDs, rating, store, market and city names, and the review count.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class cameraTableModel
    {
        public Int32 cameraID { get; set; }
        /// <summary>
        /// The title property is spelled cameraTIlte, so any mapping or binding by property name
        /// must use that exact spelling.
        /// </summary>
        public string cameraTIlte { get; set; }
        public string cameraPic1 { get; set; }
        public string cameraPic2 { get; set; }
        public string cameraPic3 { get; set; }
        public string cameraPic4 { get; set; }
        public string condition { get; set; }
        public string model { get; set; }
        public string cameraMPN { get; set; }
        public string brand { get; set; }
        public string country { get; set; }
        public string color { get; set; }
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
