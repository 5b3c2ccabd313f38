/*
 * Runs the game-length menu shown after player selection, one Update and one Draw per frame. On
 * first entry, Update drops gamers whose player slot is not marked ready and packs the rest to the
 * front of Game1.gamer. It then maps each gamer to a player slot by controller index and loads or
 * creates each player's XML save in the storage container. The controlling player picks one of
 * three lengths, which sets rounds and questions and starts a bar wipe; Draw advances that wipe
 * and, when it ends, resets the play screens' static state and switches to Play. A signed-out
 * player halts everything until the same gamertag signs back in on the same controller, and
 * storage failures show an error card before returning to the intro.
 */
using Microsoft.Xna.Framework;
using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;
using System.Xml;
using System.IO;

namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// The public static flags keep their values across frames and across instances, and other
    /// screens read and write several of them.
    /// </summary>
    class GameSelection
    {
        /// <summary>
        /// Set once a length is confirmed; it blocks further length input and the Back exit, and
        /// lets Update start the exit wipe.
        /// </summary>
        public static bool proceed = false;
        /// <summary>
        /// False means the reassignment and save-loading block in Update has yet to run; that block
        /// sets it to true, so it runs once.
        /// </summary>
        public static bool reassigned = false;
        /// <summary>
        /// containerOpen records whether gameContainer is open, so the catch path disposes it only
        /// when it was actually opened.
        /// </summary>
        private bool guideRequested, containerOpen;
        /// <summary>
        /// Per-slot save paths, each built from the container path plus the player's gamertag and
        /// ".xml".
        /// </summary>
        private string filename0, filename1, filename2, filename3;
        public static int signedInGamers;
        /// <summary>
        /// Scratch node lists for the UserName elements of a newly created player file and of the
        /// shared profile list.
        /// </summary>
        private XmlNodeList gamer0TempData, gamer1TempData, gamer2TempData, gamer3TempData, profilesTemp;
        /// <summary>
        /// Set when a trial game is confirmed but not yet acknowledged; Draw then shows the trial
        /// card and Update watches for an A press.
        /// </summary>
        public static bool trialPreCheck;
        /// <summary>
        /// Set by an A press on any pad while the trial card is up; it lets the wipe start on a
        /// later pass.
        /// </summary>
        public static bool trialChecked;
        /// <summary>
        /// Raised when the device is disconnected or loading throws; Draw then shows the error card
        /// and, after 301 draws, clears it and returns to the intro.
        /// </summary>
        public static bool deviceError;
        /// <summary>
        /// Result of the ready check for one gamer in the reassignment pass; it is reset to false
        /// for each gamer.
        /// </summary>
        bool ignoreGamer;
        /// <summary>
        /// One template per player slot, because a slot with no save file takes its template object
        /// as its live data.
        /// </summary>
        XmlDocument template0 = new XmlDocument();
        XmlDocument template1 = new XmlDocument();
        XmlDocument template2 = new XmlDocument();
        XmlDocument template3 = new XmlDocument();
        /// <summary>
        /// Scan index used while packing Game1.gamer; it is set to 4 to end the scan after a move.
        /// </summary>
        int shuffle;
        /// <summary>
        /// True while an assigned gamer is signed out; Update then returns early and Draw shows
        /// that player's logout card.
        /// </summary>
        public static bool loggedOut;
        /// <summary>
        /// loggedOutPlayer indexes Game1.gamer, playerNumber is the player slot 0 to 3, and
        /// playerIndex is the controller the signed-out gamer used.
        /// </summary>
        int loggedOutPlayer;
        PlayerIndex playerIndex;
        int playerNumber;
        /// <summary>
        /// Counts Draw calls while the device error card is shown.
        /// </summary>
        int counterError;

        /// <summary>
        /// Selected length: 1 normal, 2 long, 3 marathon. Its starting value of 0 matches no switch
        /// case.
        /// </summary>
        public static int gameLength;

        /// <summary>
        /// Steps run in a fixed order: logout detection, logout recovery, trial acknowledgement,
        /// one-time reassignment, length input, wipe start, then Back.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // A disposed gamer object marks a sign-out; it counts only while playerGamerIndex
            // still maps it to a player slot. If several match, the last one found wins.
            for (int i = 0; i < 4; i++)
            {
                if(Game1.gamer[i] != null)
                {
                    if(Game1.gamer[i].IsDisposed)
                    {
                        for (int a = 0; a < 4; a++)
                        {
                            if(Game1.playerGamerIndex[a] == i)
                            {
                                loggedOutPlayer = i;
                                playerNumber = a;
                                playerIndex = Game1.gamer[i].PlayerIndex;
                                loggedOut = true;
                            }   
                        }
                        
                    }
                }
            }

            // While a player is logged out, B on any pad gives up and returns to the menu.
            if(loggedOut)
            {
                for (int a = 0; a < 4; a++)
                {
                    if (ScreenManager.gamepad[a].BButton)
                        ScreenManager.gameState = GameState.Menu;
                }
                // players plus playersNotPlaying is the signed-in count from the last assignment,
                // so equality means someone has signed back in. Example: 2 players and 1 watcher
                // give 3; the count drops to 2 on sign-out, and this waits until it is 3 again.
                if (Gamer.SignedInGamers.Count == Game1.players + PlayerSelection.playersNotPlaying)
                {
                    // Takes the signed-in gamer now on the same controller. If there is none, the
                    // slot keeps the disposed gamer and the check below fails.
                    for (int a = 0; a < Gamer.SignedInGamers.Count; a++)
                    {
                        if (Gamer.SignedInGamers[a].PlayerIndex == playerIndex)
                        {
                            Game1.gamer[loggedOutPlayer] =  Gamer.SignedInGamers[a];
                        }
                    }
                    // Recovery needs the same gamertag on the same controller; a different account
                    // on that pad sends everyone back to the menu.
                    if (!Game1.gamer[loggedOutPlayer].IsDisposed && Game1.gamer[loggedOutPlayer].Gamertag == Game1.playerName[playerNumber] && Game1.gamer[loggedOutPlayer].PlayerIndex == this.playerIndex)
                    {
                        loggedOut = false;
                    }
                    else
                        ScreenManager.gameState = GameState.Menu;
                }
            }
            // Nothing else in Update runs while a player is signed out.
            if (loggedOut == true)
                return;
            // An A press on any pad acknowledges the trial card; the wipe check further down reads
            // trialChecked.
            if(trialPreCheck)
            {
                for (int i = 0; i < 4; i++)
                {
                    if(ScreenManager.gamepad[i].AButton)
                    {
                        trialChecked = true;
                    }
                }
            }
            // The Guide overlay must be closed before this block runs, and it runs once per entry.
            if (Guide.IsVisible == false && reassigned == false)
            {
                #region ExecutedOnPlayerAssignmentOccurance

                // Drops every gamer whose player slot is not marked ready. This reads
                // playerGamerIndex from the previous assignment, so it must run before that
                // mapping is cleared below.
                for (int i = 0; i < 4; i++)
                {
                    if(Game1.gamer[i] != null)
                    {
                        ignoreGamer = false;
                        for (int x = 0; x < 4; x++)
                        {
                            if(Game1.playerGamerIndex[x] == i)
                            {
                                // continue here moves to the next x of the surrounding for loop.
                                switch (x)
                                {
                                    case 0:
                                        if (PlayerSelection.player0Status == "ready")
                                            ignoreGamer = true;
                                        continue;
                                    case 1:
                                        if (PlayerSelection.player1Status == "ready")
                                            ignoreGamer = true;
                                        continue;
                                    case 2:
                                        if (PlayerSelection.player2Status == "ready")
                                            ignoreGamer = true;
                                        continue;
                                    case 3:
                                        if (PlayerSelection.player3Status == "ready")
                                            ignoreGamer = true;
                                        continue;
                                }
                            }
                        }

                        if (ignoreGamer == false)
                            Game1.gamer[i] = null;
                    }
                }

                // Packs the remaining gamers to the front. Example: [null, A, null, B] becomes [A,
                // B, null, null]: slot 0 pulls A from 1, slot 1 pulls B from 3, and slot 2 finds
                // only null in slot 3. The profile and gamepad entries move with each gamer, but
                // only the gamer entry is nulled at the source.
                for (int i = 0; i < 4; i++)
                {
                    if(Game1.gamer[i] == null)
                    {
                        shuffle = i;
                        while(shuffle < 3)
                        {
                            shuffle++;
                            if(Game1.gamer[shuffle] != null)
                            {
                                Game1.gamer[i] = Game1.gamer[shuffle];
                                Game1.gamerProfile[i] = Game1.gamerProfile[shuffle];
                                Game1.gamepads[i] = Game1.gamepads[shuffle];
                                Game1.gamer[shuffle] = null;
                                shuffle = 4;
                            }
                        }
                    }
                }

                // The controlling player becomes the packed slot whose controller matches the one
                // kept by IntroScreen; with no match it stays 0.
                Game1.controllingPlayer = 0;
                if (Game1.gamer[0] != null)
                {
                    if (Game1.gamer[0].PlayerIndex == IntroScreen.preserveControllingPlayer)
                    {
                        Game1.controllingPlayer = 0;
                    }
                }
                if (Game1.gamer[1] != null)
                {
                    if (Game1.gamer[1].PlayerIndex == IntroScreen.preserveControllingPlayer)
                    {
                        Game1.controllingPlayer = 1;
                    }
                }
                if (Game1.gamer[2] != null)
                {
                    if (Game1.gamer[2].PlayerIndex == IntroScreen.preserveControllingPlayer)
                    {
                        Game1.controllingPlayer = 2;
                    }
                }
                if (Game1.gamer[3] != null)
                {
                    if (Game1.gamer[3].PlayerIndex == IntroScreen.preserveControllingPlayer)
                    {
                        Game1.controllingPlayer = 3;
                    }
                }

                // players counts the occupied slots after packing, and playersNotPlaying counts
                // the signed-in gamers left out; the logout recovery check compares against their
                // sum.
                Game1.players = 0;
                foreach (Gamer gamer in Game1.gamer)
                {
                    if (gamer != null)
                    {
                        Game1.players++;
                    }
                }

                PlayerSelection.playersNotPlaying = 0;
                PlayerSelection.playersNotPlaying = Gamer.SignedInGamers.Count - Game1.players;
                #endregion

                #region ExecutedOnPlayerAssignmentSeparatedForOptimization
                // All player slots are cleared first. -1 in playerGamerIndex marks a slot
                // unassigned; empty slots keep score -1000000 and position None, and filled slots
                // start at 0 and 1st.
                for (int i = 0; i < 4;i++ )
                {
                    Game1.playerName[i] = null;
                    Game1.playerScore[i] = -1000000;
                    Game1.playerPosition[i] = "None";
                    Game1.playerGamerIndex[i] = -1;
                }
                // The player slot follows the controller, not the packed position: the gamer on
                // PlayerIndex.Three fills slot 2 even if it sits at gamer index 0.
                // playerGamerIndex records the gamer index for each slot.
                for (int i = 0; i < 4;i++ )//automatic player assignment
                {
                    if (Game1.gamer[i] != null)
                    {
                        if (Game1.gamer[i].PlayerIndex == PlayerIndex.One)
                        {
                            Game1.playerName[0] = Game1.gamer[i].Gamertag;
                            Game1.playerProfile[0] = Game1.gamer[i].GetProfile();
                            Game1.playerGamerIndex[0] = i;
                            Game1.playerPosition[0] = "1st";
                            Game1.playerScore[0] = 0;
                        }
                        if (Game1.gamer[i].PlayerIndex == PlayerIndex.Two)
                        {
                            Game1.playerName[1] = Game1.gamer[i].Gamertag;
                            Game1.playerProfile[1] = Game1.gamer[i].GetProfile();
                            Game1.playerGamerIndex[1] = i;
                            Game1.playerPosition[1] = "1st";
                            Game1.playerScore[1] = 0;
                        }
                        if (Game1.gamer[i].PlayerIndex == PlayerIndex.Three)
                        {
                            Game1.playerName[2] = Game1.gamer[i].Gamertag;
                            Game1.playerProfile[2] = Game1.gamer[i].GetProfile();
                            Game1.playerGamerIndex[2] = i;
                            Game1.playerPosition[2] = "1st";
                            Game1.playerScore[2] = 0;
                        }
                        if (Game1.gamer[i].PlayerIndex == PlayerIndex.Four)
                        {
                            Game1.playerName[3] = Game1.gamer[i].Gamertag;
                            Game1.playerProfile[3] = Game1.gamer[i].GetProfile();
                            Game1.playerGamerIndex[3] = i;
                            Game1.playerPosition[3] = "1st";
                            Game1.playerScore[3] = 0;
                        }
                    }
                }
                #endregion

                #region ExecutedOnPlayerAssignmentToFinishAssignment
                try
                {
                    // Save loading needs a connected device and no pending error; otherwise
                    // deviceError is raised and the error card takes over.
                    if (IntroScreen.device.IsConnected && !deviceError)
                    {
                        Game1.gameData.gameDevice = IntroScreen.device;
                        // Guards against opening a second container while one is open.
                        if(!containerOpen)
                        Game1.gameData.gameContainer = IntroScreen.device.OpenContainer(Game1.gameData.gameName);
                        containerOpen = true;
                        
                        // Each per-player file path below is built from this container path.
                        IntroScreen.devicePath = Game1.gameData.gameContainer.Path;
                        // All four templates are reloaded, so any slot that takes one as a new
                        // player's data starts from the template file's contents.
                        template0.Load("GamerTemplate.xml");
                        template1.Load("GamerTemplate.xml");
                        template2.Load("GamerTemplate.xml");
                        template3.Load("GamerTemplate.xml");
                        

                        // Runs only for an assigned slot. An existing file named after the
                        // gamertag is loaded. Otherwise the template's first UserName gets the
                        // gamertag, it is saved as that file and read back, and the name is added
                        // to the shared profile list.
                        if (Game1.playerGamerIndex[0] != -1)
                        {
                            filename0 = Path.Combine(IntroScreen.devicePath, Game1.playerName[0] + ".xml");
                            if (!File.Exists(filename0))
                            {
                                // The assignment copies nothing. gamer0Data becomes template0
                                // itself, which is why each player slot needs its own template.
                                Game1.gamer0Data = template0;
                                gamer0TempData = Game1.gamer0Data.GetElementsByTagName("UserName");
                                gamer0TempData[0].InnerText = Game1.playerName[0];
                                Game1.gamer0Data.Save(filename0);
                                Game1.gamer0Data.Load(filename0);
                                profilesTemp = Game1.profiles.GetElementsByTagName("UserName");
                                // Scans entries 0 to 198 for the first UserName still reading
                                // None, writes the gamertag there and sets i to 200 to end the
                                // loop; profiles.xml is then saved and reread. With no None entry
                                // the list is left unchanged.
                                for (int i = 0; i < 199; i++)
                                {
                                    if (profilesTemp[i].InnerText == "None")
                                    {
                                        profilesTemp[i].InnerText = Game1.playerName[0];
                                        i = 200;
                                        Game1.profiles.Save(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                                        Game1.profiles.Load(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                                    }
                                }
                            }
                            else
                                Game1.gamer0Data.Load(filename0);
                        }

                        // Same steps as slot 0, using template1 and gamer1Data; slots 2 and 3
                        // below follow the same pattern.
                        if (Game1.playerGamerIndex[1] != -1)
                        {
                            filename1 = Path.Combine(IntroScreen.devicePath, Game1.playerName[1] + ".xml");
                            if (!File.Exists(filename1))
                            {
                                Game1.gamer1Data = template1;
                                gamer1TempData = Game1.gamer1Data.GetElementsByTagName("UserName");
                                gamer1TempData[0].InnerText = Game1.playerName[1];
                                Game1.gamer1Data.Save(filename1);
                                Game1.gamer1Data.Load(filename1);
                                profilesTemp = Game1.profiles.GetElementsByTagName("UserName");
                                for (int i = 0; i < 199; i++)
                                {
                                    if (profilesTemp[i].InnerText == "None")
                                    {
                                        profilesTemp[i].InnerText = Game1.playerName[1];
                                        i = 200;
                                        Game1.profiles.Save(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                                        Game1.profiles.Load(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                                    }
                                }
                            }
                            else
                                Game1.gamer1Data.Load(filename1);
                        }

                        if (Game1.playerGamerIndex[2] != -1)
                        {
                            filename2 = Path.Combine(IntroScreen.devicePath, Game1.playerName[2] + ".xml");
                            if (!File.Exists(filename2))
                            {
                                Game1.gamer2Data = template2;
                                gamer2TempData = Game1.gamer2Data.GetElementsByTagName("UserName");
                                gamer2TempData[0].InnerText = Game1.playerName[2];
                                Game1.gamer2Data.Save(filename2);
                                Game1.gamer2Data.Load(filename2);
                                profilesTemp = Game1.profiles.GetElementsByTagName("UserName");
                                for (int i = 0; i < 199; i++)
                                {
                                    if (profilesTemp[i].InnerText == "None")
                                    {
                                        profilesTemp[i].InnerText = Game1.playerName[2];
                                        i = 200;
                                        Game1.profiles.Save(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                                        Game1.profiles.Load(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                                    }
                                }
                            }
                            else
                                Game1.gamer2Data.Load(filename2);
                        }

                        if (Game1.playerGamerIndex[3] != -1)
                        {
                            filename3 = Path.Combine(IntroScreen.devicePath, Game1.playerName[3] + ".xml");
                            if (!File.Exists(filename3))
                            {
                                Game1.gamer3Data = template3;
                                gamer3TempData = Game1.gamer3Data.GetElementsByTagName("UserName");
                                gamer3TempData[0].InnerText = Game1.playerName[3];
                                Game1.gamer3Data.Save(filename3);
                                Game1.gamer3Data.Load(filename3);
                                profilesTemp = Game1.profiles.GetElementsByTagName("UserName");
                                for (int i = 0; i < 199; i++)
                                {
                                    if (profilesTemp[i].InnerText == "None")
                                    {
                                        profilesTemp[i].InnerText = Game1.playerName[3];
                                        i = 200;
                                        Game1.profiles.Save(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                                        Game1.profiles.Load(Path.Combine(IntroScreen.devicePath, "profiles.xml"));
                                    }
                                }
                            }
                            else
                                Game1.gamer3Data.Load(filename3);
                        }

                        // The container is disposed after all four slots are handled, and
                        // containerOpen is cleared so the next pass opens it again.
                        Game1.gameData.gameContainer.Dispose();
                        containerOpen = false;
                        guideRequested = false;
                    }
                    else
                        deviceError = true;
                }
                catch (Exception)
                {
                    // An exception anywhere in loading disposes the container if it was open and
                    // raises deviceError. reassigned is still set below, so loading is not
                    // retried.
                    if (containerOpen)
                    {
                        Game1.gameData.gameContainer.Dispose();
                        containerOpen = false;
                    }
                    deviceError = true;
                }

                // Turn order restarts from the first player after every reassignment.
                GameScreen.currentPlayer = 0;
                GameScreen.incrementPlayer = false;

                reassigned = true;
                #endregion
            }

            // Only the controlling player's pad changes the length, and input stops once proceed
            // is set.
            if (reassigned == true && proceed == false && loggedOut == false && Guide.IsVisible == false)
            {
                // Up steps backward and Down forward, wrapping both ways: 1 plus Up gives 0, which
                // becomes 3; 3 plus Down gives 4, which becomes 1.
                if(ScreenManager.gamepad[Game1.controllingPlayer].Up || ScreenManager.gamepad[Game1.controllingPlayer].DpadUp)
                {
                    gameLength--;
                    if (gameLength <= 0)
                        gameLength = 3;
                }
                if (ScreenManager.gamepad[Game1.controllingPlayer].Down || ScreenManager.gamepad[Game1.controllingPlayer].DpadDown)
                {
                    gameLength++;
                    if (gameLength >= 4)
                        gameLength = 1;
                }
                if (ScreenManager.gamepad[Game1.controllingPlayer].MenuSelection == true && loggedOut == false && Guide.IsVisible == false)
                {
                    #region TrialHandling
                    // Trial mode accepts only the normal length; choosing 2 or 3 leaves proceed
                    // false, so the menu stays up.
                    if (Guide.IsTrialMode)
                    {
                        switch (gameLength)
                        {
                            case (1):
                                Game1.numberOfRounds = 3;
                                Game1.numberOfQuestions = 3;
                                Game1.currentRound = 1;
                                proceed = true;
                                break;
                            case (2):
                                break;
                            case (3):
                                break;
                        }
                    }
                    else
                    #endregion
                    {
                        // Normal is 3 rounds of 3 questions, long 5 of 3, marathon 5 of 5. With
                        // gameLength still 0 no case matches: the earlier round and question
                        // counts stay, yet proceed is set.
                        switch(gameLength)
                        {
                            case (1):
                                Game1.numberOfRounds = 3;
                                Game1.numberOfQuestions = 3;
                                break;
                            case (2):
                                Game1.numberOfRounds = 5;
                                Game1.numberOfQuestions = 3;
                                break;
                            case (3):
                                Game1.numberOfRounds = 5;
                                Game1.numberOfQuestions = 5;
                                break;
                        }
                        Game1.currentRound = 1;

                        proceed = true;
                    }
                }
                
            }
            // The wipe starts once per confirmation, because both exit-wipe flags must still be
            // false.
            if (proceed == true && loggedOut == false && Guide.IsVisible == false && TransitionScreen.goExitScreenWipe == false && TransitionScreen.doneExitScreenWipe == false)
            {
                #region TrialHandling
                // A trial game needs the trial card acknowledged first; until an A press sets
                // trialChecked, this branch only keeps the card up.
                if (Guide.IsTrialMode && trialChecked == false)
                {
                    trialPreCheck = true;
                }
                else
                #endregion
                {
                    // The bars start one screen width off screen, the outer two to the left and
                    // the middle one to the right, on rows 0, 240 and 480.
                    GameScreen.bar1 = new Vector2(-1280f, 0f);
                    GameScreen.bar2 = new Vector2(1280f, 240f);
                    GameScreen.bar3 = new Vector2(-1280f, 480f);
                    // A cue that has finished playing is disposed and replaced with a new one from
                    // the sound bank before the whoosh is played.
                    if (!Game1.swoosh.IsDisposed)
                    {
                        if (!Game1.swoosh.IsPlaying)
                            Game1.swoosh.Dispose();
                    }
                    if (Game1.swoosh.IsDisposed)
                        Game1.swoosh = Game1.soundBank.GetCue("organic_whoosh_37");
                    if (!Game1.swoosh.IsPlaying && TransitionScreen.goExitScreenWipe == false)
                        Game1.swoosh.Play();


                    // From here Draw carries the transition, and this flag also keeps this branch
                    // from running again.
                    TransitionScreen.goExitScreenWipe = true;
                }
            }

            // Back returns to the menu only before a length is confirmed.
            if (ScreenManager.gamepad[Game1.controllingPlayer].MenuBack == true && proceed == false && loggedOut == false && Guide.IsVisible == false)
            {
                ScreenManager.gameState = GameState.Menu;
            }
        }

        /// <summary>
        /// Besides drawing, this method moves the wipe forward, switches into play and times the
        /// device error, so those steps rely on Draw being called every frame.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Game1.introBackground, new Vector2(0f, 0f), Color.White);
            // The length menu appears once reassignment is done and stays up during the wipe.
            if(reassigned || TransitionScreen.goExitScreenWipe)
            {
                spriteBatch.Draw(Game1.selectLength, new Vector2(0f, 0f), Color.White);
                #region GameLength
                // Trial mode swaps in separate long and marathon images while sharing the normal
                // ones; with gameLength 0 only the selectLength image is drawn.
                if (Guide.IsTrialMode)
                {
                    switch(gameLength)
                    {
                        case(1):
                            spriteBatch.Draw(Game1.normalLit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.longTrialUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.marathonTrialUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.normalInfo, new Vector2(0f, 0f), Color.White);
                            break;
                        case(2):
                            spriteBatch.Draw(Game1.normalUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.longTrialLit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.marathonTrialUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.longInfo, new Vector2(0f, 0f), Color.White);
                            break;
                        case(3):
                            spriteBatch.Draw(Game1.normalUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.longTrialUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.marathonTrialLit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.marathonInfo, new Vector2(0f, 0f), Color.White);
                            break;                          
                    }
                }
                else
                {
                    switch(gameLength)
                    {
                        case(1):
                            spriteBatch.Draw(Game1.normalLit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.longUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.marathonUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.normalInfo, new Vector2(0f, 0f), Color.White);
                            break;
                        case(2):
                            spriteBatch.Draw(Game1.normalUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.longLit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.marathonUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.longInfo, new Vector2(0f, 0f), Color.White);
                            break;
                        case(3):
                            spriteBatch.Draw(Game1.normalUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.longUnlit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.marathonLit, new Vector2(0f, 0f), Color.White);
                            spriteBatch.Draw(Game1.marathonInfo, new Vector2(0f, 0f), Color.White);
                            break;
                    }
                }
                #endregion
            }
            #region TrialHandling
            // The trial card stays up until trialChecked lets Update start the wipe.
            if (trialPreCheck)
            {
                spriteBatch.Draw(Game1.trial, Game1.questionCardPos, Color.White);
            }
            #endregion
            #region ScreenWiping
            // Each draw moves every bar 20 pixels toward x = 0, so from 1280 away they arrive
            // after 64 draws. Only bar3 decides completion; the bars move in step, so bar1 and
            // bar2 reach 0 on the same draw.
            if (TransitionScreen.goExitScreenWipe == true)
            {
                if (GameScreen.bar1.X < 0)
                    GameScreen.bar1 += new Vector2(20f, 0f);
                if (GameScreen.bar2.X > 0)
                    GameScreen.bar2 += new Vector2(-20f, 0f);
                if (GameScreen.bar3.X < 0)
                    GameScreen.bar3 += new Vector2(20f, 0f);
                else
                {
                    //reset scene and data and switch state to game play
                    TransitionScreen.doneExitScreenWipe = true;
                }
                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
                spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
            }

            // Runs in the Draw call that marks the wipe done. It resets wheel, turn, round,
            // sudden-death and per-screen logout state before the state becomes Play.
            if (TransitionScreen.doneExitScreenWipe == true)
            {
                // playersNotPlaying is recomputed from the current sign-in count before play
                // starts.
                PlayerSelection.playersNotPlaying = 0;
                PlayerSelection.playersNotPlaying = Gamer.SignedInGamers.Count - Game1.players;

                GameScreen.wheelRotation = 0f;
                GameScreen.innerWheelRotation = 0f;
                GameScreen.spinning = false;
                GameScreen.stopRespin = false;
                GameScreen.newSpin = false;
                GameScreen.chargingWheel = false;
                GameScreen.wheelRotate = 0f;
                GameScreen.innerWheelRotate = 0f;
                GameScreen.incrementPlayer = false;
                GameScreen.currentPlayer = 0;
                GameScreen.startTimer = false;
                Game1.currentRound = 1;
                TransitionScreen.endGame = false;
                SuddenDeath.gamer0continue = true;
                SuddenDeath.gamer1continue = true;
                SuddenDeath.gamer2continue = true;
                SuddenDeath.gamer3continue = true;
                GameScreen.grabPreviousRotation = true;
                GameScreen.onePass = 0f;
                GameScreen.previousRotation = 0f;
                GameScreen.loggedOut = false;
                AnswerScreen.loggedOut = false;
                BonusScreen.loggedOut = false;
                TransitionScreen.loggedOut = false;
                PauseScreen.loggedOut = false;
                TieBreaker.loggedOut = false;
                SuddenDeath.loggedOut = false;
                GameScreen.doneScreenWipe = false;
                GameScreen.goScreenWipe = false;
                TransitionScreen.continueScreenWipe = true;
                // Both exit-wipe flags are cleared, so a later visit can start a new wipe from
                // Update.
                TransitionScreen.goExitScreenWipe = false;
                TransitionScreen.doneExitScreenWipe = false;
                ScreenManager.gameState = GameState.Play;
            }
            #endregion

            #region ErrorHandling

            // Shows the logout card for the player slot that signed out, at the question card
            // position.
            if (loggedOut)
            {
                switch(playerNumber)
                {
                    case(0):
                        Game1.spriteBatch.Draw(Game1.logout1, Game1.questionCardPos, Color.White);
                        break;
                    case(1):
                        Game1.spriteBatch.Draw(Game1.logout2, Game1.questionCardPos, Color.White);
                        break;
                    case(2):
                        Game1.spriteBatch.Draw(Game1.logout3, Game1.questionCardPos, Color.White);
                        break;
                    case(3):
                        Game1.spriteBatch.Draw(Game1.logout4, Game1.questionCardPos, Color.White);
                        break;
                }
            }

            // counterError counts draws, so the card stays for 300 draws; on the 301st the error
            // clears, IntroScreen is told to reset and the state returns to Intro.
            if(deviceError)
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
            #endregion
        }
    }
}
