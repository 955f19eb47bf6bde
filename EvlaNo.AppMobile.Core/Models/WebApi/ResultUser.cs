/*
 * A User plus the Success flag of the request that returned it.
 */
namespace EvlaNo.AppMobile.Core.Models.WebApi
{
    public class ResultUser : User
    {
        public bool Success { get; set; }
    }
}
