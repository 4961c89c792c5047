using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace HappyPong.PelteRex
{
    /// <summary>
    /// Keeps a descending list of NUMBER_OF_FIELDS scores, persisted as XML in the user's storage
    /// container.
    /// </summary>
    class GameFiles
    {
        public const int NUMBER_OF_FIELDS = 10;
        public const string ContainerName = "HappyPong";
        public const string HighScoreFileName = "highscores.xml";
        static public List<int> HighScores;
        /// <summary>
        /// Default table is 1000, 900, ... 100; it stays in effect unless a saved file is read over
        /// it.
        /// </summary>
        public static void InitilizeHighScores()
        {
            int highScore = 0;
            HighScores = new List<int>();
            for (int i = 0; i < NUMBER_OF_FIELDS; i++)
            {
                highScore = 1000 - (i * 100);
                HighScores.Add(highScore);
            }
            LoadHighScores();
        }

        /// <summary>
        /// Loading may finish later on the selector callback, so HighScores can be replaced after
        /// this returns.
        /// </summary>
        static void LoadHighScores()
        {
            // if already connected to storage device, proceed
            if (Game1.StorageDevice != null && Game1.StorageDevice.IsConnected)
            {
                LoadHighScoresCallback(null);
            }
            else
            {
                // otherwise prompt the user to select one, provided we aren't already doing so
                if (!Guide.IsVisible)
                {
                    // Skipped entirely while the Guide is visible, leaving the default scores.
                    StorageDevice.BeginShowSelector(LoadHighScoresCallback, null);
                }
            }
        }

        /// <summary>
        /// Called directly with null when a device is already connected, or by the selector when
        /// the user picks one.
        /// </summary>
        static void LoadHighScoresCallback(IAsyncResult result)
        {
            if (result != null && result.IsCompleted)
            {
                Game1.StorageDevice = StorageDevice.EndShowSelector(result);
            }

            // if we have a valid storage device, proceed
            if (Game1.StorageDevice != null && Game1.StorageDevice.IsConnected)
            {
                // open a storage container
                using (StorageContainer container = OpenContainer(Game1.StorageDevice, ContainerName))
                {
                    // get the path of the save game
                    string filename = HighScoreFileName;


                        // ...and if we have a save file, read from it
                        if (container.FileExists(filename))
                        {
                            // open the filestream
                            using (Stream fileStream = container.OpenFile(filename, FileMode.Open))
                            {
                                // read from the filestream
                                XmlSerializer serializer3 = new XmlSerializer(typeof(List<int>));
                                // The loaded list replaces the table as is; its length and order
                                // are not checked.
                                HighScores = (List<int>)serializer3.Deserialize(fileStream);
                            }
                        }
                }
            }
        }

        /// <summary>
        /// The score goes above the first lower entry; ties do not displace existing scores.
        /// </summary>
        public static void SaveHighScores(Game1.PlayerStruct player)
        {
            for (int i = 0; i < GameFiles.NUMBER_OF_FIELDS; i++)
            {
                if (player.score > HighScores[i])
                {
                    HighScores.Insert(i, player.score); // Move everything up and add this entry in its place
                    // After inserting, the list has NUMBER_OF_FIELDS+1 entries, so index
                    // NUMBER_OF_FIELDS is the one pushed off the end.
                    HighScores.RemoveAt(GameFiles.NUMBER_OF_FIELDS); // Delete Last entry
                    break; // Order is already fixed; exit loop
                }
            }


            // if already connected to storage device, proceed
            if (Game1.StorageDevice != null && Game1.StorageDevice.IsConnected)
            {
                SaveHighScoresCallback(null);
            }
            else
            {
                // otherwise prompt the user to select one, provided we aren't already doing so
                if (!Guide.IsVisible)
                {
                    StorageDevice.BeginShowSelector(SaveHighScoresCallback, null);
                }
            }
        }

        static void SaveHighScoresCallback(IAsyncResult result)
        {
            if (result != null && result.IsCompleted)
            {
                Game1.StorageDevice = StorageDevice.EndShowSelector(result);
            }

            // if we have a valid storage device, proceed
            if (Game1.StorageDevice != null && Game1.StorageDevice.IsConnected)
            {
                using (StorageContainer container = OpenContainer(Game1.StorageDevice, ContainerName))
                {
                    // Get the path of the save game
                    string filename = HighScoreFileName;

                    // Open the file
                    using (Stream fileStream = container.OpenFile(filename, FileMode.Create))
                    {
                        // Convert the object to XML data and put it in the stream
                        XmlSerializer serializer = new XmlSerializer(typeof(List<int>));
                        serializer.Serialize(fileStream, HighScores);
                    }
                }
            }

        }

        /// <summary>
        /// Blocks the calling thread until the container opens.
        /// </summary>
        internal static StorageContainer OpenContainer(StorageDevice storageDevice, string saveGameName)
        {
            IAsyncResult result = storageDevice.BeginOpenContainer(saveGameName, null, null);

            // Wait for the WaitHandle to become signaled.
            result.AsyncWaitHandle.WaitOne();

            StorageContainer container = storageDevice.EndOpenContainer(result);

            // Close the wait handle.
            result.AsyncWaitHandle.Close();

            return container;
        }
    }

}
