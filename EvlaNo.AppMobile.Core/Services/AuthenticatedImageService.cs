/*
 * Downloads an image as a byte array through the base class's GetImage, passing the URI's string
 * form.
 */
using System;
using System.Threading.Tasks;
using EvlaNo.AppMobile.Core.Services.Contracts;
using EvlaNo.AppMobile.Core.Services.Core;

namespace EvlaNo.AppMobile.Core.Services
{
    public class AuthenticatedImageService : WebClientServiceBase, IAuthenticatedImageService
    {
        public async Task<byte[]> GetAuthenticatedImageAsync(Uri uri)
        {
            return await GetImage(uri.ToString());
        }
    }
}
