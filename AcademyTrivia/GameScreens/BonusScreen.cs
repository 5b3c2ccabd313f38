/*
 * Shows the bonus or penalty card named by GameScreen.currentBonus and moves to the transition
 * screen when the current player presses A. Update checks every gamer slot for a signed-out
 * profile. While loggedOut is set, the screen freezes its animation, blocks pause and A, and waits
 * either for the same profile to sign back in on the same controller or for B to leave to the
 * menu. Draw scrolls the background, flashes a bonus or penalty frame with a one-time sound cue,
 * and animates bar wipes whose positions and flags live in GameScreen and TransitionScreen
 * statics. Draw changes state too, so its counters advance once per drawn frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;


namespace Academy_Trivia.GameScreens
{
    class BonusScreen
    {
        /// <summary>
        /// Static so other screens can read or clear it. It is true while a seated player's profile
        /// has signed out, and it freezes input and animation here until Update resolves it.
        /// </summary>
        public static bool loggedOut;
        /// <summary>
        /// Index into Game1.gamer of the slot whose profile was disposed.
        /// </summary>
        int loggedOutPlayer;
        /// <summary>
        /// Controller the signed-out profile was using; a returning profile must sign in on this
        /// same controller.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// Seat (0-3) that maps to the lost slot through Game1.playerGamerIndex. It selects the
        /// name to match in Game1.playerName and the logout card that Draw shows.
        /// </summary>
        int playerNumber;

        /// <summary>
        /// When true, Draw slides the bars inward; this class reads the flag but never sets it.
        /// </summary>
        public static bool goExitScreenWipe;
        /// <summary>
        /// Set by the A press or when the exit wipe finishes. Once it is true, the next Update
        /// resets the transition flags and switches to GameState.Transition.
        /// </summary>
        public static bool doneExitScreenWipe;

        /// <summary>
        /// Frame counter for the flashing frame; Draw cycles it from 0 up to 60 and back.
        /// </summary>
        int counter;
        /// <summary>
        /// Horizontal background offset. Draw scrolls it from 0 to -300, and it is reset to 0 when
        /// leaving this screen.
        /// </summary>
        int offset;

        /// <summary>
        /// Limits the bonus or penalty sound cue to one play; this class only ever sets it to true.
        /// </summary>
        public static bool playedSound;
              


        // Update method
        public void Update(GameTime gameTime)
        {
            // Scans all four gamer slots. A disposed profile in a slot that some seat maps to
            // through playerGamerIndex marks that seat as logged out; if several seats match, the
            // last one found wins.
            for (int i = 0; i < 4; i++)
            {
                if (Game1.gamer[i] != null)
                {
                    if (Game1.gamer[i].IsDisposed)
                    {
                        for (int q = 0; q < 4; q++)
                        {
                            if (Game1.playerGamerIndex[q] == i)
                            {
                                loggedOutPlayer = i;
                                playerNumber = q;
                                playerIndex = Game1.gamer[i].PlayerIndex;
                                loggedOut = true;
                            }
                        }
                    }
                }
            }
            if (loggedOut)
            {

                // While waiting for the profile, B on any controller abandons the game and returns
                // to the menu.
                for (int i = 0; i < 4; i++)
                {
                    if (ScreenManager.gamepad[i].BButton)
                    {
                        ScreenManager.gameState = GameState.Menu;
                    }
                }

                // Acts only once the signed-in count is back to the expected total, the players in
                // the game plus those not playing. For example, 3 players and 1 non-player need 4
                // signed-in gamers.
                if (Gamer.SignedInGamers.Count == Game1.players + PlayerSelection.playersNotPlaying)
                {
                    // Puts whichever signed-in gamer now sits on the lost controller into the
                    // slot. If none does, the slot keeps the disposed profile and the check below
                    // fails.
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        if (Gamer.SignedInGamers[i].PlayerIndex == playerIndex)
                        {
                            Game1.gamer[loggedOutPlayer] = Gamer.SignedInGamers[i];
                        }
                    }
                    // Resumes only if the same gamertag recorded for that seat is back on the same
                    // controller; any other result sends the game to the menu.
                    if (!Game1.gamer[loggedOutPlayer].IsDisposed && Game1.gamer[loggedOutPlayer].Gamertag == Game1.playerName[playerNumber] && Game1.gamer[loggedOutPlayer].PlayerIndex == playerIndex)
                    {
                        loggedOut = false;
                    }
                    else // not playing anymore.
                    {
                        ScreenManager.gameState = GameState.Menu;
                    }
                }
            }

            // Pause checks controllers 0 to 3 in order, so the lowest-numbered pad pressing pause
            // that frame becomes the controlling player, and "bonus" is stored in
            // PauseScreen.returnTo. Pause is ignored while logged out or while the guide is open.
            if (ScreenManager.gamepad[0].PauseOrQuit && !loggedOut && !Guide.IsVisible)
            {
                PauseScreen.returnTo = "bonus";
                PauseScreen.controllingPlayer = 0;
                ScreenManager.gameState = GameState.Pause;
            }
            else if (ScreenManager.gamepad[1].PauseOrQuit && !loggedOut && !Guide.IsVisible)
            {
                PauseScreen.returnTo = "bonus";
                PauseScreen.controllingPlayer = 1;
                ScreenManager.gameState = GameState.Pause;
            }
            else if (ScreenManager.gamepad[2].PauseOrQuit && !loggedOut && !Guide.IsVisible)
            {
                PauseScreen.returnTo = "bonus";
                PauseScreen.controllingPlayer = 2;
                ScreenManager.gameState = GameState.Pause;
            }
            else if (ScreenManager.gamepad[3].PauseOrQuit && !loggedOut && !Guide.IsVisible)
            {
                PauseScreen.returnTo = "bonus";
                PauseScreen.controllingPlayer = 3;
                ScreenManager.gameState = GameState.Pause;
            }

            // Only the current player's A press continues. It is ignored while the entry wipe
            // (continueScreenWipe) is still running, so the card cannot be skipped mid-wipe.
            if (ScreenManager.gamepad[GameScreen.currentPlayer].AButton && !loggedOut && !Guide.IsVisible && !TransitionScreen.continueScreenWipe)
            {
                doneExitScreenWipe = true;
            }

            // Clears the transition screen's sound and wipe flags and the scroll offset before
            // switching, so the transition starts from its initial state.
            if (doneExitScreenWipe)
            {
                offset = 0;
                TransitionScreen.playedSound1 = false;
                TransitionScreen.playedSound2 = false;
                TransitionScreen.playedSound3 = false;
                TransitionScreen.playedSoundGo = false;
                TransitionScreen.continueScreenWipe = false;
                TransitionScreen.doneExitScreenWipe = false;
                TransitionScreen.goExitScreenWipe = false;
                ScreenManager.gameState = GameState.Transition;
            }

        } // end update
        public void Draw(SpriteBatch spriteBatch)
        {
            // Scrolls 3 px left per drawn frame while not frozen: 0, -3, …, -297, -300, which
            // takes 100 frames, then stops.
            if (offset > -300 && !loggedOut && !Guide.IsVisible)
            {
                offset -= 3;
            }
            spriteBatch.Draw(Game1.gameBackground , new Vector2(offset, 0), Color.White);

            // counter advances only when not frozen, so the flash holds its phase during a logout
            // or while the guide is open.
            if (!loggedOut && !Guide.IsVisible)
            {
                counter++;
            }

            // Flash cycle of 60 frames: a counter below 30 shows the coloured frame and 30-59
            // shows the blank one. At 60 the blank frame is drawn and counter restarts at 0.
            if (counter < 30)
            {
                // Risky and Half get the penalty background and the "bongweirdness" cue. Every
                // other value gets the bonus background and "coolbong".
                if (GameScreen.currentBonus == "Risky" || GameScreen.currentBonus == "Half" )
                {
                    if (!playedSound)
                    {
                        Game1.soundBank.PlayCue("bongweirdness");
                        playedSound = true;
                    }
                    spriteBatch.Draw(Game1.gameBackgroundPenalty , new Vector2(0, 0), Color.White);
                }
                else
                {

                    if (!playedSound)
                    {
                        Game1.soundBank.PlayCue("coolbong");
                        playedSound = true;
                    }
                    spriteBatch.Draw(Game1.gameBackgroundBonus , new Vector2(0, 0), Color.White);
                }
            }

            else if (counter >= 30 && counter < 60)
            {
                spriteBatch.Draw(Game1.gameBackgroundBonusBlank , new Vector2(0, 0), Color.White);
            }

            else
            {
                spriteBatch.Draw(Game1.gameBackgroundBonusBlank , new Vector2(0, 0), Color.White);
                counter = 0;
            }

            
            // Card image overlaid for the current bonus string; a string that matches none of
            // these draws no card.
            if (GameScreen.currentBonus == "Thief" )
            {
                spriteBatch.Draw(Game1.bonusThief , new Vector2(0, 0), Color.White);
            }
            else if (GameScreen.currentBonus == "Double" )
            {
                spriteBatch.Draw(Game1.bonusDouble , new Vector2(0, 0), Color.White);
            }
            else if (GameScreen.currentBonus == "50-50" )
            {
                spriteBatch.Draw(Game1.bonus5050 , new Vector2(0, 0), Color.White);
            }
            else if (GameScreen.currentBonus == "Time" )
            {
                spriteBatch.Draw(Game1.bonusTime , new Vector2(0, 0), Color.White);
            }
            else if (GameScreen.currentBonus == "Risky" )
            {
                spriteBatch.Draw(Game1.penaltyRisky , new Vector2(0, 0), Color.White);
            }
            else if (GameScreen.currentBonus == "Half" )
            {
                spriteBatch.Draw(Game1.penaltyHalf , new Vector2(0, 0), Color.White);
            }
            
            
            // Entry wipe: bars 1 and 3 move right and bar 2 moves left, 20 px per frame. Only bar3
            // decides when it ends; then all three are parked off-screen at their start positions
            // and the flag is cleared. Starting from X = 0, bar3 needs 64 frames to reach 1280.
            if (TransitionScreen.continueScreenWipe)
            {
                if (GameScreen.bar1.X < 1280)
                {
                    GameScreen.bar1 += new Vector2(20, 0);
                }
                if (GameScreen.bar2.X > -1280)
                {
                    GameScreen.bar2 += new Vector2(-20, 0);
                }
                if (GameScreen.bar3.X < 1280)
                {
                    GameScreen.bar3 += new Vector2(20, 0);
                }
                else
                {
                    GameScreen.bar1 = new Vector2(-1280, 0);
                    GameScreen.bar2 = new Vector2(1280, 240);
                    GameScreen.bar3 = new Vector2(-1280, 480);
                    TransitionScreen.continueScreenWipe = false;
                }

                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1,  Color.White);
                spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2,  Color.White);
                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3,  Color.White);
            }
            // Exit wipe: the bars slide in toward X = 0, and doneExitScreenWipe is set once bar3
            // reaches it.
            if (goExitScreenWipe)
            {
                if (GameScreen.bar1.X < 0)
                {
                    GameScreen.bar1 += new Vector2(20, 0);
                }
                if (GameScreen.bar2.X > 0)
                {
                    GameScreen.bar2 += new Vector2(-20, 0);
                }
                // Completion depends on bar3 alone. Once its X is 0 or more, doneExitScreenWipe is
                // set and the next Update starts the transition.
                if (GameScreen.bar3.X < 0)
                {
                    GameScreen.bar3 += new Vector2(20, 0);
                }
                else
                {
                    doneExitScreenWipe = true;
                }

                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1,  Color.White);
                spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2,  Color.White);
                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3,  Color.White);
            }

            // Overlays the logout card for the seat (0-3) that lost its profile; any other seat
            // number draws nothing.
            if (loggedOut)
            {
                switch (playerNumber)
                {
                    case 0:
                        Game1.spriteBatch.Draw(Game1.logout1, Game1.questionCardPos, Color.White);
                        break;
                    case 1:
                        Game1.spriteBatch.Draw(Game1.logout2, Game1.questionCardPos, Color.White);
                        break;
                    case 2:
                        Game1.spriteBatch.Draw(Game1.logout3, Game1.questionCardPos, Color.White);
                        break;
                    case 3:
                        Game1.spriteBatch.Draw(Game1.logout4, Game1.questionCardPos, Color.White);
                        break;
                }
            }
        } // end drawbonus

    } // end class
} // end namespace
