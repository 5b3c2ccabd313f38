/*
 * Runs the options screen, whose one setting is a tutorial on/off flag stored in the shared
 * settings XML document. Update reads the flag from the document, handles menu input and toggles
 * the flag in both the document and IntroScreen. Pressing B or choosing the return item sets the
 * save flag, which blocks menu input. Draw then shows a save icon for a delay, writes the document
 * to the storage device and switches to the menu. If the write fails it shows an error image for a
 * while and sends the game back to the intro.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework.Storage;

namespace Academy_Trivia.GameScreens
{
    class Options
    {
        #region Fields
        private List<Text> optionsList = new List<Text>();
        /// <summary>
        /// Fetched once, when the type is first used, from the settings document; element 0 holds
        /// the flag as the text "true" or "false".
        /// </summary>
        private static XmlNodeList tutorialNodes = Academy_Trivia.Game1.settings.GetElementsByTagName("Tutorial");
        /// <summary>
        /// Index into optionsList: 0 is the tutorial toggle, 1 is the return item.
        /// </summary>
        private int selection = 0;
        /// <summary>
        /// Counts Draw frames while a save is pending, so the save icon shows before the write
        /// happens.
        /// </summary>
        private int delay = 0;
        private bool save = false;
        private bool containerOpen = false;
        private string filename;
        private int counterError = 0;
        private bool deviceError = false;
        #endregion

        #region Initialization
        public Options()
        {
            optionsList.Add(new Text("Tutorial", new Vector2(570, 360)));
            optionsList.Add(new Text("Return to Main Menu", new Vector2(475, 5)));
        }
        #endregion

        #region Positioning
        /// <summary>
        /// Moves each item down by the previous item's Y plus its height. The offset adds to the
        /// current position, so each call shifts the items again. For example, with the tutorial
        /// item at Y 360 and height h, the return item goes from Y 5 to 365 + h.
        /// </summary>
        public void UpdateTextPositioning()
        {
            for (int i = 1; i < optionsList.Count; i++)
            {
                optionsList[i].Position += 
                    new Vector2(0, optionsList[i-1].Position.Y + optionsList[i-1].Size.Y);
            }
        }
        #endregion

        #region Update and Draw
        public void Update(GameTime gameTime)
        {
            // Re-read every frame, so the document's text stays the source of truth for the flag.
            // Convert.ToBoolean throws if the text is anything other than true or false.
            IntroScreen.tutorial = System.Convert.ToBoolean(tutorialNodes[0].InnerText);

            // B always starts a save, so leaving with B also keeps any change made to the flag.
            if (ScreenManager.gamepad[Academy_Trivia.Game1.controllingPlayer].BButton)
                save = true;

            // Select different menu options.
            if (ScreenManager.gamepad[Academy_Trivia.Game1.controllingPlayer].Down ||
                ScreenManager.gamepad[Academy_Trivia.Game1.controllingPlayer].DpadDown)
            {
                if (save == false)
                {
                    // Wraps around, so pressing Down on the last item selects the first.
                    if (selection < optionsList.Count - 1)
                        selection++;
                    else
                        selection = 0;
                }
            }
            else if (ScreenManager.gamepad[Academy_Trivia.Game1.controllingPlayer].Up ||
                ScreenManager.gamepad[Academy_Trivia.Game1.controllingPlayer].DpadUp)
            {
                if (save == false)
                {
                    if (selection > 0)
                        selection--;
                    else
                        selection = optionsList.Count - 1;
                }
            }

            // Select a menu option.
            else if (ScreenManager.gamepad[Academy_Trivia.Game1.controllingPlayer].MenuSelection && 
                save == false)
            {
                switch (selection)
                {
                    case 0:	// Tutorial
                        // Both the XML text and the static flag are flipped, so the re-read at the
                        // start of the next Update agrees with the toggle.
                        if (IntroScreen.tutorial == true)
                        {
                            tutorialNodes[0].InnerText = "false";
                            IntroScreen.tutorial = false;
                        }
                        else
                        {
                            tutorialNodes[0].InnerText = "true";
                            IntroScreen.tutorial = true;
                        }
                        break;

                    case 1:	// Return to main menu
                        save = true;

                        break;

                    default:
                        break;
                }
            }

            for (int i = 0; i < optionsList.Count; i++)
            {
                // Active is only set when it differs from the selection, then every item is
                // updated.
                if (i == selection && optionsList[i].Active == false)
                    optionsList[i].Active = true;
                else if (i != selection && optionsList[i].Active == true)
                    optionsList[i].Active = false;

                optionsList[i].Update();
            }
        }
        public void Draw(SpriteBatch spriteBatch)
        {
            Academy_Trivia.Game1.spriteBatchIntro.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            Academy_Trivia.Game1.spriteBatchIntro.Draw(Academy_Trivia.Game1.introBackground, new Vector2(0, 0), Color.White);

            Academy_Trivia.Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "Options",
                Academy_Trivia.Game1.billboardPos + new Vector2(70, 70), Color.White);
            Academy_Trivia.Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontIntro, 
                "   Created by Brightfield Games \r\n Copyright 2009, All Rights Reserved", Academy_Trivia.Game1.copyrightPos,
                Color.White);

            foreach (Text item in optionsList)
                item.Draw(Academy_Trivia.Game1.spriteBatchIntro);

            switch (selection)
            {
                case 0:
                    // The on/off graphic is only drawn while the tutorial item is selected.
                    if (IntroScreen.tutorial == true)
                        Academy_Trivia.Game1.spriteBatchIntro.Draw(Game1.tutOn,
                            new Vector2(290, 400) + new Vector2(70, 0), Color.White);
                    else
                        Academy_Trivia.Game1.spriteBatchIntro.Draw(Game1.tutOff,
                            new Vector2(290, 400) + new Vector2(70, 0), Color.White);
                    break;

                default:
                    break;
            }

            // Check for saving
            if (save == true)
            {
                Academy_Trivia.Game1.spriteBatchIntro.Draw(Academy_Trivia.Game1.autosave,
                    Academy_Trivia.Game1.playerCardCenter + new Vector2(440, -200), Color.White);
                // The delay starts at 0 and goes up by one each frame, so the write happens on the
                // frame after it reaches 101. The icon shows for about 102 frames first.
                if (delay > 100)
                {
                    try
                    {
                        // Once deviceError is set, later saves skip the device and go to the error
                        // path until the error display resets it.
                        if (IntroScreen.device.IsConnected && deviceError == false)
                        {
                            // containerOpen keeps a second container from being opened while one
                            // is open.
                            if (containerOpen == false)
                            {
                                Academy_Trivia.Game1.gameSettings.gameContainer
                                    = IntroScreen.device.OpenContainer(Academy_Trivia.Game1.gameSettings.gameName);
                                containerOpen = true;
                            }

                            filename = Path.Combine(IntroScreen.devicePath, "setting.xml");
                            Academy_Trivia.Game1.settings.Save(filename);
                            // The document is reloaded from the file it was just written to.
                            // tutorialNodes was fetched from this document earlier.
                            Academy_Trivia.Game1.settings.Load(filename);

                            // The container is disposed and the flag cleared after each successful
                            // save, so the next save opens a fresh one.
                            Academy_Trivia.Game1.gameSettings.gameContainer.Dispose();
                            containerOpen = false;

                            delay = 0;
                            save = false;
                            ScreenManager.gameState = GameState.Menu;
                        }
                        else
                        {
                            deviceError = true;
                            save = false;
                            delay = 0;
                        }
                    }
                    catch (Exception)
                    {
                        // Only disposes when this screen opened the container, so a failure before
                        // OpenContainer disposes nothing.
                        if (containerOpen)
                        {
                            Academy_Trivia.Game1.gameSettings.gameContainer.Dispose();
                            containerOpen = false;
                        }
                        deviceError = true;
                        save = false;
                        delay = 0;
                    }
                }
                else
                    delay++;
            }

            // Check for device error.
            if (deviceError == true)
            {
                // Each Draw call adds one to the counter, so the error image stays up for 301
                // frames before the intro is reset and shown.
                spriteBatch.Draw(Academy_Trivia.Game1.deviceError2,
                    Academy_Trivia.Game1.questionCardPos, Color.White);
                counterError++;
                if (counterError > 300)
                {
                    deviceError = false;
                    counterError = 0;
                    IntroScreen.resetIntro = true;
                    ScreenManager.gameState = GameState.Intro;
                }
            }

            // Begin and End pair on every path, because the exception during a save is caught
            // inside the save block.
            Academy_Trivia.Game1.spriteBatchIntro.End();
        }
        #endregion
    }
}
