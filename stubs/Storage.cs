// Stand-in for Microsoft.Xna.Framework.Storage, the XNA 4.0 host API for storage devices that
// MonoGame 3.8 does not ship. It does the real work on this machine: the device selector always
// finds the one device (a folder on disk), a container is a sub-folder named by its display
// name, and files are opened in it. The Begin/End calls keep XNA's IAsyncResult pattern; they
// complete at once, call the callback and signal the wait handle.
// Settings (environment variables):
//   XNA_STORAGE_ROOT  the folder that stands for the device (default: the user's local
//                     application data folder, sub-folder "XnaStorage").
//   XNA_STORAGE_NONE  "1": the selector finds no device and a device in use reads as pulled.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.Xna.Framework.Storage
{
    internal sealed class StorageAsyncResult : IAsyncResult
    {
        private readonly ManualResetEvent waitHandle = new ManualResetEvent(true);

        public StorageAsyncResult(object asyncState, object value)
        {
            AsyncState = asyncState;
            Value = value;
        }

        public object Value { get; }
        public object AsyncState { get; }
        public WaitHandle AsyncWaitHandle => waitHandle;
        public bool CompletedSynchronously => true;
        public bool IsCompleted => true;

        public static IAsyncResult Complete(AsyncCallback callback, object state, object value)
        {
            StorageAsyncResult result = new StorageAsyncResult(state, value);
            if (callback != null)
                callback(result);
            return result;
        }
    }

    public sealed class StorageDevice
    {
        private readonly string rootPath;

        private StorageDevice(string rootPath)
        {
            this.rootPath = rootPath;
        }

        private static bool IsDeviceMissing => Environment.GetEnvironmentVariable("XNA_STORAGE_NONE") == "1";

        private static string RootPath
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("XNA_STORAGE_ROOT");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "XnaStorage");
                return root;
            }
        }

        public bool IsConnected => !IsDeviceMissing;

        public static IAsyncResult BeginShowSelector(AsyncCallback callback, object state)
        {
            StorageDevice device = IsDeviceMissing ? null : new StorageDevice(RootPath);
            return StorageAsyncResult.Complete(callback, state, device);
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return (StorageDevice)((StorageAsyncResult)result).Value;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            string folder = Path.Combine(rootPath, displayName);
            Directory.CreateDirectory(folder);
            return StorageAsyncResult.Complete(callback, state, new StorageContainer(folder));
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return (StorageContainer)((StorageAsyncResult)result).Value;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        private readonly string folder;

        internal StorageContainer(string folder)
        {
            this.folder = folder;
        }

        public bool IsDisposed { get; private set; }

        public bool FileExists(string file)
        {
            return File.Exists(Path.Combine(folder, file));
        }

        public Stream OpenFile(string file, FileMode fileMode)
        {
            return File.Open(Path.Combine(folder, file), fileMode);
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
