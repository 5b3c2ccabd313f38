/*
 * Stores two on/off options and reads them from compiled XNA content as two consecutive booleans.
 */
using Microsoft.Xna.Framework.Content;

namespace XMLContentShared
{
    public class SettingsData
    {
        bool gameReset;
        bool tutorial;

        public bool GameReset
        {
            get { return gameReset; }
            set { gameReset = value; }
        }

        public bool Tutorial
        {
            get { return tutorial; }
            set { tutorial = value; }
        }

        public class XMLReader : ContentTypeReader<SettingsData>
        {
            protected override SettingsData Read(ContentReader input, SettingsData existingInstance)
            {
                SettingsData settings = new SettingsData();

                // ReadBoolean consumes one byte and returns true when that byte is nonzero.
                // GameReset must be read first because the stream carries no field names.
                settings.GameReset = input.ReadBoolean();
                settings.Tutorial = input.ReadBoolean();

                return settings;
            }
        }
    }
}
