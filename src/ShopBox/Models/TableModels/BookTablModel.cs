/*
 * Carries one book listing as plain get/set properties. The book-specific fields come first. They
 * are followed by the price, ID, rating, location-name and review-count members that the other
 * listing classes here share. No member has logic, so unset numbers read as 0 and unset strings
 * read as null.
 */
using System;
using System.Web;

namespace ShopBox.Models
{
    public class BookTablModel
    {
        public Int32 bookID { get; set; }
        public string bookTitle { get; set; }
        public string bookPic1 { get; set; }
        public string bookPic2 { get; set; }
        public string bookPic3 { get; set; }
        public string bookPic4 { get; set; }
        public string bookMPN { get; set; }
        /// <summary>
        /// An unset publicationYear reads as 0, which the type cannot tell apart from a 0 that was
        /// stored on purpose.
        /// </summary>
        public Int32 publicationYear { get; set; }
        public string bookSubject { get; set; }
        public string ageLevel { get; set; }
        public string language { get; set; }
        public string bodyArea { get; set; }
        public string condition { get; set; }
        public string countryOfPublication { get; set; }
        public string writerName { get; set; }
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
