/*
 * Runs the end-of-game results screen. Draw plays an intro, reveals placings from fourth to first,
 * and advances announceTimer, revealTimer and autosaveTimer once per frame. Update reads those
 * timers to decide when input counts, when to save and when to leave. Setting the static doOnce
 * flag makes the next Update clear the last game's state and rebuild the place slots from Game1's
 * position, name and score arrays. The save then runs in order: an A press sets waitForDelay, Draw
 * sets saveStats 21 frames later, Update writes each player's XML stats and sets saved, and the
 * screen changes once autosaveTimer reaches 100.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// One instance holds the per-game display state. The public static flags are how the screen is
    /// reset and how its save sequence is stepped between Update and Draw.
    /// </summary>
    class FinalScreen
    {
        //Declare Variables
        public static bool doOnce = false;
        XmlDocument tempDoc = new XmlDocument();
        /// <summary>
        /// Name and score text for each place, filled during the doOnce reset. A null name means no
        /// player holds that place, and Draw skips that place's reveal.
        /// </summary>
        string fourthName, fourthPoints;
        /// <summary>
        /// Index into Game1's per-player arrays for the player in this place, used to fetch the
        /// gamer picture. It is -1 while the slot is empty.
        /// </summary>
        int fourthGamerIndex = -1;
        string thirdName, thirdPoints;
        int thirdGamerIndex = -1;
        string secondName, secondPoints;
        int secondGamerIndex = -1;
        string firstName, firstPoints;
        int firstGamerIndex = -1;
        /// <summary>
        /// Save handshake. Draw sets saveStats after the autosave icon has been up for 20 frames,
        /// Update writes the stats and sets saved, and saved must be true before the screen can
        /// leave.
        /// </summary>
        public static bool saveStats = false;
        public static bool saved = false;
        /// <summary>
        /// Set by an A press after the reveal. It makes Draw show the autosave icon and count
        /// autosaveTimer.
        /// </summary>
        public static bool waitForDelay = false;
        /// <summary>
        /// Frames counted by Draw while waitForDelay is set, capped at 100. Update leaves the
        /// screen only once it reaches 100.
        /// </summary>
        int autosaveTimer = 0;
        /// <summary>
        /// Scratch holders, reused for every stat that is read and rewritten during the save.
        /// </summary>
        XmlNodeList temp;
        int tempInt;
        /// <summary>
        /// Paths of each player's stats file, built from the device path and the player name plus
        /// ".xml".
        /// </summary>
        string filename0, filename1, filename2, filename3;
        /// <summary>
        /// Tracks whether the storage container is open, so the catch block can dispose it after a
        /// failure and a reopen is not attempted while one is held.
        /// </summary>
        bool containerOpen = false;
        /// <summary>
        /// Frames the device error card has been shown. At 301 the screen hands control back to the
        /// intro.
        /// </summary>
        int counterError = 0;
        /// <summary>
        /// Set when the storage device is disconnected or a save throws. While set, it blocks the
        /// exit to the menu, stops further save attempts and makes Draw show the error card.
        /// </summary>
        bool deviceError = false;
        /// <summary>
        /// Frame counters advanced by Draw. announceTimer runs the intro text and stops at 201.
        /// revealTimer runs the placing reveals and stops at 1501.
        /// </summary>
        int announceTimer = 0, revealTimer = 0;
        /// <summary>
        /// Direction of the pulsing place-banner fade: false while textAlphaPlaces climbs, true
        /// while it falls.
        /// </summary>
        bool toggleFade = false;
        /// <summary>
        /// Alphas for each place's name, score and picture (1 to 4) and for the place banner. Each
        /// steps by 5 per frame, so a fade from 0 to 255 takes 51 frames.
        /// </summary>
        static int textAlpha1 = 0, textAlpha2 = 0, textAlpha3 = 0, textAlpha4 = 0, textAlphaPlaces = 0;
        /// <summary>
        /// Tints built from the alphas above. Draw rebuilds them whenever an alpha changes; the
        /// banner text is black and the place text is white.
        /// </summary>
        Color textColor1 = new Color(255, 255, 255, textAlpha1), textColor2 = new Color(255, 255, 255, textAlpha2),
            textColor3 = new Color(255, 255, 255, textAlpha3), textColor4 = new Color(255, 255, 255, textAlpha4), textColorPlaces = new Color(0, 0, 0, textAlphaPlaces);
        //Update
        public void Update(GameTime gameTime)
        {
            // Pads are checked in order 0 to 3, so the lowest-numbered pad pressing pause wins.
            // The pause screen is told to return to "final" and which player controls it.
            if (ScreenManager.gamepad[0].PauseOrQuit) { PauseScreen.returnTo = "final"; PauseScreen.controllingPlayer = 0; ScreenManager.gameState = GameState.Pause; }
            else if (ScreenManager.gamepad[1].PauseOrQuit) { PauseScreen.returnTo = "final"; PauseScreen.controllingPlayer = 1; ScreenManager.gameState = GameState.Pause; }
            else if (ScreenManager.gamepad[2].PauseOrQuit) { PauseScreen.returnTo = "final"; PauseScreen.controllingPlayer = 2; ScreenManager.gameState = GameState.Pause; }
            else if (ScreenManager.gamepad[3].PauseOrQuit) { PauseScreen.returnTo = "final"; PauseScreen.controllingPlayer = 3; ScreenManager.gameState = GameState.Pause; }
            // A press only counts after revealTimer passes 1200, when every placing has had its turn.
            // Earlier presses are ignored.
            if (revealTimer > 1200)
            {
                // An A press on any one pad is enough. The save itself waits until Draw has
                // stepped the autosave timer.
                if (ScreenManager.gamepad[0].AButton) { waitForDelay = true; }
                else if (ScreenManager.gamepad[1].AButton) { waitForDelay = true; }
                else if (ScreenManager.gamepad[2].AButton) { waitForDelay = true; }
                else if (ScreenManager.gamepad[3].AButton) { waitForDelay = true; }
            }
            // Runs at most once per game. saved stays true until the next doOnce reset, so later
            // frames skip this block.
            if (saveStats == true && saved == false)
            {
                // With one player or in trial mode, no stats are written. saved is still set, so
                // the exit check further down can pass.
                if (Game1.players == 1 ||Guide.IsTrialMode)
                {
                    saved = true;
                }
                else
                {
                    // Any exception from opening the container, indexing a missing tag (temp[0] is
                    // then null), or converting non-numeric text ends up in the catch below and is
                    // treated as a device error.
                    try
                    {
                        // A disconnected device sets deviceError instead of trying to save.
                        // Because this test also requires deviceError to be false, no retry
                        // happens while the error is pending.
                        if (IntroScreen.device.IsConnected == true && deviceError == false)
                        {
                            //Open
                            if (containerOpen == false)
                            {
                                Game1.gameSettings.gameContainer = IntroScreen.device.OpenContainer(Game1.gameSettings.gameName);
                                containerOpen = true;
                            }

                            // All four player slots go through the same steps, but only when that
                            // slot has a name. The slot's XmlDocument in Game1.gamerNData is
                            // edited in memory and then written to its file.
                            if (Game1.playerName[0] != null)
                            {
                                //gamer 1
                                filename0 = Path.Combine(IntroScreen.devicePath, Game1.playerName[0] + ".xml");
                                // Only a "1st" position counts as a win. Every other position,
                                // including one that was never set, adds to TotalLoses instead.
                                if (Game1.playerPosition[0] == "1st")
                                {
                                    temp = Game1.gamer0Data.GetElementsByTagName("TotalWins");
                                    tempInt = Convert.ToInt32(temp[0].InnerText);
                                    tempInt++;
                                    temp[0].InnerText = "" + tempInt;
                                }
                                else
                                {
                                    temp = Game1.gamer0Data.GetElementsByTagName("TotalLoses");
                                    tempInt = Convert.ToInt32(temp[0].InnerText);
                                    tempInt++;
                                    temp[0].InnerText = "" + tempInt;
                                }
                                // TotalPosition adds up finishing places, so dividing it by games
                                // played gives the average place. For example, a stored 7 becomes
                                // 10 after a 3rd-place finish. Any position other than 1st, 2nd or
                                // 3rd adds 4.
                                temp = Game1.gamer0Data.GetElementsByTagName("TotalPosition");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerPosition[0] == "1st") { tempInt += 1; }
                                else if (Game1.playerPosition[0] == "2nd") { tempInt += 2; }
                                else if (Game1.playerPosition[0] == "3rd") { tempInt += 3; }
                                else { tempInt += 4; }
                                temp[0].InnerText = "" + tempInt;
                                // Only a higher score replaces the stored one, except that a
                                // stored 0 is always replaced. For example, stored 400 with a
                                // score of 520 becomes 520, and a score of 300 leaves 400.
                                temp = Game1.gamer0Data.GetElementsByTagName("HighScore");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerScore[0] > tempInt) { temp[0].InnerText = "" + Game1.playerScore[0]; }
                                else if (tempInt == 0) { temp[0].InnerText = "" + Game1.playerScore[0]; }

                                // Same pattern for the low score. A stored 0 is always replaced;
                                // stored 200 with a score of 150 becomes 150, while a score of 250
                                // leaves 200.
                                temp = Game1.gamer0Data.GetElementsByTagName("LowScore");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerScore[0] < tempInt) { temp[0].InnerText = "" + Game1.playerScore[0]; }
                                else if (tempInt == 0) { temp[0].InnerText = "" + Game1.playerScore[0]; }
                                // Each player's file is written before the next slot is processed.
                                // If a later slot throws, files already written stay saved.
                                Game1.gamer0Data.Save(filename0);
                            }
                            // Second slot, with the same steps on gamer1Data.
                            if (Game1.playerName[1] != null)
                            {
                                //gamer 2
                                filename1 = Path.Combine(IntroScreen.devicePath, Game1.playerName[1] + ".xml");
                                if (Game1.playerPosition[1] == "1st")
                                {
                                    temp = Game1.gamer1Data.GetElementsByTagName("TotalWins");
                                    tempInt = Convert.ToInt32(temp[0].InnerText);
                                    tempInt++;
                                    temp[0].InnerText = "" + tempInt;
                                }
                                else
                                {
                                    temp = Game1.gamer1Data.GetElementsByTagName("TotalLoses");
                                    tempInt = Convert.ToInt32(temp[0].InnerText);
                                    tempInt++;
                                    temp[0].InnerText = "" + tempInt;
                                }
                                temp = Game1.gamer1Data.GetElementsByTagName("TotalPosition");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerPosition[1] == "1st") { tempInt += 1; }
                                else if (Game1.playerPosition[1] == "2nd") { tempInt += 2; }
                                else if (Game1.playerPosition[1] == "3rd") { tempInt += 3; }
                                else { tempInt += 4; }
                                temp[0].InnerText = "" + tempInt;
                                temp = Game1.gamer1Data.GetElementsByTagName("HighScore");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerScore[1] > tempInt) { temp[0].InnerText = "" + Game1.playerScore[1]; }
                                else if (tempInt == 0) { temp[0].InnerText = "" + Game1.playerScore[1]; }

                                temp = Game1.gamer1Data.GetElementsByTagName("LowScore");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerScore[1] < tempInt) { temp[0].InnerText = "" + Game1.playerScore[1]; }
                                else if (tempInt == 0) { temp[0].InnerText = "" + Game1.playerScore[1]; }
                                Game1.gamer1Data.Save(filename1);
                            }
                            // Third slot, with the same steps on gamer2Data.
                            if (Game1.playerName[2] != null)
                            {
                                //gamer 3
                                filename2 = Path.Combine(IntroScreen.devicePath, Game1.playerName[2] + ".xml");
                                if (Game1.playerPosition[2] == "1st")
                                {
                                    temp = Game1.gamer2Data.GetElementsByTagName("TotalWins");
                                    tempInt = Convert.ToInt32(temp[0].InnerText);
                                    tempInt++;
                                    temp[0].InnerText = "" + tempInt;
                                }
                                else
                                {
                                    temp = Game1.gamer2Data.GetElementsByTagName("TotalLoses");
                                    tempInt = Convert.ToInt32(temp[0].InnerText);
                                    tempInt++;
                                    temp[0].InnerText = "" + tempInt;
                                }
                                temp = Game1.gamer2Data.GetElementsByTagName("TotalPosition");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerPosition[2] == "1st") { tempInt += 1; }
                                else if (Game1.playerPosition[2] == "2nd") { tempInt += 2; }
                                else if (Game1.playerPosition[2] == "3rd") { tempInt += 3; }
                                else { tempInt += 4; }
                                temp[0].InnerText = "" + tempInt;
                                temp = Game1.gamer2Data.GetElementsByTagName("HighScore");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerScore[2] > tempInt) { temp[0].InnerText = "" + Game1.playerScore[2]; }
                                else if (tempInt == 0) { temp[0].InnerText = "" + Game1.playerScore[2]; }

                                temp = Game1.gamer2Data.GetElementsByTagName("LowScore");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerScore[2] < tempInt) { temp[0].InnerText = "" + Game1.playerScore[2]; }
                                else if (tempInt == 0) { temp[0].InnerText = "" + Game1.playerScore[2]; }
                                Game1.gamer2Data.Save(filename2);
                            }
                            // Fourth slot, with the same steps on gamer3Data.
                            if (Game1.playerName[3] != null)
                            {
                                //gamer 4
                                filename3 = Path.Combine(IntroScreen.devicePath, Game1.playerName[3] + ".xml");
                                if (Game1.playerPosition[3] == "1st")
                                {
                                    temp = Game1.gamer3Data.GetElementsByTagName("TotalWins");
                                    tempInt = Convert.ToInt32(temp[0].InnerText);
                                    tempInt++;
                                    temp[0].InnerText = "" + tempInt;
                                }
                                else
                                {
                                    temp = Game1.gamer3Data.GetElementsByTagName("TotalLoses");
                                    tempInt = Convert.ToInt32(temp[0].InnerText);
                                    tempInt++;
                                    temp[0].InnerText = "" + tempInt;
                                }
                                temp = Game1.gamer3Data.GetElementsByTagName("TotalPosition");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerPosition[3] == "1st") { tempInt += 1; }
                                else if (Game1.playerPosition[3] == "2nd") { tempInt += 2; }
                                else if (Game1.playerPosition[3] == "3rd") { tempInt += 3; }
                                else { tempInt += 4; }
                                temp[0].InnerText = "" + tempInt;
                                temp = Game1.gamer3Data.GetElementsByTagName("HighScore");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerScore[3] > tempInt) { temp[0].InnerText = "" + Game1.playerScore[3]; }
                                else if (tempInt == 0) { temp[0].InnerText = "" + Game1.playerScore[3]; }

                                temp = Game1.gamer3Data.GetElementsByTagName("LowScore");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                if (Game1.playerScore[3] < tempInt) { temp[0].InnerText = "" + Game1.playerScore[3]; }
                                else if (tempInt == 0) { temp[0].InnerText = "" + Game1.playerScore[3]; }
                                Game1.gamer3Data.Save(filename3);
                            }

                            // The container is released only after every slot is written. saved is
                            // set last, so a throw anywhere above leaves it false.
                            Game1.gameSettings.gameContainer.Dispose();
                            containerOpen = false;
                            saved = true;
                        }
                        else
                        {
                            // A missing device is handled the same way as a failed save.
                            deviceError = true;
                        }
                    }
                    catch (Exception e)
                    {
                        // On failure the container is disposed if it was opened, and containerOpen
                        // is cleared to match.
                        if (containerOpen)
                        {
                            Game1.gameSettings.gameContainer.Dispose();
                            containerOpen = false;
                        }
                        deviceError = true;
                    }
                }
            }
            // New-game reset. The save flags, timers and place slots return to their start values,
            // so the reveal and save sequence begin again.
            if (doOnce == true)
            {
                saveStats = false;
                saved = false;
                autosaveTimer = 0;
                revealTimer = 0;
                doOnce = false;
                fourthName = null;
                fourthPoints = null;
                fourthGamerIndex = -1;
                thirdName = null;
                thirdPoints = null;
                thirdGamerIndex = -1;
                secondName = null;
                secondPoints = null;
                secondGamerIndex = -1;
                firstName = null;
                firstPoints = null;
                firstGamerIndex = -1;
                waitForDelay = false;
                textAlpha1 = 0;
                textAlpha2 = 0;
                textAlpha3 = 0;
                textAlpha4 = 0;
                announceTimer = 0;
                // Sorts players into place slots by their position string. If two players share a
                // position, the higher index overwrites the lower. A player whose position matches
                // none of the four strings fills no slot.
                for (int index = 0; index < 4; index++)
                {
                    if (Game1.playerPosition[index] == "4th") { fourthName = Game1.playerName[index]; fourthPoints = Convert.ToString(Game1.playerScore[index]); fourthGamerIndex = index; }
                    else if (Game1.playerPosition[index] == "3rd") { thirdName = Game1.playerName[index]; thirdPoints = Convert.ToString(Game1.playerScore[index]); thirdGamerIndex = index; }
                    else if (Game1.playerPosition[index] == "2nd") { secondName = Game1.playerName[index]; secondPoints = Convert.ToString(Game1.playerScore[index]); secondGamerIndex = index; }
                    else if (Game1.playerPosition[index] == "1st") { firstName = Game1.playerName[index]; firstPoints = Convert.ToString(Game1.playerScore[index]); firstGamerIndex = index; }
                }
            }
            // Leave only when the stats are saved (or skipped), the autosave icon has run its 100
            // frames, and no device error is pending.
            if (saved == true && autosaveTimer >= 100 && deviceError == false)
            {
                // Trial mode goes to the buy screen, with BuyScreen.assign and reassign set first.
                // The full game returns to the menu.
                if (Guide.IsTrialMode)
                {
                    BuyScreen.assign = true;
                    BuyScreen.reassign = true;
                    ScreenManager.gameState = GameState.Buy;
                }
                else
                {
                    ScreenManager.gameState = GameState.Menu;
                }
            }
        }//Update()

        //Draw
        public void Draw(SpriteBatch spriteBatch)
        {
            // Everything except the wipe bars is drawn through Game1.spriteBatchIntro. It is begun
            // with non-premultiplied blending so the alpha tints fade text and pictures. The bars
            // use the spriteBatch argument, which must already be begun by the caller.
            Game1.spriteBatchIntro.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            Game1.spriteBatchIntro.Draw(Game1.gameBackground, new Vector2(0, 0), Color.White);
            Game1.spriteBatchIntro.Draw(Game1.finalCard, new Vector2(600, 450), Color.White);
            Game1.spriteBatchIntro.Draw(Game1.finalLine, new Vector2(900, 50), Color.White);
            //Text Fade
            if (textAlphaPlaces < 255 && toggleFade == false && TransitionScreen.continueScreenWipe == false) { textAlphaPlaces += 5; }
            else { toggleFade = true;}
            // textAlphaPlaces climbs by 5 to 255, then falls by 5 to 0, and repeats. This makes
            // the place banners blink. Both directions pause while the screen wipe runs.
            if (toggleFade == true) { if (textAlphaPlaces > 0 && TransitionScreen.continueScreenWipe == false) { textAlphaPlaces -= 5; } else { toggleFade = false; } }
            //Smootth Winner
            if (announceTimer <= 200 && TransitionScreen.continueScreenWipe == false) { announceTimer += 1; }
            // For the first 200 frames the intro text shows, with one more dot every 50 frames.
            // revealTimer is held at 0 so the reveals cannot start.
            if (announceTimer < 200)
            {
                Game1.spriteBatchIntro.Draw(Game1.finalStart, new Vector2(0, 0), Color.White);
                if (announceTimer < 50)
                {
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "And The Winner", new Vector2(615, 500), Color.Black);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "Is.", new Vector2(740, 550), Color.Black);
                }
                else if (announceTimer >= 50 && announceTimer < 100)
                {
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "And The Winner", new Vector2(615, 500), Color.Black);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "Is..", new Vector2(740, 550), Color.Black);
                }
                else if (announceTimer >= 100 && announceTimer < 150)
                {
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "And The Winner", new Vector2(615, 500), Color.Black);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "Is...", new Vector2(740, 550), Color.Black);
                }
                else if (announceTimer >= 150 && announceTimer < 200)
                {
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "And The Winner", new Vector2(615, 500), Color.Black);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "Is....", new Vector2(740, 550), Color.Black);
                }
                revealTimer = 0;
            }
            else
            {
                // revealTimer stops at 1501, past every threshold below, so the final layout
                // holds. When a place is empty, its else branch jumps revealTimer to the next
                // window. For example, in a three-player game the first reveal frame sets it to
                // 300 and third place shows at once. With two players, both jumps happen in the
                // same frame.
                if (revealTimer <= 1500) { revealTimer += 1; }
                //Show fourth
                if (fourthName != null)
                {
                    // Each banner (full-screen card plus pulsing "Nth Place!" text) shows only
                    // inside its own 300-frame window. The name, score and picture stay drawn
                    // afterwards, so the places stack up as the reveal goes on.
                    if (revealTimer < 300)
                    {
                        textColorPlaces = new Color(0, 0, 0, textAlphaPlaces);
                        Game1.spriteBatchIntro.Draw(Game1.final4, new Vector2(0, 0), Color.White);
                        Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "4th Place!", new Vector2(690, 530), textColorPlaces);
                    }
                    // Fades in the name, score and picture over 51 frames. The picture uses the
                    // same tint, so it fades with the text.
                    if (textAlpha4 < 255)
                    {
                        textAlpha4 += 5;
                        textColor4 = new Color(255, 255, 255, textAlpha4);
                    }
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFont, fourthName, new Vector2(578, 370), textColor4);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFont, fourthPoints, new Vector2(959, 370), textColor4);
                    // fourthGamerIndex is valid here because the reset sets it in the same step as
                    // fourthName.
                    Game1.spriteBatchIntro.Draw(Game1.playerProfile[fourthGamerIndex].GamerPicture, new Vector2(468, 355), textColor4);
                }
                else if (revealTimer < 300 && fourthName == null) { revealTimer = 300; }
                //Show third
                if (thirdName != null && revealTimer >= 300)
                {
                    // Third place's banner window is frames 300 to 599.
                    if (revealTimer < 600)
                    {
                        textColorPlaces = new Color(0, 0, 0, textAlphaPlaces);
                        Game1.spriteBatchIntro.Draw(Game1.final3, new Vector2(0, 0), Color.White);
                        Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "3rd Place!", new Vector2(690, 530), textColorPlaces);
                    }
                    if (textAlpha3 < 255)
                    {
                        textAlpha3 += 5;
                        textColor3 = new Color(255, 255, 255, textAlpha3);
                    }
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFont28, thirdName, new Vector2(471,271), textColor3);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFont28, thirdPoints, new Vector2(960, 271), textColor3);
                    Game1.spriteBatchIntro.Draw(Game1.playerProfile[thirdGamerIndex].GamerPicture, new Vector2(346, 265), textColor3);
                }
                else if (revealTimer < 600 && thirdName == null) { revealTimer = 600; }
                //Show second
                if (secondName != null && revealTimer >= 600)
                {
                    // Second place's banner window is frames 600 to 899.
                    if (revealTimer < 900)
                    {
                        textColorPlaces = new Color(0, 0, 0, textAlphaPlaces);
                        Game1.spriteBatchIntro.Draw(Game1.final2, new Vector2(0, 0), Color.White);
                        Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "2nd Place!", new Vector2(690, 530), textColorPlaces);
                    }
                    if (textAlpha2 < 255)
                    {
                        textAlpha2 += 5;
                        textColor2 = new Color(255, 255, 255, textAlpha2);
                    }
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFont37,secondName, new Vector2(364, 171), textColor2);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFont37, secondPoints, new Vector2(960,171), textColor2);
                    Game1.spriteBatchIntro.Draw(Game1.playerProfile[secondGamerIndex].GamerPicture, new Vector2(228, 173), textColor2);
                }
                else if (revealTimer < 900 && secondName == null) { revealTimer = 900; }
                //Show first
                if (firstName != null && revealTimer >= 900)
                {
                    // First place has no closing window. Its banner stays from frame 900 on, drawn
                    // over the earlier cards. If there is no winner, revealTimer jumps straight to
                    // 1200.
                    textColorPlaces = new Color(0, 0, 0, textAlphaPlaces);
                    Game1.spriteBatchIntro.Draw(Game1.final1, new Vector2(0, 0), Color.White);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, "1st Place!", new Vector2(690, 530), textColorPlaces);
                    if (textAlpha1 < 255)
                    {
                        textAlpha1 += 5;
                        textColor1 = new Color(255, 255, 255, textAlpha1);
                    }
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, firstName, new Vector2(250, 79), textColor1);
                    Game1.spriteBatchIntro.DrawString(ScreenManager.spriteFontBigger, firstPoints, new Vector2(960,79), textColor1);
                    Game1.spriteBatchIntro.Draw(Game1.playerProfile[firstGamerIndex].GamerPicture, new Vector2(111, 82), textColor1);
                }
                else if (revealTimer < 1200 && firstName == null) { revealTimer = 1200; }
                //Show "Press Any A Button to Continue...
                if (revealTimer > 1200)
                {
                    // The continue prompt appears once revealTimer passes 1200. This is the same
                    // point at which Update starts accepting A.
                    Game1.spriteBatchIntro.Draw(Game1.finalContinue, new Vector2(600, 450),Color.White);
                }
            }
            if(waitForDelay)
            {
                // The autosave icon stays up from the A press until the screen changes.
                Game1.spriteBatchIntro.Draw(Game1.autosave, Game1.playerCardCenter + new Vector2(440,-200), Color.White);
                if (autosaveTimer < 100) { autosaveTimer += 1;}
                // Saving is requested 21 frames after the press, so the icon is visible before any
                // storage work starts. Once saved is true, no new request is raised.
                if (autosaveTimer > 20 && saved == false) { saveStats = true; }
            }
            //Continue Screen Wipe
            if (TransitionScreen.continueScreenWipe)
            {
                // The bars slide 20 pixels per frame: the top and bottom ones to the right, the
                // middle one to the left. When bar3 reaches 1280 (128 frames from -1280), the wipe
                // ends and all three return to their start rows.
                if (GameScreen.bar1.X < 1280) { GameScreen.bar1 += new Vector2(20, 0); }
                if (GameScreen.bar2.X > -1280) { GameScreen.bar2 += new Vector2(-20, 0); }
                if (GameScreen.bar3.X < 1280) { GameScreen.bar3 += new Vector2(20, 0); }
                else { GameScreen.bar1 = new Vector2(-1280, 0); GameScreen.bar2 = new Vector2(1280, 240); GameScreen.bar3 = new Vector2(-1280, 480); TransitionScreen.continueScreenWipe = false; }

                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
                spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
            }
            if (deviceError)
            {
                // The error card shows for 300 frames. After that, the error state is cleared,
                // resetIntro is set, and control passes to the intro.
                Game1.spriteBatchIntro.Draw(Game1.deviceError2, Game1.questionCardPos, Color.White);
                counterError += 1;
                if (counterError > 300) { deviceError = false; counterError = 0; IntroScreen.resetIntro = true; ScreenManager.gameState = GameState.Intro; }
            }
            Game1.spriteBatchIntro.End();
        }//Draw()
    }//Class
}//Namespace
