/*
 * Opens files in a storage container for reading or writing and hands each resulting stream to a
 * caller's callback. With a usable container and connected device, the file opens at once.
 * Otherwise the request is packed into an XnaFileInfo and goes through the storage device selector
 * and then the asynchronous container opening, and OpenContainerOpenFile finally opens the file.
 * The device and container are cached in static fields and reused until the device disconnects or
 * CloseContainer disposes the container.
 */
#region Using Statements
using System;
using System.IO;
using System.Xml.Serialization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace HappyPong.PelteRex
{
    public static class XnaInterface
    {
        /// <summary>
        /// Carries one pending open request as the async state through both the selector callback
        /// and the container-opening callback.
        /// </summary>
        private class XnaFileInfo
        {
            public string fileName;
            public FileMode fileMode;
            public Action<Stream> callAfterOpening = null;
        }
        /// <summary>
        /// Set while the device selector is showing, so a second open request made in that time is
        /// refused rather than queued.
        /// </summary>
        public static bool OpenDeviceInProgress = false;
        private static StorageDevice _Device = null;
        private static StorageContainer _Container = null;

        public static void CloseContainer()
        {
            if (_Container != null)
            {
                _Container.Dispose();
                _Container = null;
            }
        }

        private static void OpenContainerOpenFile(IAsyncResult result)
        {
            // The container stays open for later requests until CloseContainer disposes it; one
            // left from a device that was pulled is disposed before the new one takes its place.
            CloseContainer();
            _Container = _Device.EndOpenContainer(result);
            XnaFileInfo fileInfo = result.AsyncState as XnaFileInfo;
            if (fileInfo != null)
            {
                Stream stream = OpenContainerFile(fileInfo.fileName, fileInfo.fileMode);
                if (fileInfo.callAfterOpening != null)
                    fileInfo.callAfterOpening(stream);
            }
        }

        private static Stream OpenContainerFile(string fileName, FileMode fileMode)
        {
            Stream stream = null;
            // A missing file yields a null stream for FileMode.Open, so read callbacks receive
            // null; for FileMode.Create the file is made with CreateNew.
            if (_Container.FileExists(fileName))
                stream = _Container.OpenFile(fileName, fileMode);
            else
            {
                if (fileMode == FileMode.Create)
                    stream = _Container.OpenFile(fileName, FileMode.CreateNew);
            }
            return stream;
        }

        private static bool OpenFile(string fileName, Action<Stream> callAfterOpening, FileMode fileMode)
        {
            // Returns false only when a selector is already pending; that request is dropped and
            // its callback never runs.
            if (_Container == null || _Container.IsDisposed || _Device == null || !_Device.IsConnected)
            {
                if (OpenDeviceInProgress == true)
                    return false;
                OpenDeviceInProgress = true;
                XnaFileInfo fileInfo = new XnaFileInfo();
                fileInfo.fileName = fileName;
                fileInfo.callAfterOpening = callAfterOpening;
                fileInfo.fileMode = fileMode;
                StorageDevice.BeginShowSelector(PickDeviceOpenContainer, fileInfo);
                return true;
            }
            else       // A container is open !
            {
                Stream stream = OpenContainerFile(fileName, fileMode);
                if (callAfterOpening != null)
                    callAfterOpening(stream);
                return true;
            }
        }

        public static bool OpenFileForReading(string fileName, Action<Stream> callAfterOpening)
        {
            return OpenFile(fileName, callAfterOpening, FileMode.Open);
        }

        public static bool OpenFileForWriting(string fileName, Action<Stream> callAfterOpening)
        {
            return OpenFile(fileName, callAfterOpening, FileMode.Create);
        }

        private static void PickDeviceOpenContainer(IAsyncResult result)
        {
            _Device = StorageDevice.EndShowSelector(result);
            OpenDeviceInProgress = false;
            // If no connected device was chosen, the pending request ends here without its
            // callback being called, and the next OpenFile shows the selector again.
            if (_Device != null && _Device.IsConnected)
            {
                result = _Device.BeginOpenContainer("Window Title Here", OpenContainerOpenFile, result.AsyncState);
            }
            else
                _Device = null;       // Ditch to select another device, typically no storagedevice available !
        }
    }
}
