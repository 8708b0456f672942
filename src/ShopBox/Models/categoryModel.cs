/*
 * Plain data shapes for a category and its nested subcategories, with settable properties and no
 * behavior.
 */
using System.Collections.Generic;
using System.Web;

namespace ShopBox.Models
{
    public class subCategoryModel
    {
        public int subCatID { get; set; }
        public string subCatName { get; set; }

    }
    public class categoryModel
    {
        public int catID { get; set; }
        public string catName { get; set; }
        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns it.
        /// </summary>
        public List<subCategoryModel> subCatList { get; set; }

    }
}
