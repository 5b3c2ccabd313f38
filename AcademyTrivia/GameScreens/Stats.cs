/*
 * Shows a player's statistics and lets the controlling player go back, reset the profile to a
 * template or delete it, through an Update and Draw pair that share flag fields. Update turns
 * gamepad presses into confirmation flags and, when the static doOnce is set, loads the profile
 * file into the static XmlDocument and parses it into a LoadProfile snapshot. Draw renders that
 * snapshot with derived percentages, then runs the save indicator for 31 frames before calling
 * DeleteProfile or ResetProfile. A reset sets doOnce so the next Update reloads the rewritten
 * file, and any storage failure raises deviceError, which ends at the intro screen.
 */
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Xml;

namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// Keeps the screen's state between frames; doReset, doDelete, goAutoSave and deviceError act
    /// as a small state machine that Update advances from input and Draw advances by counting its
    /// own calls.
    /// </summary>
    class Stats
    {
        /// <summary>
        /// True only between opening Game1.gameSettings.gameContainer and disposing it within the
        /// same call, so each catch block disposes the container only when this screen opened it.
        /// </summary>
        bool containerOpen;
        /// <summary>
        /// Static document holding the loaded profile, which LoadProfile reads from; after a reset
        /// it is the same object as template, so a later Load into either replaces the content of
        /// both.
        /// </summary>
        public static XmlDocument profile = new XmlDocument();
        /// <summary>
        /// Static scratch list reused for every tag lookup in LoadProfile and ResetProfile; its
        /// contents mean something only right after it is assigned.
        /// </summary>
        public static XmlNodeList profileNodeList;
        /// <summary>
        /// Draw calls counted while the device error overlay is shown; set back to zero when the
        /// screen returns to the intro.
        /// </summary>
        private int counterError;
        /// <summary>
        /// Parsed snapshot that Draw renders; replaced on each successful load and left as it was
        /// when the profile file is missing or loading fails.
        /// </summary>
        private LoadProfile currentProfile;
        /// <summary>
        /// Set to request a load; Update clears it after one attempt, whether the attempt succeeds,
        /// finds no file or fails, and Draw hides the stats while it is set.
        /// </summary>
        public static bool doOnce;
        /// <summary>
        /// Reset confirmation is open; never true together with doDelete, because the X and Y
        /// checks in Update each test the other flag.
        /// </summary>
        private bool doReset;
        /// <summary>
        /// Delete confirmation is open; once the save indicator finishes, Draw uses it to choose
        /// DeleteProfile over ResetProfile.
        /// </summary>
        private bool doDelete;
        /// <summary>
        /// Working state of DeleteProfile: the per-user file to delete, and the loaded profiles.xml
        /// with its UserName elements.
        /// </summary>
        private string profileToModifyFilename;
        private XmlDocument profileToModify = new XmlDocument();
        private XmlNodeList profileToModifyNodeList;
        /// <summary>
        /// Receives GamerTemplate.xml on each reset, before its user name is replaced and it is
        /// saved as the profile file.
        /// </summary>
        private XmlDocument template = new XmlDocument();
        /// <summary>
        /// Set by any disconnected or failed storage access; while set, loads are skipped and the
        /// stats are hidden until Draw's counter returns to the intro.
        /// </summary>
        private bool deviceError;
        /// <summary>
        /// Set by A inside an open confirmation; from then on B no longer cancels, and Draw counts
        /// frames before running the chosen action.
        /// </summary>
        private bool goAutoSave;
        /// <summary>
        /// Draw calls since the save indicator appeared; the action runs on the 31st call, the
        /// first one where the count exceeds 30.
        /// </summary>
        private int counterAutoSave;
        /// <summary>
        /// Scratch values recomputed on every Draw; totalGamesPlayed is a double, so the divisions
        /// that use it keep their fractions.
        /// </summary>
        private double winningPercentage;
        private double totalGamesPlayed;
        private double averagePosition;
        private double tempPercentage;

        /// <summary>
        /// Runs each frame: button checks come first so a confirmation or cancel takes effect in
        /// the same frame, then any pending load. B leaves for the Profiles screen only when no
        /// confirmation is open; inside one it cancels instead.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            if (ScreenManager.gamepad[Game1.controllingPlayer].BButton && !doDelete && !doReset)
            {
                Profiles.doOnce = true;
                ScreenManager.gameState = GameState.Profiles;
            }
            // X and Y only open the confirmation overlays, one at a time, and B closes it until A
            // is pressed. Nothing changes on storage until A is pressed and the save indicator has
            // run.
            if (ScreenManager.gamepad[Game1.controllingPlayer].XButton && !doDelete)
            {
                // Because the Y check below tests doReset, pressing X and Y in the same frame
                // opens only the reset confirmation.
                doReset = true;
            }
            if (ScreenManager.gamepad[Game1.controllingPlayer].YButton && !doReset)
            {
                doDelete = true;
            }
            if (doReset)
            {
                // Once goAutoSave is set the action can no longer be cancelled; B is ignored until
                // Draw finishes the save and clears both flags.
                if (ScreenManager.gamepad[Game1.controllingPlayer].BButton && !goAutoSave)
                {
                    doReset = false;
                }
                if (ScreenManager.gamepad[Game1.controllingPlayer].AButton)
                {
                    // A only starts the indicator; the reset itself runs from Draw after the
                    // counter passes 30.
                    goAutoSave = true;
                }
            }
            if (doDelete)
            {
                // Same handling as the reset branch, but when the indicator finishes Draw calls
                // DeleteProfile and leaves for the Profiles screen.
                if (ScreenManager.gamepad[Game1.controllingPlayer].BButton && !goAutoSave)
                {
                    doDelete = false;
                }
                if (ScreenManager.gamepad[Game1.controllingPlayer].AButton)
                {
                    goAutoSave = true;
                }
            }
            // A load needs a connected device and no earlier error; otherwise it records a device
            // error instead of retrying, because doOnce is cleared on every path.
            if (doOnce)
            {
                try
                {
                    // deviceError also blocks loading, so once it is set no load happens until
                    // Draw clears it on the way back to the intro.
                    if (IntroScreen.device.IsConnected && !deviceError)
                    {
                        // Clears any indicator state left from before the load, so Draw starts
                        // counting from zero the next time a confirmation is accepted.
                        goAutoSave = false;
                        counterAutoSave = 0;
                        if (!containerOpen)
                        {
                            Game1.gameSettings.gameContainer = IntroScreen.device.OpenContainer(Game1.gameSettings.gameName);
                            containerOpen = true;
                        }

                        // With no profile file, the state switches back to the rebuilt Profiles
                        // list and nothing is read.
                        if (!File.Exists(Profiles.filename))
                        {
                            Profiles.doOnce = true;
                            ScreenManager.gameState = GameState.Profiles;
                        }
                        else
                        {
                            // LoadProfile parses the static profile, so this Load must come first;
                            // a missing tag or a non-numeric value throws inside the constructor
                            // and lands in the catch as a device error.
                            profile.Load(Profiles.filename);

                            // A new snapshot is built on every successful load, so Draw shows the
                            // values just read from the file rather than earlier ones.
                            currentProfile = new LoadProfile();
                        }

                        // Reached on both the missing-file and the loaded paths, so the container
                        // is closed before doOnce is cleared.
                        Game1.gameSettings.gameContainer.Dispose();
                        containerOpen = false;
                        doOnce = false;
                    }
                    else
                    {
                        // With deviceError set, Draw hides the stats and shows the error overlay;
                        // clearing doOnce keeps this branch from running again every frame.
                        deviceError = true;
                        doOnce = false;
                    }
                }
                catch (Exception)
                {
                    // Exceptions from OpenContainer, Load or the parse all end here; the container
                    // is disposed only if it was opened, then the error path takes over just as
                    // for a disconnected device.
                    if (containerOpen)
                    {
                        Game1.gameSettings.gameContainer.Dispose();
                        containerOpen = false;
                    }
                    deviceError = true;
                    doOnce = false;
                }
            }
        }

        /// <summary>
        /// Snapshot of one profile's counters, read from the static profile document when
        /// constructed. Each value is the inner text of the first element with that tag name
        /// anywhere in the document. A missing tag makes the list indexer return null, so reading
        /// InnerText throws; text that isn't a whole number throws FormatException. Either way
        /// construction fails and Update reports a device error.
        /// </summary>
        public class LoadProfile
        {
            /// <summary>
            /// Per category, Questions, Correctly and Incorrectly are stored separately; Draw
            /// derives each percentage from Correctly over Questions and uses Incorrectly only for
            /// display.
            /// </summary>
            public string userName;
            public int academyQuestions;
            public int academyCorrectly;
            public int academyIncorrectly;
            public int artQuestions;
            public int artCorrectly;
            public int artIncorrectly;
            public int booksQuestions;
            public int booksCorrectly;
            public int booksIncorrectly;
            public int entertainmentQuestions;
            public int entertainmentCorrectly;
            public int entertainmentIncorrectly;
            public int geographyQuestions;
            public int geographyCorrectly;
            public int geographyIncorrectly;
            public int historyQuestions;
            public int historyCorrectly;
            public int historyIncorrectly;
            public int scienceQuestions;
            public int scienceCorrectly;
            public int scienceIncorrectly;
            public int sportsQuestions;
            public int sportsCorrectly;
            public int sportsIncorrectly;
            /// <summary>
            /// Game totals; Draw counts games played as totalWins plus totalLoses and divides
            /// totalPosition by that count for the average position.
            /// </summary>
            public int totalWins;
            public int totalLoses;
            public int totalPosition;
            public int totalBonuses;
            public int totalBonusPoints;
            public int totalPenalties;
            public int totalPenaltyPoints;
            public int highScore;
            public int lowScore;

            /// <summary>
            /// Tag names must match the element names in the saved file exactly; since a reset
            /// saves GamerTemplate.xml as the profile and then reloads it, the template must
            /// contain every one of these tags too.
            /// </summary>
            public LoadProfile()
            {
                profileNodeList = profile.GetElementsByTagName("UserName");
                // Only the first match is read; if the document holds several UserName elements,
                // the rest are ignored.
                userName = profileNodeList[0].InnerText;

                profileNodeList = profile.GetElementsByTagName("AcademyQuestions");
                // Convert.ToInt32 accepts surrounding whitespace in the text, but an empty element
                // throws FormatException.
                academyQuestions = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("AcademyCorrectly");
                academyCorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("AcademyIncorrectly");
                academyIncorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("ArtQuestions");
                artQuestions = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("ArtCorrectly");
                artCorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("ArtIncorrectly");
                artIncorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("BooksQuestions");
                booksQuestions = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("BooksCorrectly");
                booksCorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("BooksIncorrectly");
                booksIncorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("EntertainmentQuestions");
                entertainmentQuestions = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("EntertainmentCorrectly");
                entertainmentCorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("EntertainmentIncorrectly");
                entertainmentIncorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("GeographyQuestions");
                geographyQuestions = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("GeographyCorrectly");
                geographyCorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("GeographyIncorrectly");
                geographyIncorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("HistoryQuestions");
                historyQuestions = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("HistoryCorrectly");
                historyCorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("HistoryIncorrectly");
                historyIncorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("ScienceQuestions");
                scienceQuestions = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("ScienceCorrectly");
                scienceCorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("ScienceIncorrectly");
                scienceIncorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("SportsQuestions");
                sportsQuestions = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("SportsCorrectly");
                sportsCorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("SportsIncorrectly");
                sportsIncorrectly = Convert.ToInt32(profileNodeList[0].InnerText);

                // If the file stores a value beyond the range of int, Convert.ToInt32 throws
                // OverflowException and the whole load fails.
                profileNodeList = profile.GetElementsByTagName("TotalWins");
                totalWins = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("TotalLoses");
                totalLoses = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("TotalPosition");
                totalPosition = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("TotalBonuses");
                totalBonuses = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("TotalBonusPoints");
                totalBonusPoints = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("TotalPenalties");
                totalPenalties = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("TotalPenaltyPoints");
                totalPenaltyPoints = Convert.ToInt32(profileNodeList[0].InnerText);

                // HighScore and LowScore are drawn as stored, with no range check against each
                // other.
                profileNodeList = profile.GetElementsByTagName("HighScore");
                highScore = Convert.ToInt32(profileNodeList[0].InnerText);

                profileNodeList = profile.GetElementsByTagName("LowScore");
                lowScore = Convert.ToInt32(profileNodeList[0].InnerText);
            }
        }

        /// <summary>
        /// Draws in layers: background, then the stats when a valid snapshot exists, then the
        /// confirmation overlays, then the counters that drive the save indicator and the device
        /// error timeout. Because those counters live here, both delays depend on the number of
        /// Draw calls, not on elapsed time.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Game1.gameBackgroundStats, new Vector2(0, 0), Color.White);

            // currentProfile is built only when a load finishes, so the stats are skipped while a
            // reload is pending or after a failed one.
            if (!doOnce && !deviceError)
            {
                spriteBatch.DrawString(ScreenManager.spriteFontBigger, currentProfile.userName,
                    new Vector2(250, 60), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontStats, Convert.ToString(currentProfile.totalWins),
                    new Vector2(270, 205), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontStats, Convert.ToString(currentProfile.totalLoses),
                    new Vector2(270, 228), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontStats, Convert.ToString(currentProfile.highScore),
                    new Vector2(270, 278), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontStats, Convert.ToString(currentProfile.lowScore),
                    new Vector2(270, 303), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontStats, Convert.ToString(currentProfile.totalBonuses),
                    new Vector2(655, 204), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontStats, Convert.ToString(currentProfile.totalBonusPoints),
                    new Vector2(655, 227), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontStats, Convert.ToString(currentProfile.totalPenalties),
                    new Vector2(655, 279), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontStats, Convert.ToString(currentProfile.totalPenaltyPoints),
                    new Vector2(655, 304), Color.Black);

                // Both operands are ints whose sum is stored in a double, so the divisions below
                // are floating point.
                totalGamesPlayed = currentProfile.totalLoses + currentProfile.totalWins;

                if (totalGamesPlayed != 0)
                {
                    // Wins with no losses always show 100, drawn at x 123 rather than 153 so the
                    // three digits fit.
                    if (currentProfile.totalLoses == 0)
                    {
                        winningPercentage = 100;
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(winningPercentage),
                            new Vector2(123, 425), Color.Black);
                    }
                    else if (currentProfile.totalWins == 0)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                            new Vector2(153, 425), Color.Black);
                    }
                    else
                    {
                        // Example: 1 win and 7 losses give 1 / 8 * 100 = 12.5, and Math.Round with
                        // its default to-even midpoint rule yields 12; 3 wins and 5 losses give
                        // 37.5, which rounds to 38.
                        winningPercentage = Convert.ToDouble(currentProfile.totalWins) / totalGamesPlayed * 100;
                        winningPercentage = Math.Round(winningPercentage, 0);
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(winningPercentage),
                            new Vector2(153, 425), Color.Black);
                    }
                }
                else
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(153, 425), Color.Black);
                }

                if (totalGamesPlayed != 0)
                {
                    // With no losses the average position is shown as 1.0 directly, without
                    // dividing totalPosition.
                    if (currentProfile.totalLoses == 0)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, "1.0",
                            new Vector2(140, 580), Color.Black);
                    }
                    else
                    {
                        // totalPosition is an int divided by the double game count. Example: 11
                        // over 4 games is 2.75, which rounds to one decimal as 2.8; 12 over 4
                        // games is exactly 3, which Convert.ToString renders as 3, so the branch
                        // below appends .0.
                        averagePosition = currentProfile.totalPosition / totalGamesPlayed;
                        averagePosition = Math.Round(averagePosition, 1);
                        // The comparison is made on the rounded value, so an average of 3.04,
                        // which rounds to 3, also takes this branch.
                        if (averagePosition == 2 || averagePosition == 3 || averagePosition == 4)
                        {
                            spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(averagePosition) + ".0",
                                new Vector2(140, 580), Color.Black);
                        }
                        else
                        {
                            spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(averagePosition),
                                new Vector2(140, 580), Color.Black);
                        }
                    }
                }
                else
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "---",
                        new Vector2(140, 580), Color.Black);
                }

                // Each category block below has three counts in the smallest font, stacked roughly
                // 18 pixels apart, then a percentage box to their right.
                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.academyQuestions),
                    new Vector2(603, 384), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.academyCorrectly),
                    new Vector2(603, 402), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.academyIncorrectly),
                    new Vector2(603, 420), Color.Black);

                // Zero questions or zero correct answers skip the division, which keeps a zero
                // denominator out of it; the box then shows 00.
                if (currentProfile.academyQuestions == 0 || currentProfile.academyCorrectly == 0)
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(662, 381), Color.Black);
                }
                else
                {
                    // Example: 7 correct of 9 questions is 77.78, which rounds to 78. 199 of 200
                    // is 99.5, which rounds to even 100 and so takes the 100 branch, drawn in
                    // spriteFont28 15 pixels lower.
                    tempPercentage = Convert.ToDouble(currentProfile.academyCorrectly)
                        / Convert.ToDouble(currentProfile.academyQuestions) * 100;
                    tempPercentage = Math.Round(tempPercentage, 0);
                    if (tempPercentage == 100)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont28, Convert.ToString(tempPercentage),
                            new Vector2(662, 396), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(tempPercentage),
                            new Vector2(662, 381), Color.Black);
                    }
                }

                // Art repeats the academy layout 99 pixels lower.
                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.artQuestions),
                    new Vector2(603, 483), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.artCorrectly),
                    new Vector2(603, 501), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.artIncorrectly),
                    new Vector2(603, 519), Color.Black);

                if (currentProfile.artQuestions == 0 || currentProfile.artCorrectly == 0)
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(662, 480), Color.Black);
                }
                else
                {
                    tempPercentage = Convert.ToDouble(currentProfile.artCorrectly)
                        / Convert.ToDouble(currentProfile.artQuestions) * 100;
                    tempPercentage = Math.Round(tempPercentage, 0);
                    if (tempPercentage == 100)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont28, Convert.ToString(tempPercentage),
                            new Vector2(662, 495), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(tempPercentage),
                            new Vector2(662, 480), Color.Black);
                    }
                }

                // Books is the last row of the left column, using the same layout.
                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.booksQuestions),
                    new Vector2(603, 585), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.booksCorrectly),
                    new Vector2(603, 603), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.booksIncorrectly),
                    new Vector2(603, 621), Color.Black);

                if (currentProfile.booksQuestions == 0 || currentProfile.booksCorrectly == 0)
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(662, 582), Color.Black);
                }
                else
                {
                    tempPercentage = Convert.ToDouble(currentProfile.booksCorrectly)
                        / Convert.ToDouble(currentProfile.booksQuestions) * 100;
                    tempPercentage = Math.Round(tempPercentage, 0);
                    if (tempPercentage == 100)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont28, Convert.ToString(tempPercentage),
                            new Vector2(662, 597), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(tempPercentage),
                            new Vector2(662, 582), Color.Black);
                    }
                }

                // The remaining five categories fill the right column, with counts at x 1039 and
                // the percentage box at x 1098, each row 100 pixels below the last.
                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.entertainmentQuestions),
                    new Vector2(1039, 184), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.entertainmentCorrectly),
                    new Vector2(1039, 202), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.entertainmentIncorrectly),
                    new Vector2(1039, 220), Color.Black);

                if (currentProfile.entertainmentQuestions == 0 || currentProfile.entertainmentCorrectly == 0)
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(1098, 181), Color.Black);
                }
                else
                {
                    tempPercentage = Convert.ToDouble(currentProfile.entertainmentCorrectly)
                        / Convert.ToDouble(currentProfile.entertainmentQuestions) * 100;
                    tempPercentage = Math.Round(tempPercentage, 0);
                    if (tempPercentage == 100)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont28, Convert.ToString(tempPercentage),
                            new Vector2(1098, 196), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(tempPercentage),
                            new Vector2(1098, 181), Color.Black);
                    }
                }

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.geographyQuestions),
                    new Vector2(1039, 284), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.geographyCorrectly),
                    new Vector2(1039, 302), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.geographyIncorrectly),
                    new Vector2(1039, 320), Color.Black);

                if (currentProfile.geographyQuestions == 0 || currentProfile.geographyCorrectly == 0)
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(1098, 281), Color.Black);
                }
                else
                {
                    tempPercentage = Convert.ToDouble(currentProfile.geographyCorrectly)
                        / Convert.ToDouble(currentProfile.geographyQuestions) * 100;
                    tempPercentage = Math.Round(tempPercentage, 0);
                    if (tempPercentage == 100)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont28, Convert.ToString(tempPercentage),
                            new Vector2(1098, 296), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(tempPercentage),
                            new Vector2(1098, 281), Color.Black);
                    }
                }

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.historyQuestions),
                    new Vector2(1039, 384), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.historyCorrectly),
                    new Vector2(1039, 402), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.historyIncorrectly),
                    new Vector2(1039, 420), Color.Black);

                if (currentProfile.historyQuestions == 0 || currentProfile.historyCorrectly == 0)
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(1098, 381), Color.Black);
                }
                else
                {
                    tempPercentage = Convert.ToDouble(currentProfile.historyCorrectly)
                        / Convert.ToDouble(currentProfile.historyQuestions) * 100;
                    tempPercentage = Math.Round(tempPercentage, 0);
                    if (tempPercentage == 100)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont28, Convert.ToString(tempPercentage),
                            new Vector2(1098, 396), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(tempPercentage),
                            new Vector2(1098, 381), Color.Black);
                    }
                }

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.scienceQuestions),
                    new Vector2(1039, 484), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.scienceCorrectly),
                    new Vector2(1039, 502), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.scienceIncorrectly),
                    new Vector2(1039, 523), Color.Black);

                if (currentProfile.scienceQuestions == 0 || currentProfile.scienceCorrectly == 0)
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(1098, 481), Color.Black);
                }
                else
                {
                    tempPercentage = Convert.ToDouble(currentProfile.scienceCorrectly)
                        / Convert.ToDouble(currentProfile.scienceQuestions) * 100;
                    tempPercentage = Math.Round(tempPercentage, 0);
                    if (tempPercentage == 100)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont28, Convert.ToString(tempPercentage),
                            new Vector2(1098, 496), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(tempPercentage),
                            new Vector2(1098, 481), Color.Black);
                    }
                }

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.sportsQuestions),
                    new Vector2(1039, 584), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.sportsCorrectly),
                    new Vector2(1039, 602), Color.Black);

                spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(currentProfile.sportsIncorrectly),
                    new Vector2(1039, 620), Color.Black);

                if (currentProfile.sportsQuestions == 0 || currentProfile.sportsCorrectly == 0)
                {
                    spriteBatch.DrawString(ScreenManager.spriteFontBigger, "00",
                        new Vector2(1098, 581), Color.Black);
                }
                else
                {
                    tempPercentage = Convert.ToDouble(currentProfile.sportsCorrectly)
                        / Convert.ToDouble(currentProfile.sportsQuestions) * 100;
                    tempPercentage = Math.Round(tempPercentage, 0);
                    if (tempPercentage == 100)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont28, Convert.ToString(tempPercentage),
                            new Vector2(1098, 596), Color.Black);
                    }
                    else
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, Convert.ToString(tempPercentage),
                            new Vector2(1098, 581), Color.Black);
                    }
                }
            }

            // Confirmation overlays are drawn after the stats so they cover them; Update keeps at
            // most one of the two flags set.
            if (doReset)
            {
                spriteBatch.Draw(Game1.confirmReset, Game1.questionCardPos, Color.White);
            }

            if (doDelete)
            {
                spriteBatch.Draw(Game1.confirmDelete, Game1.questionCardPos, Color.White);
            }

            // The indicator shows while the counter runs; the first Draw with the counter above 30
            // runs the chosen action and clears the flags, so the action fires once.
            if (goAutoSave)
            {
                spriteBatch.Draw(Game1.autosave, Game1.playerCardCenter + new Vector2(440, -200), Color.White);
                counterAutoSave++;
                if (counterAutoSave > 30)
                {
                    // Delete leaves this screen since its profile is gone; the user name passed
                    // comes from the snapshot loaded earlier.
                    if (doDelete)
                    {
                        goAutoSave = false;
                        doDelete = false;
                        counterAutoSave = 0;
                        DeleteProfile(currentProfile.userName);
                        Profiles.doOnce = true;
                        ScreenManager.gameState = GameState.Profiles;
                    }
                    // Reset stays on this screen and sets doOnce, so the next Update reloads the
                    // rewritten file and rebuilds the snapshot, while Draw hides the stats until
                    // then.
                    if (doReset)
                    {
                        goAutoSave = false;
                        doReset = false;
                        counterAutoSave = 0;
                        ResetProfile(currentProfile.userName);
                        doOnce = true;
                    }
                }
            }

            // Drawn on top of everything; after 301 Draw calls the flag is cleared and the game
            // returns to the intro with resetIntro set.
            if (deviceError)
            {
                spriteBatch.Draw(Game1.deviceError2, Game1.questionCardPos, Color.White);
                counterError++;
                if (counterError > 300)
                {
                    deviceError = false;
                    counterError = 0;
                    IntroScreen.resetIntro = true;
                    ScreenManager.gameState = GameState.Intro;
                }
            }
        }

        /// <summary>
        /// Replaces the saved profile with GamerTemplate.xml carrying only the given user name, so
        /// every counter takes the template's value. It writes but doesn't reload; the caller in
        /// Draw sets doOnce for that. Failures set deviceError instead of throwing.
        /// </summary>
        public void ResetProfile(string username)
        {
            try
            {
                if (IntroScreen.device.IsConnected)
                {
                    if (!containerOpen)
                    {
                        Game1.gameSettings.gameContainer = IntroScreen.device.OpenContainer(Game1.gameSettings.gameName);
                        containerOpen = true;
                    }


                    // devicePath is refreshed from the open container, while the save below goes
                    // to Profiles.filename as given.
                    IntroScreen.devicePath = Game1.gameSettings.gameContainer.Path;
                    template.Load("GamerTemplate.xml");
                    // After this assignment profile and template refer to the same XmlDocument, so
                    // editing profile below also edits template; the next reset loads the template
                    // again before using it.
                    profile = template;
                    profileNodeList = profile.GetElementsByTagName("UserName");
                    // Only the first UserName element is replaced; if the template has none, the
                    // indexer returns null and the assignment throws into the catch.
                    profileNodeList[0].InnerText = username;
                    profile.Save(Profiles.filename);
                    Game1.gameSettings.gameContainer.Dispose();
                    containerOpen = false;
                }
                else
                {
                    // A disconnected device only sets the flag; Draw's error overlay then takes
                    // the screen back to the intro.
                    deviceError = true;
                }
            }
            catch (Exception)
            {
                if (containerOpen)
                {
                    Game1.gameSettings.gameContainer.Dispose();
                    containerOpen = false;
                }
                deviceError = true;
            }

        }

        /// <summary>
        /// Removes a user in two steps: blanks their slot in profiles.xml, then deletes their own
        /// file, both under the container path. The slot is set to None rather than removed, so the
        /// number of UserName entries stays the same. Game1.profiles is reloaded after each save.
        /// Failures set deviceError instead of throwing.
        /// </summary>
        public void DeleteProfile(string username)
        {
            try
            {
                // Same open, work, dispose sequence as ResetProfile; the container path read here
                // is used for both files.
                if (IntroScreen.device.IsConnected)
                {
                    if (!containerOpen)
                    {
                        Game1.gameSettings.gameContainer = IntroScreen.device.OpenContainer(Game1.gameSettings.gameName);
                        containerOpen = true;
                    }

                    IntroScreen.devicePath = Game1.gameSettings.gameContainer.Path;
                    profileToModify.Load(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                    profileToModifyNodeList = profileToModify.GetElementsByTagName("UserName");
                    // The loop doesn't stop at the first match: every UserName equal to username,
                    // compared exactly and case-sensitively, becomes None, with a save and reload
                    // after each one.
                    for (int i = 0; i < profileToModifyNodeList.Count; i++)
                    {
                        if (profileToModifyNodeList[i].InnerText == username)
                        {
                            profileToModifyNodeList[i].InnerText = "None";
                            profileToModify.Save(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                            Game1.profiles.Load(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                        }
                    }
                    // The per-user file is username plus .xml in the container folder; File.Delete
                    // raises no error when that file is already absent.
                    profileToModifyFilename = Path.Combine(IntroScreen.devicePath, username + ".xml");
                    File.Delete(profileToModifyFilename);
                    // Dispose also runs after the delete; on an exception the catch disposes it.
                    Game1.gameSettings.gameContainer.Dispose();
                    containerOpen = false;
                }
                else
                {
                    deviceError = true;
                }
            }
            catch (Exception)
            {
                if (containerOpen)
                {
                    Game1.gameSettings.gameContainer.Dispose();
                    containerOpen = false;
                }
                deviceError = true;
            }
        }
    }
}
