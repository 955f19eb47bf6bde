/*
 * Contract for asynchronously fetching an image's bytes from a given URI.
 */
using System;
using System.Threading.Tasks;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IAuthenticatedImageService
    {
        Task<byte[]> GetAuthenticatedImageAsync(Uri uri);
    }
}
