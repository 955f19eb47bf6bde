/*
 * Authentication result: a success flag and the login it applies to.
 */
namespace EvlaNo.AppMobile.Core.Models.WebApi
{
    public class ResultAuth
    {
        public bool Success { get; set; }

        public string Login { get; set; }
    }
}
