/*
 * Runs the game's opening sequence: a splash image shown for 450 frames, then a background with a
 * blinking billboard that loops until a gamer's PauseOrQuit input is seen, after which the
 * billboard slides up and the storage device selector opens. Draw drives all the timed animation
 * and starts the selector request. Update reads controllers, fades in the prompt and asks for
 * sign-in on controllers with no signed-in gamer. GetDevice, the selector callback, opens the
 * device's container, copies default XML files into it when they are missing or unreadable, and
 * loads them into shared Game1 documents; any failure sets deviceError so Update can offer a retry
 * with A or an exit with B.
 */
using System.IO;
using System.Xml;
using Microsoft.Xna.Framework.Storage;
using System;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Academy_Trivia.GameScreens
{
    // ====================================================================================
    //         The intro screen for the game
    // ====================================================================================
    internal class IntroScreen
    {
        // ============================================================
        //                    Globals Variables
        // ============================================================ 
        private float billboardOffset;

        /// <summary>
        /// Set by Draw when the first billboard blink cycle completes; it turns on the Press Start
        /// prompt and Update's controller handling, and Draw clears it again once enter is set.
        /// </summary>
        private bool proceed;

        /// <summary>
        /// Set by Update when a gamer's PauseOrQuit input is seen; from then on Draw stops the
        /// blink cycle and slides the billboard up toward the storage selector.
        /// </summary>
        private bool enter;

        /// <summary>
        /// Frame counter of the billboard blink cycle in Draw; it runs from 10 to 161 and then
        /// wraps back to 10, so one cycle lasts 152 frames.
        /// </summary>
        int counter = 10;

        /// <summary>
        /// Being static, it can be read by the textColor field initializer below, which an instance
        /// field could not be.
        /// </summary>
        private static int textAlpha = 0;

        /// <summary>
        /// Colour of the Press Start prompt; because Color is a value built once, Update rebuilds
        /// it whenever textAlpha changes.
        /// </summary>
        private Color textColor = new Color(255, 255, 255, textAlpha);

        public StorageDevice thisStorageDevice;

        /// <summary>
        /// Container paths of the settings and profiles files, built by GetDevice from devicePath.
        /// </summary>
        private string settingsPath;

        private string profilesPath;

        /// <summary>
        /// Frames counted by Draw after the billboard has finished rising; the menu opens only once
        /// it passes 100, so the autosave icon shows for at least 101 frames.
        /// </summary>
        private int delay;

        /// <summary>
        /// Path of the opened storage container, set by GetDevice and cleared by a reset; every
        /// container file name is combined with it.
        /// </summary>
        public static string devicePath;

        /// <summary>
        /// True while a selector request is outstanding or after one has succeeded; Draw and the
        /// retry in Update start a request only when it is false, and GetDevice clears it on
        /// failure so a retry can start a new one.
        /// </summary>
        public static bool guideRequested = false;

        /// <summary>
        /// True between OpenContainer and Dispose in GetDevice.
        /// </summary>
        public static bool containerOpen = false;

        /// <summary>
        /// Device from the last selector callback; Draw waits for it to be non-null before moving
        /// to the menu, and the retry path clears it first.
        /// </summary>
        public static StorageDevice device = null;

        XmlNodeList gameResetNodeList; // Retrieve <GameReset> nodes from the storage device

        XmlNodeList tutorialNodeList; // Retrieve <Tutorial> nodes from the storage device

        bool gameReset; // Used to determine whether the question count files are reset

        /// <summary>
        /// Read by GetDevice from the first Tutorial element of the settings document; a reset does
        /// not clear it.
        /// </summary>
        public static bool tutorial;

        /// <summary>
        /// Set by GetDevice when no usable device comes back or any load step throws; it stops the
        /// normal input and the slide, shows the error image and enables the A/B choice in Update.
        /// </summary>
        public static bool deviceError = false;

        /// <summary>
        /// Controller of the gamer who pressed PauseOrQuit; it is wrapped in the StateObject passed
        /// with each selector request.
        /// </summary>
        PlayerIndex storageObject;

        /// <summary>
        /// False while the splash image plays; Draw sets it after 450 frames, and both Update
        /// branches act only when it is true.
        /// </summary>
        public static bool intro = false;

        int counterIntro = 0;

        /// <summary>
        /// Scratch flag for the Start checks in Update: true when a signed-in gamer uses the
        /// controller being checked.
        /// </summary>
        bool ignore;

        /// <summary>
        /// Set by Update when Start is pressed on a controller with no signed-in gamer; Draw
        /// consumes it by opening the sign-in guide.
        /// </summary>
        bool notSignedIn;

        /// <summary>
        /// Controller of the gamer who took control, kept in a static field so it can be read
        /// without this instance.
        /// </summary>
        public static PlayerIndex preserveControllingPlayer;

        /// <summary>
        /// When set, the next Update restores the intro fields to their starting values; tutorial,
        /// storageObject, preserveControllingPlayer and gameReset keep theirs.
        /// </summary>
        public static bool resetIntro = false;
        // *************************************************************************


        bool corruptFile = false;

        // ============================================================
        //                        Update function
        // ============================================================
        public void Update(GameTime gameTime)
        {
            // A reset puts counter back at 10, the value the blink cycle starts and wraps at, and
            // clears resetIntro itself so the reset runs once.
            if (resetIntro)
            {
                billboardOffset = 0;
                counter = 10;
                proceed = false;
                enter = false;
                textAlpha = 0;
                textColor = new Color(255, 255, 255, textAlpha);
                guideRequested = false;
                thisStorageDevice = null;
                settingsPath = null;
                profilesPath = null;
                delay = 0;
                devicePath = null;
                containerOpen = false;
                deviceError = false;
                device = null;
                gameResetNodeList = null;
                tutorialNodeList = null;
                intro = false;
                counterIntro = 0;
                ignore = false;
                notSignedIn = false;
                resetIntro = false;
            }

            // Error state: any controller's A reopens the storage selector for the same controller
            // as before, and B flags the game to exit. Once the first A press sets guideRequested,
            // later pads in the loop cannot start a second request.
            if (deviceError && intro)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (ScreenManager.gamepad[i].AButton && !Guide.IsVisible && !guideRequested)
                    {
                        // Clearing device first stops Draw from reaching the menu with a device
                        // kept from a request that failed by exception, now that deviceError is
                        // false again.
                        device = null;
                        deviceError = false;
                        guideRequested = true;
                        Guide.BeginShowStorageDeviceSelector(GetDevice, new StateObject(storageObject));
                    }

                    if (ScreenManager.gamepad[i].BButton)
                    {
                        ScreenManager.isExiting = true;
                    }
                }
            }

            // Normal state: the signed-in gamers are copied each frame into Game1.gamer slots 0 to
            // Count-1, and gamepad state i is read from controller i, not from that gamer's
            // controller.
            if (deviceError == false && intro)
            {
                if (Gamer.SignedInGamers.Count > 0)
                {
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        Game1.gamer[i] = Gamer.SignedInGamers[i];
                        Game1.gamepads[i] = GamePad.GetState((PlayerIndex)i, GamePadDeadZone.IndependentAxes);
                    }
                }

                // Controller input is handled only after the first blink cycle has finished.
                if (proceed)
                {
                    // The four Start blocks differ only in the controller they check; each one
                    // asks for the sign-in guide when no signed-in gamer uses that controller.
                    if(GamePad.GetState(PlayerIndex.One).Buttons.Start == ButtonState.Pressed)
                    {
                        ignore = false;

                        for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        {
                            if (Game1.gamer[i].PlayerIndex == PlayerIndex.One)
                                ignore = true;
                        }

                        if (!ignore)
                        {
                            notSignedIn = true;
                        }
                    }

                    if (GamePad.GetState(PlayerIndex.Two).Buttons.Start == ButtonState.Pressed)
                    {
                        ignore = false;

                        for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        {
                            if (Game1.gamer[i].PlayerIndex == PlayerIndex.Two)
                                ignore = true;
                        }

                        if (!ignore)
                        {
                            notSignedIn = true;
                        }
                    }

                    if (GamePad.GetState(PlayerIndex.Three).Buttons.Start == ButtonState.Pressed)
                    {
                        ignore = false;

                        for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        {
                            if (Game1.gamer[i].PlayerIndex == PlayerIndex.Three)
                                ignore = true;
                        }

                        if (!ignore)
                        {
                            notSignedIn = true;
                        }
                    }

                    if (GamePad.GetState(PlayerIndex.Four).Buttons.Start == ButtonState.Pressed)
                    {
                        ignore = false;

                        for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        {
                            if (Game1.gamer[i].PlayerIndex == PlayerIndex.Four)
                                ignore = true;
                        }

                        if (!ignore)
                        {
                            notSignedIn = true;
                        }
                    }

                    // The first slot, in order 0 to 3, whose PauseOrQuit is set becomes the
                    // controlling player; the same slot number indexes both ScreenManager.gamepad
                    // and Game1.gamer, and that gamer's controller is kept for the storage
                    // request.
                    if (ScreenManager.gamepad[0].PauseOrQuit)
                    {
                        Game1.controllingPlayer = 0;
                        storageObject = Game1.gamer[0].PlayerIndex;
                        preserveControllingPlayer = Game1.gamer[0].PlayerIndex;
                        enter = true;
                    }
                    else if (ScreenManager.gamepad[1].PauseOrQuit)
                    {
                        Game1.controllingPlayer = 1;
                        storageObject = Game1.gamer[1].PlayerIndex;
                        preserveControllingPlayer = Game1.gamer[1].PlayerIndex;
                        enter = true;
                    }
                    else if (ScreenManager.gamepad[2].PauseOrQuit)
                    {
                        Game1.controllingPlayer = 2;
                        storageObject = Game1.gamer[2].PlayerIndex;
                        preserveControllingPlayer = Game1.gamer[2].PlayerIndex;
                        enter = true;
                    }
                    else if (ScreenManager.gamepad[3].PauseOrQuit)
                    {
                        Game1.controllingPlayer = 3;
                        storageObject = Game1.gamer[3].PlayerIndex;
                        preserveControllingPlayer = Game1.gamer[3].PlayerIndex;
                        enter = true;
                    }

                    // The prompt fades in by 5 alpha per Update while proceed holds: from 0 it
                    // reaches 255 after 51 updates and then stays there.
                    if (textAlpha < 255)
                    {
                        textAlpha += 5;
                        textColor = new Color(255, 255, 255, textAlpha);
                    }

                }
            }
        }
        // *************************************************************************


        // ============================================================
        //                       Draw Function
        // ============================================================   
        public void Draw(SpriteBatch spriteBatch)
        {
            // The intro batch uses non-premultiplied blending, so the alpha in textColor fades the
            // prompt directly.
            Game1.spriteBatchIntro.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // Splash: Game1.DD is drawn for 450 frames; on the 451st call intro turns true and
            // nothing is drawn that frame.
            if (!intro)
            {
                if (counterIntro < 450)
                {
                    counterIntro++;

                    Game1.spriteBatchIntro.Draw(Game1.DD, new Vector2(0, 0), Color.White);
                }
                else
                {
                    intro = true;
                }
            }
            else
            {

                Game1.spriteBatchIntro.Draw(Game1.introBackground, new Vector2(0, 0), Color.White);

                // Until PauseOrQuit is seen, counter picks the billboard frame: 10 to 20 unlit,
                // then Default and HalfLit alternate every 10 frames up to 100, then FullLit and
                // unlit alternate every 15 frames up to 160. These frames go through
                // Game1.spriteBatch rather than the intro batch.
                if (!enter)
                {
                    if (counter <= 20)
                    {
                        Game1.spriteBatch.Draw(Game1.introBillboardNoneLit, Game1.billboardPos, Color.White);
                        counter++;
                    }
                    else if (counter > 20 && counter <= 30 || counter > 40 && counter <= 50 || counter > 60 && counter <= 70
                     || counter > 80 && counter <= 90)
                    {
                        Game1.spriteBatch.Draw(Game1.introBillboardDefault, Game1.billboardPos, Color.White);
                        counter++;
                    }
                    else if (counter > 30 && counter <= 40 || counter > 50 && counter <= 60 || counter > 70 && counter <= 80
                     || counter > 90 && counter <= 100)
                    {
                        Game1.spriteBatch.Draw(Game1.introBillboardHalfLit, Game1.billboardPos, Color.White);
                        counter++;
                    }
                    else if (counter > 100 && counter <= 115 || counter > 130 && counter <= 145)
                    {
                        Game1.spriteBatch.Draw(Game1.introBillboardFullLit, Game1.billboardPos, Color.White);
                        counter++;
                    }
                    else if (counter > 115 && counter <= 130 || counter > 145 && counter <= 160)
                    {
                        Game1.spriteBatch.Draw(Game1.introBillboardNoneLit, Game1.billboardPos, Color.White);
                        counter++;
                    }
                    else
                    {
                        // Past 160 the cycle restarts at 10, and proceed is on from the first
                        // completed cycle onward.
                        Game1.spriteBatch.Draw(Game1.introBillboardNoneLit, Game1.billboardPos, Color.White);
                        counter = 10;
                        proceed = true;
                    }
                }

                if (proceed)
                {
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFont, "Press Start", Game1.continuePos, textColor);

                    // The sign-in guide opens with one pane and without requiring online profiles;
                    // any exception from it is discarded, and the flag is cleared either way, so
                    // only a later Start press asks again.
                    if (notSignedIn && !Guide.IsVisible)
                    {
                        try
                        {
                            Guide.ShowSignIn(1, false);
                        }
                        catch (Exception)
                        {
 
                        }

                        notSignedIn = false;
                    }
                }

                Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontIntro, "   Created by MidaLor Productions \r\n Copyright 2009,All Rights Reserved", Game1.copyrightPos, Color.White);

                // Clearing proceed hides the prompt and stops Update's controller handling while
                // storage is chosen.
                if (enter && !deviceError)
                {
                    proceed = false;

                    // The billboard rises 0.7 pixels per frame: starting at 0 it passes -60 after
                    // 86 frames, at -60.2, and the int cast truncates the drawn offset toward
                    // zero, to -60.
                    if (billboardOffset > -60)
                    {
                        billboardOffset -= 0.7f;
                        Game1.spriteBatchIntro.Draw(Game1.introBillboardFullLit, Game1.billboardPos + new Vector2(0, (int)billboardOffset), Color.White);                      
                    }
                    else
                    {
                        // Once risen, the billboard stays there and the autosave icon shows while
                        // the storage selector runs.
                        Game1.spriteBatchIntro.Draw(Game1.introBillboardFullLit, Game1.billboardPos + new Vector2(0, (int)billboardOffset), Color.White);

                        Game1.spriteBatchIntro.Draw(Game1.autosave, Game1.playerCardCenter + new Vector2(440, -200), Color.White);
                        delay++;

                        StateObject stateObj = new StateObject(storageObject);

                        // At most one request starts here: guideRequested stays true after a
                        // success, and when GetDevice clears it on failure this branch is skipped
                        // because deviceError is set, so the retry goes through Update.
                        if (!Guide.IsVisible && !guideRequested)
                        {
                            guideRequested = true;
                            Guide.BeginShowStorageDeviceSelector(GetDevice, stateObj);
                        }

                        // The menu opens once an accepted device is held and at least 101 frames
                        // have passed in this branch.
                        if (device != null && delay > 100 && deviceError == false)
                        {
                            ScreenManager.gameState = GameState.Menu;
                        }
                    }
                }

                // The error image is drawn over everything else drawn this frame.
                if (deviceError)
                {
                    Game1.spriteBatchIntro.Draw(Game1.deviceError, Game1.questionCardPos, Color.White);
                }
            }

            Game1.spriteBatchIntro.End();
        }
        // *************************************************************************


        public void GetDevice(IAsyncResult result)
        {
            // Selector callback: it ends the request and takes the chosen device, and a null
            // result is treated as an error below.
            device = Guide.EndShowStorageDeviceSelector(result);

            if (device != null)
            {
                try
                {
                    // A device that is not connected counts as an error, as does any exception
                    // thrown in this block, which the outer catch turns into deviceError.
                    if (device.IsConnected)
                    {
                        Game1.gameSettings.gameDevice = device;

                        // containerOpen stops a second OpenContainer call while one is open. It is
                        // cleared whenever the container is disposed.
                        if (!containerOpen)
                        {
                            Game1.gameSettings.gameContainer = device.OpenContainer(Game1.gameSettings.gameName);
                            containerOpen = true;
                        }

                        devicePath = Game1.gameSettings.gameContainer.Path;

                        // When the container has no settings copy, the relative file settings.xml
                        // is loaded, saved into the container and reloaded from there, so
                        // Game1.settings ends up holding the container copy.
                        settingsPath = Path.Combine(devicePath, "setting.xml");

                        if (!File.Exists(settingsPath))
                        {
                            Game1.settings.Load("settings.xml");
                            Game1.settings.Save(settingsPath);
                            Game1.settings.Load(settingsPath);
                        }
                        else
                        {
                            // An unreadable copy is replaced the same way: the catch only marks
                            // corruptFile, and finally restores the default, then clears the flag
                            // so the next file's check starts false. If the restore itself throws,
                            // the outer catch reports a device error.
                            try
                            {
                                Game1.settings.Load(settingsPath);
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.settings.Load("settings.xml");
                                    Game1.settings.Save(settingsPath);
                                    Game1.settings.Load(settingsPath);
                                    corruptFile = false;
                                }
                            }
                        }

                        // Profiles follow the same missing-or-corrupt rule, using profiles.xml as
                        // the default.
                        profilesPath = Path.Combine(devicePath, "profiles.xml");

                        if (!File.Exists(profilesPath))
                        {
                            Game1.profiles.Load("profiles.xml");
                            Game1.profiles.Save(profilesPath);
                            Game1.profiles.Load(profilesPath);
                        }
                        else
                        {
                            try
                            {
                                Game1.profiles.Load(profilesPath);
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.profiles.Load("profiles.xml");
                                    Game1.profiles.Save(profilesPath);
                                    Game1.profiles.Load(profilesPath);
                                    corruptFile = false;
                                }
                            }
                        }

                        // Both flags come from the first matching element. A missing element gives
                        // null from the list indexer, and text other than true or false makes
                        // Convert.ToBoolean throw; either way the outer catch sets deviceError.
                        gameResetNodeList = Game1.settings.GetElementsByTagName("GameReset");
                        tutorialNodeList = Game1.settings.GetElementsByTagName("Tutorial");

                        gameReset = Convert.ToBoolean(gameResetNodeList[0].InnerText);

                        tutorial = Convert.ToBoolean(tutorialNodeList[0].InnerText);
                            
                        // If GameReset is true or any of the eight category count files is
                        // missing, all eight are restored from their defaults, even those present:
                        // for example, if only art-count.xml is missing, every count file is
                        // rewritten.
                        if (gameReset || !File.Exists(Path.Combine(devicePath, "history-count.xml")) || !File.Exists(Path.Combine(devicePath, "sports-count.xml")) ||
                            !File.Exists(Path.Combine(devicePath, "academy-count.xml")) || !File.Exists(Path.Combine(devicePath, "entertainment-count.xml")) ||
                            !File.Exists(Path.Combine(devicePath, "art-count.xml")) || !File.Exists(Path.Combine(devicePath, "books-count.xml")) ||
                            !File.Exists(Path.Combine(devicePath, "geography-count.xml")) || !File.Exists(Path.Combine(devicePath, "science-count.xml")))
                        {
                            Game1.historyCount.Load("history-count.xml");
                            Game1.historyCount.Save(Path.Combine(devicePath, "history-count.xml"));
                            Game1.historyCount.Load(Path.Combine(devicePath, "history-count.xml"));
                            Game1.sportsCount.Load("sports-count.xml");
                            Game1.sportsCount.Save(Path.Combine(devicePath, "sports-count.xml"));
                            Game1.sportsCount.Load(Path.Combine(devicePath, "sports-count.xml"));
                            Game1.academyCount.Load("academy-count.xml");
                            Game1.academyCount.Save(Path.Combine(devicePath, "academy-count.xml"));
                            Game1.academyCount.Load(Path.Combine(devicePath, "academy-count.xml"));
                            Game1.entertainmentCount.Load("entertainment-count.xml");
                            Game1.entertainmentCount.Save(Path.Combine(devicePath, "entertainment-count.xml"));
                            Game1.entertainmentCount.Load(Path.Combine(devicePath, "entertainment-count.xml"));
                            Game1.artCount.Load("art-count.xml");
                            Game1.artCount.Save(Path.Combine(devicePath, "art-count.xml"));
                            Game1.artCount.Load(Path.Combine(devicePath, "art-count.xml"));
                            Game1.booksCount.Load("books-count.xml");
                            Game1.booksCount.Save(Path.Combine(devicePath, "books-count.xml"));
                            Game1.booksCount.Load(Path.Combine(devicePath, "books-count.xml"));
                            Game1.geographyCount.Load("geography-count.xml");
                            Game1.geographyCount.Save(Path.Combine(devicePath, "geography-count.xml"));
                            Game1.geographyCount.Load(Path.Combine(devicePath, "geography-count.xml"));
                            Game1.scienceCount.Load("science-count.xml");
                            Game1.scienceCount.Save(Path.Combine(devicePath, "science-count.xml"));
                            Game1.scienceCount.Load(Path.Combine(devicePath, "science-count.xml"));

                            // GameReset is then written back as false and saved, so this full
                            // restore happens once per request in the settings.
                            gameResetNodeList[0].InnerText = "false";

                            Game1.settings.Save(settingsPath);
                            Game1.settings.Load(settingsPath);
                        }
                        else
                        {
                            // Otherwise each count file is loaded on its own, and only a corrupt
                            // one is replaced by its default, with the same corruptFile pattern as
                            // the settings.
                            try
                            {
                                Game1.historyCount.Load(Path.Combine(devicePath, "history-count.xml"));
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.historyCount.Load("history-count.xml");
                                    Game1.historyCount.Save(Path.Combine(devicePath, "history-count.xml"));
                                    Game1.historyCount.Load(Path.Combine(devicePath, "history-count.xml"));
                                    corruptFile = false;
                                }
                            }

                            try
                            {
                                Game1.sportsCount.Load(Path.Combine(devicePath, "sports-count.xml"));
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.sportsCount.Load("sports-count.xml");
                                    Game1.sportsCount.Save(Path.Combine(devicePath, "sports-count.xml"));
                                    Game1.sportsCount.Load(Path.Combine(devicePath, "sports-count.xml"));
                                    corruptFile = false;
                                }
                            }

                            try
                            {
                                Game1.academyCount.Load(Path.Combine(devicePath, "academy-count.xml"));
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.academyCount.Load("academy-count.xml");
                                    Game1.academyCount.Save(Path.Combine(devicePath, "academy-count.xml"));
                                    Game1.academyCount.Load(Path.Combine(devicePath, "academy-count.xml"));
                                    corruptFile = false;
                                }
                            }

                            try
                            {
                                Game1.entertainmentCount.Load(Path.Combine(devicePath, "entertainment-count.xml"));
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.entertainmentCount.Load("entertainment-count.xml");
                                    Game1.entertainmentCount.Save(Path.Combine(devicePath, "entertainment-count.xml"));
                                    Game1.entertainmentCount.Load(Path.Combine(devicePath, "entertainment-count.xml"));
                                    corruptFile = false;
                                }
                            }

                            try
                            {
                                Game1.artCount.Load(Path.Combine(devicePath, "art-count.xml"));
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.artCount.Load("art-count.xml");
                                    Game1.artCount.Save(Path.Combine(devicePath, "art-count.xml"));
                                    Game1.artCount.Load(Path.Combine(devicePath, "art-count.xml"));
                                    corruptFile = false;
                                }
                            }

                            try
                            {
                                Game1.booksCount.Load(Path.Combine(devicePath, "books-count.xml"));
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.booksCount.Load("books-count.xml");
                                    Game1.booksCount.Save(Path.Combine(devicePath, "books-count.xml"));
                                    Game1.booksCount.Load(Path.Combine(devicePath, "books-count.xml"));
                                    corruptFile = false;
                                }
                            }

                            try
                            {
                                Game1.geographyCount.Load(Path.Combine(devicePath, "geography-count.xml"));
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.geographyCount.Load("geography-count.xml");
                                    Game1.geographyCount.Save(Path.Combine(devicePath, "geography-count.xml"));
                                    Game1.geographyCount.Load(Path.Combine(devicePath, "geography-count.xml"));
                                    corruptFile = false;
                                }
                            }

                            try
                            {
                                Game1.scienceCount.Load(Path.Combine(devicePath, "science-count.xml"));
                            }
                            catch (Exception ex)
                            {
                                corruptFile = true;
                            }
                            finally
                            {
                                if (corruptFile)
                                {
                                    Game1.scienceCount.Load("science-count.xml");
                                    Game1.scienceCount.Save(Path.Combine(devicePath, "science-count.xml"));
                                    Game1.scienceCount.Load(Path.Combine(devicePath, "science-count.xml"));
                                    corruptFile = false;
                                }
                            }
                        }

                        // The container is disposed after every load, and by the catch below if an
                        // exception skips this, so a retry opens a new one.
                        Game1.gameSettings.gameContainer.Dispose();
                        containerOpen = false;
                    }
                    else
                    {
                        // Not connected: report the error and clear guideRequested so the A press
                        // in Update can retry.
                        deviceError = true;
                        guideRequested = false;
                    }
                }
                catch (Exception ex)
                {
                    // Dispose only if OpenContainer succeeded, so no container is disposed twice.
                    if (containerOpen)
                    {
                        Game1.gameSettings.gameContainer.Dispose();
                        containerOpen = false;
                    }
                    deviceError = true;
                    guideRequested = false;
                }
            }
            else
            {
                // No device chosen: handled the same way as a disconnected one.
                deviceError = true;
                guideRequested = false;
            }
        }
    }
    // *************************************************************************

    public class StateObject
    {
        /// <summary>
        /// Controller passed as async state with each selector request; GetDevice does not read it
        /// back.
        /// </summary>
        public PlayerIndex thisPlayer;

        public StateObject(PlayerIndex thisPlayer)
        {
            this.thisPlayer = thisPlayer;
        }
    }
}
// *************************************************************************
