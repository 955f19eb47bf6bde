/*
 * Empty base type that WebApiParams requires of its TParams argument.
 */
namespace EvlaNo.AppMobile.Core.Models.WebApi
{
    public class ParamsBase
    {
    }
}
