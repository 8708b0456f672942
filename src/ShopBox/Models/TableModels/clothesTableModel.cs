/*
 * Carries one clothing listing as plain get/set properties. Size, gender, style and color are free
 * strings, so nothing limits them to a fixed set of values.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class clothesTableModel
    {
        public Int32 clothID { get; set; }
        public string clothTitle { get; set; }
        public string clothPic1 { get; set; }
        public string clothPic2 { get; set; }
        public string clothPic3 { get; set; }
        public string clothPic4 { get; set; }
        public string condition { get; set; }
        public string size { get; set; }
        public string gender { get; set; }
        public string brand { get; set; }
        public string style { get; set; }
        public string color { get; set; }
        public string detail { get; set; }
        /// <summary>
        /// The members from price through totalReviews match the same-named Int32 and string
        /// members of the other listing classes here.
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
