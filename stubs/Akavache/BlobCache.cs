// Stand-in for Akavache (not served here): only the members EvlaNo calls.
using System;
using System.IO;

namespace Akavache
{
    public static class BlobCache
    {
        private static readonly object Sync = new object();
        private static string _applicationName = "Akavache";
        private static string _baseFolder;
        private static string _openedFolder;
        private static FileBlobCache _localMachine;
        private static FileBlobCache _userAccount;
        private static FileBlobCache _secure;
        private static IBlobCache _inMemory;
        private static IBlobCache _localMachineSet;
        private static IBlobCache _userAccountSet;
        private static ISecureBlobCache _secureSet;

        public static string ApplicationName
        {
            get { return _applicationName; }
            set { _applicationName = value; }
        }

        // Folder that holds one sub-folder per ApplicationName; null means LocalApplicationData.
        // Setting it (even to the same value) reopens the persistent stores from their files.
        public static string BaseFolder
        {
            get { return _baseFolder; }
            set
            {
                lock (Sync)
                {
                    _baseFolder = value;
                    _openedFolder = null;
                }
            }
        }

        public static IBlobCache LocalMachine
        {
            get { return _localMachineSet ?? Open().Item1; }
            set { _localMachineSet = value; }
        }

        public static IBlobCache UserAccount
        {
            get { return _userAccountSet ?? Open().Item2; }
            set { _userAccountSet = value; }
        }

        public static ISecureBlobCache Secure
        {
            get { return _secureSet ?? Open().Item3; }
            set { _secureSet = value; }
        }

        public static IBlobCache InMemory
        {
            get
            {
                lock (Sync)
                {
                    return _inMemory ?? (_inMemory = new FileBlobCache(null));
                }
            }
            set { _inMemory = value; }
        }

        public static void EnsureInitialized()
        {
            Open();
            IBlobCache unused = InMemory;
        }

        private static Tuple<FileBlobCache, FileBlobCache, FileBlobCache> Open()
        {
            lock (Sync)
            {
                string root = _baseFolder ?? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create);
                string folder = Path.Combine(root, _applicationName ?? "Akavache");
                if (folder != _openedFolder)
                {
                    Directory.CreateDirectory(folder);
                    _localMachine = new FileBlobCache(Path.Combine(folder, "localmachine.json"));
                    _userAccount = new FileBlobCache(Path.Combine(folder, "useraccount.json"));
                    // Written as plain JSON, unlike Akavache, whose Secure cache encrypts what it
                    // stores.
                    _secure = new FileBlobCache(Path.Combine(folder, "secure.json"));
                    _openedFolder = folder;
                }
                return Tuple.Create(_localMachine, _userAccount, _secure);
            }
        }
    }
}
