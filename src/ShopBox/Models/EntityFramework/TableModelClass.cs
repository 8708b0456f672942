/*
 * An empty class: its parameterless constructor does nothing, and the class holds no state.
 */
using System.Web;

namespace ShopBox.Models
{
    public class TableModelClass
    {
        public TableModelClass()
        {
        }
    }
}
