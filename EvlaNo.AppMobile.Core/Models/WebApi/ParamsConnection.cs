/*
 * Login request parameters; the lower-case names serialize as login and password.
 */
namespace EvlaNo.AppMobile.Core.Models.WebApi
{
    public class ParamsConnection : ParamsBase
    {
        public string login { get; set; }

        public string password { get; set; }
    }
}
