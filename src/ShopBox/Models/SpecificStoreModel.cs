/*
 * Bundles a store with its product list and its review list into one model.
 */
using System.Collections.Generic;
using System.Web;

namespace ShopBox.Models
{
    public class SpecificStoreModel
    {
        public StoreCreated store { get; set; }
        public List<ProductModel> products { get; set; }
        public List<ReadStoreReview> reviews { get; set; }
    }
}
