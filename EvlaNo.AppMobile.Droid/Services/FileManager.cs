/*
 * Deletes the file at the given path through System.IO; a missing file raises no error.
 */
using Android.OS;
using EvlaNo.AppMobile.Core.Services.Contracts;
using Xamarin.Forms;

namespace EvlaNo.AppMobile.Droid.Services
{
    public class FileManager : IFileManager
    {
        public void DeleteFile(string path)
        {
            System.IO.File.Delete(path);
        }
    }
}
