/*
 * Carries one home decor listing as plain get/set properties. It has no condition or country
 * field, and instead adds category, type, style and nameOfProduct strings.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class homeDecorTableModel
    {
        public Int32 homeDecorID { get; set; }
        public string title { get; set; }
        public string homeDecorPic1 { get; set; }
        public string homeDecorPic2 { get; set; }
        public string homeDecorPic3 { get; set; }
        public string homeDecorPic4 { get; set; }
        public string brand { get; set; }
        public string category { get; set; }
        public string type { get; set; }
        public string style { get; set; }
        public string nameOfProduct { get; set; }
        public string detail { get; set; }
        /// <summary>
        /// This is the shared trailing group: an Int32 price and the product, subcategory and store
        /// IDs, then rating, the three location names and the review count.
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
