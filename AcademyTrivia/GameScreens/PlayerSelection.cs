/*
 * Runs the player-selection screen of the trivia game. Update rebuilds four controller-indexed
 * seats from the signed-in gamers, then turns controller presses into per-seat status strings;
 * Draw paints a card and a status badge for each seat. Seat data lives in Game1's shared static
 * arrays and the status strings are public statics, so they outlive the screen and can be read by
 * other screens. The rebuild runs only while reassigned is false and the guide is hidden; Draw
 * clears reassigned after opening the sign-in guide, so the first Update after the guide closes
 * reloads the seats. Confirming with at least one seat ready moves the game to GameSelection, and
 * the back button returns it to Menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework.Storage;

namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// Static fields carry the seat statuses and the rebuild flag between instances, while
    /// gamepadTest, ignore and notSignedIn belong to one instance.
    /// </summary>
    class PlayerSelection
    {
        /// <summary>
        /// Capabilities of the controller whose seat is being checked; each seat overwrites it
        /// during a rebuild.
        /// </summary>
        GamePadCapabilities gamepadTest;

        /// <summary>
        /// Per-seat status strings for seats 0 to 3, which belong to controllers One to Four. They
        /// are compared by value: Update writes cancel, invalid and ready, and Draw picks the badge
        /// image from them.
        /// </summary>
        public static string player0Status, player1Status, player2Status, player3Status;
        /// <summary>
        /// False means the next Update with the guide closed rebuilds the seats from the signed-in
        /// gamers.
        /// </summary>
        public static bool reassigned;
        /// <summary>
        /// Scratch flag for the A-press checks, set to true when the pressed controller belongs to
        /// a signed-in gamer.
        /// </summary>
        bool ignore;
        /// <summary>
        /// Set by Update when A is pressed on a controller with no signed-in gamer; Draw reads it
        /// to open the sign-in guide and then clears it.
        /// </summary>
        bool notSignedIn;
        public static bool loggedOut;
        public static int playersNotPlaying;

        /// <summary>
        /// Anchor that every seat offset is added to; with the offsets used in Draw the four cards
        /// land at x = 153, 400, 648 and 895, all at y = 380.
        /// </summary>
        Vector2 playercardCenterAdjusted = new Vector2(512, 360);
        /// <summary>
        /// Shift from a card's position to its status badge: 20 pixels right and 200 pixels up.
        /// </summary>
        Vector2 statusImageAdjusted = new Vector2(20, -200);

        /// <summary>
        /// Works in two phases on each call: a rebuild of the seats when one is needed, then input
        /// handling on the rebuilt seats. Both phases are skipped while the guide is visible.
        /// </summary>
        public void Update(GameTime gameTime)
        {

            // Game1.players is recounted at the end of each rebuild, so a sign-in or sign-out that
            // changes the count clears reassigned and forces a rebuild on this same call, provided
            // the guide is hidden.
            if (Gamer.SignedInGamers.Count != Game1.players)
            {
                reassigned = false;
            }

            // The rebuild waits while the guide is visible, so seats are not reloaded in the
            // middle of a sign-in. It starts by emptying all four gamer slots and zeroing the
            // player count before refilling them.
            if (!reassigned && !Guide.IsVisible)
            {
                Game1.gamer[0] = null;
                Game1.gamer[1] = null;
                Game1.gamer[2] = null;
                Game1.gamer[3] = null;
                Game1.players = 0;

                if (Gamer.SignedInGamers.Count > 0)
                {
                    // Gamer slots follow the order of SignedInGamers, not controller number: with
                    // only controller Three signed in, slot 0 holds that gamer. The profile and
                    // the gamepad state read from that gamer's own controller are stored under the
                    // same index i, and the trigger check further down relies on that.
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        Game1.gamer[i] = Gamer.SignedInGamers[i];
                        Game1.gamerProfile[i] = Gamer.SignedInGamers[i].GetProfile();
                        Game1.gamepads[i] = GamePad.GetState(Game1.gamer[i].PlayerIndex);
                        GameSelection.signedInGamers = i;
                    }
                }

                // Stays at slot 0 when no signed-in gamer's controller equals
                // IntroScreen.preserveControllingPlayer. Otherwise it becomes the slot whose
                // controller matches, so the controlling player is kept across the reordering done
                // above.
                Game1.controllingPlayer = 0;

                if (Game1.gamer[0] != null)
                    if (Game1.gamer[0].PlayerIndex == IntroScreen.preserveControllingPlayer)
                    {
                        Game1.controllingPlayer = 0;
                    }
                if (Game1.gamer[1] != null)
                    if (Game1.gamer[1].PlayerIndex == IntroScreen.preserveControllingPlayer)
                    {
                        Game1.controllingPlayer = 1;
                    }
                if (Game1.gamer[2] != null)
                    if (Game1.gamer[2].PlayerIndex == IntroScreen.preserveControllingPlayer)
                    {
                        Game1.controllingPlayer = 2;
                    }
                if (Game1.gamer[3] != null)
                    if (Game1.gamer[3].PlayerIndex == IntroScreen.preserveControllingPlayer)
                    {
                        Game1.controllingPlayer = 3;
                    }

                // Counts the filled slots; the count check at the top of Update compares against
                // this value on the next call.
                foreach (Gamer g in Game1.gamer)
                {
                    if (g != null)
                    {
                        Game1.players++;
                    }
                }

                // Resets every seat to its empty form: no name, score -1000000, position None and
                // no gamer slot. This way a seat whose gamer signed out shows as empty.
                for (int i = 0; i < 4; i++)
                {
                    Game1.playerName[i] = null;
                    Game1.playerScore[i] = -1000000;
                    Game1.playerPosition[i] = "None";
                    Game1.playerGamerIndex[i] = -1;

                }
                // Seats are indexed by controller: PlayerIndex.One fills seat 0, Two fills seat 1,
                // and so on, and playerGamerIndex records which gamer slot filled the seat. In the
                // example above, seat 2 gets the name and playerGamerIndex[2] = 0, while seats 0,
                // 1 and 3 stay empty.
                for (int i = 0; i < 4; i++)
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
                            // Only a null status becomes cancel here, so a seat that was already
                            // ready or cancel keeps that status across a rebuild unless a check
                            // below overrides it.
                            if (player0Status == null)
                            {
                                player0Status = "cancel";
                            }

                            // A pad missing either trigger counts as cancel when the state stored
                            // for slot i says it is disconnected, and as invalid when it is
                            // connected.
                            gamepadTest = GamePad.GetCapabilities(Game1.gamer[i].PlayerIndex);

                            if (gamepadTest.HasRightTrigger == false || gamepadTest.HasLeftTrigger == false)
                            {
                                if (Game1.gamepads[i].IsConnected == false)
                                {
                                    player0Status = "cancel";
                                }
                                else
                                {
                                    player0Status = "invalid";
                                }
                            }


                            // Guitar, alternate guitar, drum kit, big button pad, dance pad and
                            // wheel controllers are marked invalid. This runs after the trigger
                            // check, so it wins over a cancel set there.
                            if (gamepadTest.GamePadType == GamePadType.AlternateGuitar || gamepadTest.GamePadType == GamePadType.Guitar
                                || gamepadTest.GamePadType == GamePadType.DrumKit || gamepadTest.GamePadType == GamePadType.BigButtonPad
                                || gamepadTest.GamePadType == GamePadType.DancePad || gamepadTest.GamePadType == GamePadType.Wheel)
                            {
                                player0Status = "invalid";
                            }


                        }

                        // Same steps as seat 0, applied to controller Two and seat 1.
                        if (Game1.gamer[i].PlayerIndex == PlayerIndex.Two)
                        {
                            Game1.playerName[1] = Game1.gamer[i].Gamertag;
                            Game1.playerProfile[1] = Game1.gamer[i].GetProfile();
                            Game1.playerGamerIndex[1] = i;
                            Game1.playerPosition[1] = "1st";
                            Game1.playerScore[1] = 0;
                            if (player1Status == null)
                            {
                                player1Status = "cancel";
                            }

                            gamepadTest = GamePad.GetCapabilities(Game1.gamer[i].PlayerIndex);

                            if (gamepadTest.HasRightTrigger == false || gamepadTest.HasLeftTrigger == false)
                            {
                                if (Game1.gamepads[i].IsConnected == false)
                                {
                                    player1Status = "cancel";
                                }
                                else
                                {
                                    player1Status = "invalid";
                                }
                            }

                            if (gamepadTest.GamePadType == GamePadType.AlternateGuitar || gamepadTest.GamePadType == GamePadType.Guitar
                                || gamepadTest.GamePadType == GamePadType.DrumKit || gamepadTest.GamePadType == GamePadType.BigButtonPad
                                || gamepadTest.GamePadType == GamePadType.DancePad || gamepadTest.GamePadType == GamePadType.Wheel)
                            {
                                player1Status = "invalid";
                            }

                        }

                        // Same steps as seat 0, applied to controller Three and seat 2.
                        if (Game1.gamer[i].PlayerIndex == PlayerIndex.Three)
                        {
                            Game1.playerName[2] = Game1.gamer[i].Gamertag;
                            Game1.playerProfile[2] = Game1.gamer[i].GetProfile();
                            Game1.playerGamerIndex[2] = i;
                            Game1.playerPosition[2] = "1st";
                            Game1.playerScore[2] = 0;
                            if (player2Status == null)
                            {
                                player2Status = "cancel";
                            }
                            gamepadTest = GamePad.GetCapabilities(Game1.gamer[i].PlayerIndex);

                            if (gamepadTest.HasRightTrigger == false || gamepadTest.HasLeftTrigger == false)
                            {
                                if (Game1.gamepads[i].IsConnected == false)
                                {
                                    player2Status = "cancel";
                                }
                                else
                                {
                                    player2Status = "invalid";
                                }
                            }

                            if (gamepadTest.GamePadType == GamePadType.AlternateGuitar || gamepadTest.GamePadType == GamePadType.Guitar
                                || gamepadTest.GamePadType == GamePadType.DrumKit || gamepadTest.GamePadType == GamePadType.BigButtonPad
                                || gamepadTest.GamePadType == GamePadType.DancePad || gamepadTest.GamePadType == GamePadType.Wheel)
                            {
                                player2Status = "invalid";
                            }

                        }

                        // Same steps as seat 0, applied to controller Four and seat 3.
                        if (Game1.gamer[i].PlayerIndex == PlayerIndex.Four)
                        {
                            Game1.playerName[3] = Game1.gamer[i].Gamertag;
                            Game1.playerProfile[3] = Game1.gamer[i].GetProfile();
                            Game1.playerGamerIndex[3] = i;
                            Game1.playerPosition[3] = "1st";
                            Game1.playerScore[3] = 0;
                            if (player3Status == null)
                            {
                                player3Status = "cancel";
                            }

                            gamepadTest = GamePad.GetCapabilities(Game1.gamer[i].PlayerIndex);

                            if (gamepadTest.HasRightTrigger == false || gamepadTest.HasLeftTrigger == false)
                            {
                                if (Game1.gamepads[i].IsConnected == false)
                                {
                                    player3Status = "cancel";
                                }
                                else
                                {
                                    player3Status = "invalid";
                                }
                            }

                            if (gamepadTest.GamePadType == GamePadType.AlternateGuitar || gamepadTest.GamePadType == GamePadType.Guitar
                                || gamepadTest.GamePadType == GamePadType.DrumKit || gamepadTest.GamePadType == GamePadType.BigButtonPad
                                || gamepadTest.GamePadType == GamePadType.DancePad || gamepadTest.GamePadType == GamePadType.Wheel)
                            {
                                player3Status = "invalid";
                            }

                        }

                    }
                }
                // Seats left without a name get cancel, which also clears any ready left over from
                // a gamer who signed out.
                if (Game1.playerName[0] == null)
                    player0Status = "cancel";
                if (Game1.playerName[1] == null)
                    player1Status = "cancel";
                if (Game1.playerName[2] == null)
                    player2Status = "cancel";
                if (Game1.playerName[3] == null)
                    player3Status = "cancel";

                // Marks the seats as built, so later calls skip the rebuild until the player count
                // changes or Draw clears the flag after opening the sign-in guide.
                reassigned = true;
            }
            // Input is handled only once the seats are built and while the guide is closed. When a
            // rebuild happened on this same call, input handling follows it at once.
            if (reassigned && !Guide.IsVisible)
            {
                // Starting needs a pause/quit press on any pad, no seat in waiting and at least
                // one seat ready; invalid and cancel seats do not block it. For example, the
                // statuses ready, cancel, invalid, cancel move on to GameSelection.
                if (ScreenManager.gamepad[0].PauseOrQuit || ScreenManager.gamepad[1].PauseOrQuit || ScreenManager.gamepad[2].PauseOrQuit || ScreenManager.gamepad[3].PauseOrQuit)
                {
                    if (player0Status != "waiting" && player1Status != "waiting" && player2Status != "waiting" && player3Status != "waiting")
                    {
                        if (player0Status == "ready" || player1Status == "ready" || player2Status == "ready" || player3Status == "ready")
                        {
                            GameSelection.loggedOut = false;
                            ScreenManager.gameState = GameState.GameSelection;
                        }
                    }
                }

                // Reads the raw controller state rather than ScreenManager's pads, so this check
                // repeats on every call while A is held. If no signed-in gamer uses controller
                // One, notSignedIn is set and Draw opens the sign-in guide.
                if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed)
                {
                    ignore = false;
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        if (Game1.gamer[i] != null)
                            if (Game1.gamer[i].PlayerIndex == PlayerIndex.One)
                            {
                                ignore = true;
                            }
                    }

                    if (ignore == false)
                    {
                        notSignedIn = true;
                    }
                }

                // Same sign-in check for controller Two.
                if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed)
                {
                    ignore = false;
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        if (Game1.gamer[i].PlayerIndex == PlayerIndex.Two)
                        {
                            ignore = true;
                        }
                    }

                    if (ignore == false)
                    {
                        notSignedIn = true;
                    }
                }

                // Same sign-in check for controller Three.
                if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed)
                {
                    ignore = false;
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        if (Game1.gamer[i] != null)
                            if (Game1.gamer[i].PlayerIndex == PlayerIndex.Three)
                            {
                                ignore = true;
                            }
                    }

                    if (ignore == false)
                    {
                        notSignedIn = true;
                    }
                }

                // Same sign-in check for controller Four.
                if (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed)
                {
                    ignore = false;
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        if (Game1.gamer[i] != null)
                            if (Game1.gamer[i].PlayerIndex == PlayerIndex.Four)
                            {
                                ignore = true;
                            }
                    }

                    if (ignore == false)
                    {
                        notSignedIn = true;
                    }
                }


                // A menu-selection press on ScreenManager.gamepad[i] is routed through
                // playerGamerIndex: the seat j whose stored gamer slot equals i becomes ready.
                // Empty seats hold -1 and never match, and an invalid seat is not changed.
                for (int i = 0; i < 4; i++)
                {
                    if (ScreenManager.gamepad[i].MenuSelection)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (Game1.playerGamerIndex[j] == i)
                            {
                                switch (j)
                                {
                                    case 0:
                                        if (player0Status != "invalid")
                                            player0Status = "ready";
                                        break;
                                    case 1:
                                        if (player1Status != "invalid")
                                            player1Status = "ready";
                                        break;
                                    case 2:
                                        if (player2Status != "invalid")
                                            player2Status = "ready";
                                        break;
                                    case 3:
                                        if (player3Status != "invalid")
                                            player3Status = "ready";
                                        break;
                                }

                            }
                        }
                    }
                }

                // A menu-back press uses the same slot-to-seat lookup to return a seat to cancel.
                // Here too an invalid seat keeps its status; only a rebuild that finds the seat
                // empty or its pad disconnected changes it.
                for (int i = 0; i < 4; i++)
                {
                    if (ScreenManager.gamepad[i].MenuBack)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (Game1.playerGamerIndex[j] == i)
                            {
                                switch (j)
                                {
                                    case 0:
                                        if (player0Status != "invalid")
                                            player0Status = "cancel";
                                        break;
                                    case 1:
                                        if (player1Status != "invalid")
                                            player1Status = "cancel";
                                        break;
                                    case 2:
                                        if (player2Status != "invalid")
                                            player2Status = "cancel";
                                        break;
                                    case 3:
                                        if (player3Status != "invalid")
                                            player3Status = "cancel";
                                        break;
                                }

                            }
                        }
                    }
                }

                // A back press on any pad returns to the menu. This runs after the start check, so
                // if both happen on the same call the menu wins.
                for (int i = 0; i < 4; i++)
                {
                    if (ScreenManager.gamepad[i].BackButton)
                    {
                        ScreenManager.gameState = GameState.Menu;
                    }
                }
            }
        }

        /// <summary>
        /// Draws the background first, then may open the sign-in guide, then draws each seat's
        /// badge and card. The background goes through the spriteBatch parameter, while the cards
        /// and text use Game1.spriteBatch.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            // The no-players background is used only when all four statuses are invalid or cancel.
            // Any ready, waiting or still-null status selects the normal background.
            if (player0Status == "invalid" || player0Status == "cancel")
            {
                if (player1Status == "invalid" || player1Status == "cancel")
                {
                    if (player2Status == "invalid" || player2Status == "cancel")
                    {
                        if (player3Status == "invalid" || player3Status == "cancel")
                        {
                            spriteBatch.Draw(Game1.playerSelectionNone, new Vector2(0, 0), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(Game1.playerSelection, new Vector2(0, 0), Color.White);
                        }
                    }
                    else
                    {
                        spriteBatch.Draw(Game1.playerSelection, new Vector2(0, 0), Color.White);
                    }

                }
                else
                {
                    spriteBatch.Draw(Game1.playerSelection, new Vector2(0, 0), Color.White);
                }
            }
            else
            {
                spriteBatch.Draw(Game1.playerSelection, new Vector2(0, 0), Color.White);
            }
            // The sign-in guide is opened here, based on the flag set by Update. ShowSignIn asks
            // for one pane and does not restrict sign-in to online profiles.
            if (notSignedIn && !Guide.IsVisible)
            {
                try
                {
                    Guide.ShowSignIn(1, false);
                }
                // the guide will throw an exception if you try to open it twice
                // simply catch and ignore it
                catch (Exception)
                {
                    // ignore
                }

                // Clearing reassigned makes the next Update with the guide closed rebuild the
                // seats, picking up whoever signed in.
                notSignedIn = false;
                reassigned = false;
            }
            // Seat 0 sits at the anchor (512, 360) plus the seat offset (-359, 20), which puts the
            // card at (153, 380) and, after the (20, -200) shift, the badge at (173, 180). The
            // badge is drawn before the card, so the card is painted over any part of the badge it
            // covers.
            if (Game1.playerName[0] != null)
            {
                //Draw player name
                if (player0Status == "waiting")
                {
                    Game1.spriteBatch.Draw(Game1.waiting, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-359, 20), Color.White);
                }
                else if (player0Status == "ready")
                {
                    Game1.spriteBatch.Draw(Game1.ready, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-359, 20), Color.White);
                }
                else if (player0Status == "invalid")
                {
                    Game1.spriteBatch.Draw(Game1.invalidController, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-359, 20), Color.White);
                }
                else if (player0Status == "cancel")
                {
                    Game1.spriteBatch.Draw(Game1.cancel, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-359, 20), Color.White);
                }

                Game1.spriteBatch.Draw(Game1.playerCard, playercardCenterAdjusted + new Vector2(-359, 20), Color.White);
                // Text is placed relative to the anchor: for seat 0 the name goes at (165, 388),
                // the position at (175, 420) and the score at (244, 420). After a rebuild an
                // occupied seat shows 1st and 0 pts.
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[0], playercardCenterAdjusted + new Vector2(-347, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[0], playercardCenterAdjusted + new Vector2(-337, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[0]) + " pts", playercardCenterAdjusted + new Vector2(-268, 60), Color.White);
            }
            else
            {
                //Draw empty player card
                if (player0Status == "waiting")
                {
                    // An empty seat still gets a badge for its status; after a rebuild that status
                    // is cancel.
                    Game1.spriteBatch.Draw(Game1.waiting, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-359, 20), Color.White);
                }
                else if (player0Status == "ready")
                {
                    Game1.spriteBatch.Draw(Game1.ready, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-359, 20), Color.White);
                }
                else if (player0Status == "invalid")
                {
                    Game1.spriteBatch.Draw(Game1.invalidController, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-359, 20), Color.White);
                }
                else if (player0Status == "cancel")
                {
                    Game1.spriteBatch.Draw(Game1.cancel, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-359, 20), Color.White);
                }

                // The empty card carries no name, position or score text.
                Game1.spriteBatch.Draw(Game1.playerCardEmpty, playercardCenterAdjusted + new Vector2(-359, 20), Color.White);
            }
            // Seat 1 uses offset (-112, 20), which puts its card at (400, 380), 247 pixels right
            // of seat 0.
            if (Game1.playerName[1] != null)
            {
                //Draw player name
                if (player1Status == "waiting")
                {
                    Game1.spriteBatch.Draw(Game1.waiting, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-112, 20), Color.White);
                }
                else if (player1Status == "ready")
                {
                    Game1.spriteBatch.Draw(Game1.ready, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-112, 20), Color.White);
                }
                else if (player1Status == "invalid")
                {
                    Game1.spriteBatch.Draw(Game1.invalidController, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-112, 20), Color.White);
                }
                else if (player1Status == "cancel")
                {
                    Game1.spriteBatch.Draw(Game1.cancel, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-112, 20), Color.White);
                }

                Game1.spriteBatch.Draw(Game1.playerCard, playercardCenterAdjusted + new Vector2(-112, 20), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[1], playercardCenterAdjusted + new Vector2(-100, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[1], playercardCenterAdjusted + new Vector2(-90, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[1]) + " pts", playercardCenterAdjusted + new Vector2(-18, 60), Color.White);
            }
            else
            {
                //Draw empty player card
                if (player1Status == "waiting")
                {
                    // Empty-seat branch for seat 1, same steps as seat 0.
                    Game1.spriteBatch.Draw(Game1.waiting, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-112, 20), Color.White);
                }
                else if (player1Status == "ready")
                {
                    Game1.spriteBatch.Draw(Game1.ready, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-112, 20), Color.White);
                }
                else if (player1Status == "invalid")
                {
                    Game1.spriteBatch.Draw(Game1.invalidController, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-112, 20), Color.White);
                }
                else if (player1Status == "cancel")
                {
                    Game1.spriteBatch.Draw(Game1.cancel, playercardCenterAdjusted + statusImageAdjusted + new Vector2(-112, 20), Color.White);
                }

                Game1.spriteBatch.Draw(Game1.playerCardEmpty, playercardCenterAdjusted + new Vector2(-112, 20), Color.White);
            }
            // Seat 2 uses offset (136, 20), which puts its card at (648, 380).
            if (Game1.playerName[2] != null)
            {
                //Draw player name
                if (player2Status == "waiting")
                {
                    Game1.spriteBatch.Draw(Game1.waiting, playercardCenterAdjusted + statusImageAdjusted + new Vector2(136, 20), Color.White);
                }
                else if (player2Status == "ready")
                {
                    Game1.spriteBatch.Draw(Game1.ready, playercardCenterAdjusted + statusImageAdjusted + new Vector2(136, 20), Color.White);
                }
                else if (player2Status == "invalid")
                {
                    Game1.spriteBatch.Draw(Game1.invalidController, playercardCenterAdjusted + statusImageAdjusted + new Vector2(136, 20), Color.White);
                }
                else if (player2Status == "cancel")
                {
                    Game1.spriteBatch.Draw(Game1.cancel, playercardCenterAdjusted + statusImageAdjusted + new Vector2(136, 20), Color.White);
                }

                Game1.spriteBatch.Draw(Game1.playerCard, playercardCenterAdjusted + new Vector2(136, 20), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[2], playercardCenterAdjusted + new Vector2(145, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[2], playercardCenterAdjusted + new Vector2(155, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[2]) + " pts", playercardCenterAdjusted + new Vector2(227, 60), Color.White);
            }
            else
            {
                //Draw empty player card
                if (player2Status == "waiting")
                {
                    // Empty-seat branch for seat 2, same steps as seat 0.
                    Game1.spriteBatch.Draw(Game1.waiting, playercardCenterAdjusted + statusImageAdjusted + new Vector2(136, 20), Color.White);
                }
                else if (player2Status == "ready")
                {
                    Game1.spriteBatch.Draw(Game1.ready, playercardCenterAdjusted + statusImageAdjusted + new Vector2(136, 20), Color.White);
                }
                else if (player2Status == "invalid")
                {
                    Game1.spriteBatch.Draw(Game1.invalidController, playercardCenterAdjusted + statusImageAdjusted + new Vector2(136, 20), Color.White);
                }
                else if (player2Status == "cancel")
                {
                    Game1.spriteBatch.Draw(Game1.cancel, playercardCenterAdjusted + statusImageAdjusted + new Vector2(136, 20), Color.White);
                }

                Game1.spriteBatch.Draw(Game1.playerCardEmpty, playercardCenterAdjusted + new Vector2(136, 20), Color.White);
            }
            // Seat 3 uses offset (383, 20), which puts its card at (895, 380).
            if (Game1.playerName[3] != null)
            {
                //Draw player name
                if (player3Status == "waiting")
                {
                    Game1.spriteBatch.Draw(Game1.waiting, playercardCenterAdjusted + statusImageAdjusted + new Vector2(383, 20), Color.White);
                }
                else if (player3Status == "ready")
                {
                    Game1.spriteBatch.Draw(Game1.ready, playercardCenterAdjusted + statusImageAdjusted + new Vector2(383, 20), Color.White);
                }
                else if (player3Status == "invalid")
                {
                    Game1.spriteBatch.Draw(Game1.invalidController, playercardCenterAdjusted + statusImageAdjusted + new Vector2(383, 20), Color.White);
                }
                else if (player3Status == "cancel")
                {
                    Game1.spriteBatch.Draw(Game1.cancel, playercardCenterAdjusted + statusImageAdjusted + new Vector2(383, 20), Color.White);
                }

                Game1.spriteBatch.Draw(Game1.playerCard, playercardCenterAdjusted + new Vector2(383, 20), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[3], playercardCenterAdjusted + new Vector2(391, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[3], playercardCenterAdjusted + new Vector2(401, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[3]) + " pts", playercardCenterAdjusted + new Vector2(474, 60), Color.White);
            }
            else
            {
                //Draw empty player card
                if (player3Status == "waiting")
                {
                    // Empty-seat branch for seat 3, same steps as seat 0.
                    Game1.spriteBatch.Draw(Game1.waiting, playercardCenterAdjusted + statusImageAdjusted + new Vector2(383, 20), Color.White);
                }
                else if (player3Status == "ready")
                {
                    Game1.spriteBatch.Draw(Game1.ready, playercardCenterAdjusted + statusImageAdjusted + new Vector2(383, 20), Color.White);
                }
                else if (player3Status == "invalid")
                {
                    Game1.spriteBatch.Draw(Game1.invalidController, playercardCenterAdjusted + statusImageAdjusted + new Vector2(383, 20), Color.White);
                }
                else if (player3Status == "cancel")
                {
                    Game1.spriteBatch.Draw(Game1.cancel, playercardCenterAdjusted + statusImageAdjusted + new Vector2(383, 20), Color.White);
                }

                Game1.spriteBatch.Draw(Game1.playerCardEmpty, playercardCenterAdjusted + new Vector2(383, 20), Color.White);
            }
        }
    }
}
