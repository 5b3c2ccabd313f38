/*
 * Holds the storage device, the container opened on it and the title used as the container name;
 * GameSelection opens and disposes that container through Game1.gameData.
 */
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace Academy_Trivia
{
    public class GameData
    {
        public StorageDevice gameDevice;
        public StorageContainer gameContainer;
        public string gameName = "Academy Trivia";
    }
}
