/*
 * Carries a subcategory's id and name together with its parent category's name.
 */
using System.Web;

namespace ShopBox.Models
{
    public class SubCategoryMod
    {
        public int subCatID { get; set; }
        public string subCatName { get; set; }
        public string catName { get; set; }
    }
}
