/*
 * Four cache storage choices; as the first member, Secure is the default value.
 */
namespace EvlaNo.AppMobile.Core.Services.Core
{
    public enum CacheMode
    {
        Secure,
        User,
        Device,
        InMemory,
    }
}
