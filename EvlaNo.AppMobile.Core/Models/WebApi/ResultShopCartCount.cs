/*
 * Cart count result; Count is declared float rather than int.
 */
namespace EvlaNo.AppMobile.Core.Models.WebApi
{
    public class ResultShopCartCount
    {
        public float Count { get; set; }
    }
}
