/*
 * Runs the trial-mode purchase screen. Each frame Update polls all four gamepads, and an A press
 * followed by its release on the same pad looks up the signed-in gamer on that pad. If that gamer
 * is signed in to Live and may buy content, it opens the Marketplace for them. Every lookup or
 * permission failure, and an exception from the Marketplace call, sets marketFailed, which blocks
 * new attempts and makes Draw show the invalid-market card until a B or A press clears it at the
 * end of a frame. B returns to the menu when no failure is showing, and outside trial mode the
 * state is set to Menu on every frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace Academy_Trivia.GameScreens
{
    class BuyScreen
    {
        /// <summary>
        /// True after a purchase attempt could not reach the Marketplace; while set, A presses
        /// start no new attempt, B does not leave the screen, and Draw shows the marketInvalid
        /// card.
        /// </summary>
        bool marketFailed = false;
        /// <summary>
        /// Requests that marketFailed be cleared; it is acted on only at the end of Update, so the
        /// failure still blocks the B exit check in the frame of the dismissing press.
        /// </summary>
        bool marketPrefail = false;
        /// <summary>
        /// Written by the lookup loop in Update; after a search with no match it holds the last
        /// gamer scanned, so gotGamer, not this field, decides whether to proceed.
        /// </summary>
        SignedInGamer gamerToBuy;
        /// <summary>
        /// Pad whose A press is pending; pads are checked One to Four, so when several press A in
        /// the same frame the highest-numbered one overwrites the others.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// Other code sets this to true; the next Update clears gotGamer, justOnce, Apressed and
        /// BPressed, then sets it back to false. marketFailed is not part of this reset.
        /// </summary>
        public static bool assign = false; //Resets booleans for user
        public static bool reassign = false;
        int players = 0;
        /// <summary>
        /// False until a frame in which no pad holds A; A presses are ignored before then, so a
        /// button still down when the screen starts cannot begin a purchase.
        /// </summary>
        bool justOnce = false;
        /// <summary>
        /// Whether the lookup loop found a signed-in gamer on playerIndex; cleared on every new A
        /// press so an earlier match is not reused for a different pad.
        /// </summary>
        bool gotGamer = false;
        /// <summary>
        /// Set on the frame A goes down with no failure showing; the release on that same pad
        /// consumes it, so one press yields at most one purchase attempt.
        /// </summary>
        bool Apressed = false;
        bool BPressed = false;

        public void Update(GameTime gameTime)
        {
            if (assign == true)
            {
                gotGamer = false;
                justOnce = false;
                Apressed = false;
                BPressed = false;
                assign = false;
            }                     
            // Checked every frame, so once the game leaves trial mode the state is set to Menu;
            // the rest of this Update still runs for the frame.
            if (!Guide.IsTrialMode) { ScreenManager.gameState = GameState.Menu; }//exits buy screen if the game is a full version

            if (marketFailed == true)
            {
                // Holds when at least one pad has B down and at least one pad has B up, for
                // example pad Two pressing B while pad One is idle; this only requests the
                // dismissal.
                if (((GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed)) &&
                    ((GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Released) || (GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Released) || (GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Released) || (GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Released)))
                {
                    marketPrefail = true;
                }

                if (((GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed)) &&
                 ((GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Released) || (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Released) || (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Released) || (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Released)))
                {
                    // Both the sign-in call and the dismissal are skipped while the Guide is
                    // already showing; ShowSignIn asks for one pane without requiring online
                    // profiles, and any exception it throws is discarded while the dismissal still
                    // happens.
                    if(Guide.IsVisible == false)
                    {
                        try
                        {
                            Guide.ShowSignIn(1, false);
                        }
                        catch { }
                    marketPrefail = true;
                    }
                }
            }
            // Press half for pad One: needs no failure showing and justOnce set, records the pad,
            // and clears gotGamer so the release half searches afresh. Pads Two to Four repeat
            // this pattern below with their own index.
            if ((GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed) && (marketFailed == false) && justOnce == true)
            {
                gotGamer = false;
                Apressed = true;
                playerIndex = PlayerIndex.One;
            }
            // Release half: fires only if the pending press came from this same pad. If pad Two
            // also pressed A in the same frame, playerIndex is Two and pad One's release does
            // nothing.
            if ((GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Released) && Apressed == true && playerIndex == PlayerIndex.One)
            {
                Apressed = false;

                {//For loop finds the correct gamer object for ShowMarketplace
                    // Scans every signed-in gamer but stops reassigning gamerToBuy after the first
                    // whose PlayerIndex matches; with no match gotGamer stays false and the
                    // attempt fails below.
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        if (gotGamer == false)
                        {
                            gamerToBuy = Gamer.SignedInGamers[i];
                            if (gamerToBuy.PlayerIndex == PlayerIndex.One)
                            {
                                gotGamer = true;
                            }
                        }
                }
                // Each gate must pass in turn: a gamer found on this pad, signed in to Live, and
                // allowed to purchase content. Failing any one, or ShowMarketplace throwing, sets
                // marketFailed instead of opening the Marketplace.
                if (gotGamer == true)
                {
                    if (gamerToBuy.IsSignedInToLive == true)
                    {
                        if (gamerToBuy.Privileges.AllowPurchaseContent == true)
                        {

                            try
                            {
                                Guide.ShowMarketplace(gamerToBuy.PlayerIndex);
                            }
                            catch (Exception E)
                            {
                                marketFailed = true;
                            }
                        }
                        else
                        {
                            marketFailed = true;
                        }
                    }
                    else
                    {
                        marketFailed = true;
                    }
                }
                else
                {
                    marketFailed = true;
                }
            }

            // Pad Two repeats pad One's press and release handling; only the compared index
            // differs.
            if ((GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed) && (marketFailed == false) && justOnce == true)
            {
                Apressed = true;
                gotGamer = false;
                playerIndex = PlayerIndex.Two;
            }
            if ((GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Released) && Apressed == true && playerIndex == PlayerIndex.Two)
            {
                Apressed = false;

                {//For loop finds the correct gamer object for ShowMarketplace
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        if (gotGamer == false)
                        {
                            gamerToBuy = Gamer.SignedInGamers[i];
                            if (gamerToBuy.PlayerIndex == PlayerIndex.Two)
                            {
                                gotGamer = true;
                            }
                        }
                }
                if (gotGamer == true)
                {
                    if (gamerToBuy.IsSignedInToLive == true)
                    {
                        if (gamerToBuy.Privileges.AllowPurchaseContent == true)
                        {

                            try
                            {
                                Guide.ShowMarketplace(gamerToBuy.PlayerIndex);
                            }
                            catch (Exception E)
                            {
                                marketFailed = true;
                            }
                        }
                        else
                        {
                            marketFailed = true;
                        }
                    }
                    else
                    {
                        marketFailed = true;
                    }
                }
                else
                {
                    marketFailed = true;
                }
            }

            if ((GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed) && (marketFailed == false) && justOnce == true)
            {
                Apressed = true;
                gotGamer = false;
                playerIndex = PlayerIndex.Three;
            }
            if ((GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Released) && Apressed == true && playerIndex == PlayerIndex.Three)
            {
                Apressed = false;

                {//For loop finds the correct gamer object for ShowMarketplace
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        if (gotGamer == false)
                        {
                            gamerToBuy = Gamer.SignedInGamers[i];
                            if (gamerToBuy.PlayerIndex == PlayerIndex.Three)
                            {
                                gotGamer = true;
                            }
                        }
                }
                if (gotGamer == true)
                {
                    if (gamerToBuy.IsSignedInToLive == true)
                    {
                        if (gamerToBuy.Privileges.AllowPurchaseContent == true)
                        {

                            try
                            {
                                Guide.ShowMarketplace(gamerToBuy.PlayerIndex);
                            }
                            catch (Exception E)
                            {
                                marketFailed = true;
                            }
                        }
                        else
                        {
                            marketFailed = true;
                        }
                    }
                    else
                    {
                        marketFailed = true;
                    }
                }
                else
                {
                    marketFailed = true;
                }
            }

            if ((GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed) && (marketFailed == false) && justOnce == true)
            {
                Apressed = true;
                gotGamer = false;
                playerIndex = PlayerIndex.Four;
            }
            if ((GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Released) && Apressed == true && playerIndex == PlayerIndex.Four)
            {
                Apressed = false;

                {//For loop finds the correct gamer object for ShowMarketplace
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        if (gotGamer == false)
                        {
                            gamerToBuy = Gamer.SignedInGamers[i];
                            if (gamerToBuy.PlayerIndex == PlayerIndex.Four)
                            {
                                gotGamer = true;
                            }
                        }
                }
                if (gotGamer == true)
                {
                    if (gamerToBuy.IsSignedInToLive == true)
                    {
                        if (gamerToBuy.Privileges.AllowPurchaseContent == true)
                        {

                            try
                            {
                                Guide.ShowMarketplace(gamerToBuy.PlayerIndex);
                            }
                            catch (Exception E)
                            {
                                marketFailed = true;
                            }
                        }
                        else
                        {
                            marketFailed = true;
                        }
                    }
                    else
                    {
                        marketFailed = true;
                    }
                }
                else
                {
                    marketFailed = true;
                }
            }

            // B leaves for the menu only when no failure is showing. If B dismisses a failure and
            // is still held on the next frame, marketFailed is false by then and this sends the
            // game to the menu.
            if ((GamePad.GetState(PlayerIndex.One).Buttons.B == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Two).Buttons.B == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Three).Buttons.B == ButtonState.Pressed) || (GamePad.GetState(PlayerIndex.Four).Buttons.B == ButtonState.Pressed))
            {
                if (marketFailed == false) { ScreenManager.gameState = GameState.Menu; }
            }

            // Runs after the B exit check, so the frame that dismisses a failure cannot also exit.
            // Clearing marketFailed here also lets an A still held after a dismissal count as a
            // new press next frame and retry on release.
            if (marketPrefail == true)
            {
                marketPrefail = false;
                marketFailed = false;
            }

            // Arms A handling only once all four pads report A released in the same frame; because
            // it is set at the end of Update, the earliest A press that counts comes on a later
            // frame.
            if(justOnce == false)
            {
                if (((GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Released) && (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Released) &&
                    (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Released) && (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Released)))
                {
                    justOnce = true;
                }
            }
        }
        /// <summary>
        /// Draws the background and buy text at the origin, then the marketInvalid card at
        /// questionCardPos while a failure is showing, reading marketFailed as the last Update left
        /// it.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(Game1.introBackground, new Vector2(0, 0), Color.White);
            spriteBatch.Draw(Game1.buyText, new Vector2(0, 0), Color.White);
           if(marketFailed == true)
            {
                spriteBatch.Draw(Game1.marketInvalid, Game1.questionCardPos, Color.White);
            }
        }
    }
}
