/*
 * Carries the same three public fields as GameData, with no behavior: a storage device, a
 * container opened on it and the title used as the container name.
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
    public class GameSettings
    {
        public StorageDevice gameDevice;
        public StorageContainer gameContainer;
        public string gameName = "Academy Trivia";
    }
}
