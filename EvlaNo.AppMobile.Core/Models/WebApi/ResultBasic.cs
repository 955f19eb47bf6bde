/*
 * Result that carries only a success flag.
 */
namespace EvlaNo.AppMobile.Core.Models.WebApi
{
    public class ResultBasic
    {
        public bool Success { get; set; }
    }
}
