/*
 * Runs the title menu. Every update rebuilds the menu entries to match trial mode and moves a
 * wrapping highlight with the controlling player's pad. On selection it resets the game-setup
 * statics of GameSelection, GameScreen and PlayerSelection before changing
 * ScreenManager.gameState. A second state shows help text that the keyboard dismisses. Each update
 * also feeds two particle emitters near the top corners. Draw paints the background, billboard,
 * credits, live particles and then the text list of the current state, and Text objects carry the
 * highlight through Active plus Text.Update.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace Academy_Trivia.GameScreens
{
    // Menu Screen Class.
    class MenuScreen
    {
        /// <summary>
        /// Selectable entries. Update replaces this with a fresh list on every call, so the
        /// constructor's list only serves until the first update.
        /// </summary>
        List<Text> menuEntries;
        /// <summary>
        /// Help lines; index 4 is highlighted while the help state is shown.
        /// </summary>
        List<Text> helpText;
        /// <summary>
        /// Picks which list Update drives and Draw shows.
        /// </summary>
        MenuState mState;
        /// <summary>
        /// Index into menuEntries of the highlighted entry. Its meaning depends on trial mode:
        /// there, indices 1-4 are Buy, Options, Profiles and Quit instead of Options, Profiles and
        /// Quit at 1-3.
        /// </summary>
        int selection;
        /// <summary>
        /// Throttle for particle updates; see Update.
        /// </summary>
        int counter;



        bool []signedIn;


        
        

        // Menu Contructor.
        public MenuScreen()
        {
            // Clears the intro screen's guide request and starts with the first entry selected.
            IntroScreen.guideRequested = false;
            selection = 0;
            signedIn = new bool[4];

            menuEntries = new List<Text>();
            // Entries after the first carry a small Y that UpdateTextPositioning turns into a
            // stacked position.
            menuEntries.Add(new Text("Play Game",new Vector2(570  , 450)));
            menuEntries.Add(new Text("Options",new Vector2(590 , 5))); 
            
            menuEntries.Add(new Text("Profiles",new Vector2(580, 5)));
            menuEntries.Add(new Text("Quit",new Vector2(615 , 5))); 

            helpText = new List<Text>();
            helpText.Add(new Text("Help",new Vector2(450, 250)));
            helpText.Add(new Text("Press W to Spin the Wheel",new Vector2(450 , 5)));
            helpText.Add(new Text("Escape to Quit the Game",new Vector2(450 , 5)));
            helpText.Add(new Text("Press F1 to Return to the Main Menu",new Vector2(450 , 5)));
            helpText.Add(new Text("Something Else",new Vector2(450 , 5)));
            
        } // end Menu Screen.

        // Update Positioning of Words on Menu.
        public void UpdateTextPositioning()
        {
            // Stacks each entry below the previous one by adding the previous Y plus its measured
            // height to the entry's own Y. For example, entry 0 at Y 450 with height 30 moves
            // entry 1 from Y 5 to 5 + 450 + 30 = 485, and entry 2 builds on that. The amounts are
            // added, so each call shifts the entries again.
            for(int i =1; i < menuEntries.Count; i++)
            {
                menuEntries[i].Position += new Vector2(0 , menuEntries[i-1].Position.Y + menuEntries[i-1].Size.Y);
            }

            for (int i = 1; i < helpText.Count; i++)
            {
                helpText[i].Position += new Vector2(0, helpText[i - 1].Position.Y + helpText[i - 1].Size.Y);
            }
        } // end UPdate

        // Update Method
        public void Update(GameTime gameTime)
        {
           

            // The list is rebuilt on every call so it follows a change of trial mode, with entries
            // spaced 30 px apart. The new Text objects start inactive and white, and the loop at
            // the end of the Main branch restores the highlight.
            if (Guide.IsTrialMode)
            {
                menuEntries = new List<Text>();
                menuEntries.Add(new Text("Play Trial Version", new Vector2(490, 450)));
                menuEntries.Add(new Text("Buy Full Version", new Vector2(510, 480)));
                menuEntries.Add(new Text("Options", new Vector2(590, 510)));

                menuEntries.Add(new Text("Profiles", new Vector2(582, 540)));
                menuEntries.Add(new Text("Quit", new Vector2(615, 570)));

            
            }
            else
            {
                menuEntries = new List<Text>();
                menuEntries.Add(new Text("Play Game", new Vector2(570, 450)));
                menuEntries.Add(new Text("Options", new Vector2(590, 480)));
                menuEntries.Add(new Text("Profiles", new Vector2(582, 510)));
                menuEntries.Add(new Text("Quit", new Vector2(615, 540)));

            
            }

            // Two emitters at Y 100, near the left and right edges, each get a particlecreate call
            // with type 1 and ppemitter 300 on every update. emitx and emity are set immediately
            // before each call because particlecreate reads them as shared statics.
            Particles.decidetype = 1;
            Particles.ppemitter = 300;

            Particles.emitx = 100;
            Particles.emity = 100;
            Particles.particlecreate();

            Particles.emitx = 1180;
            Particles.emity = 100;
            Particles.particlecreate();

            // counter goes to 1, then to 2, which exceeds 1 and resets it, so particleupdate runs
            // on every second Update call.
            counter++;
            if (counter > 1)
            {
                counter = 0;
                Particles.particleupdate();
            }


            if (mState == MenuState.Main)
            {
                
                // Only Game1.controllingPlayer's pad navigates. Down takes precedence over Up, and
                // either takes precedence over selection in the same frame. Both wrap: Down on the
                // last entry returns to 0, and Up on entry 0 goes to Count - 1.
                if (ScreenManager.gamepad[Game1.controllingPlayer].Down || ScreenManager.gamepad[Game1.controllingPlayer].DpadDown)
                {
                    if (selection < menuEntries.Count - 1)
                    {
                        selection++;
                    }

                    else
                    {
                        selection = 0;
                    }
                }
                else if (ScreenManager.gamepad[Game1.controllingPlayer].Up || ScreenManager.gamepad[Game1.controllingPlayer].DpadUp)
                {
                    if (selection > 0)
                    {
                        selection--;
                    }

                    else
                    {
                        selection = menuEntries.Count - 1;
                    }
                }

                else if (ScreenManager.gamepad[Game1.controllingPlayer].MenuSelection)
                {
                    // The trial and full menus share the same actions, but trial inserts Buy at
                    // index 1, shifting Options, Profiles and Quit one place down.
                    if (Guide.IsTrialMode)
                    {
                        switch (selection)
                        {
                            case 0:
                                // Starting a game is ignored while the guide overlay is visible.
                                // It clears the setup and sign-in flags of GameSelection,
                                // GameScreen and PlayerSelection, sets gameLength to 1, and
                                // empties the player count and the four seat statuses so player
                                // selection starts from scratch.
                                if (!Guide.IsVisible)
                                {
                                    GameSelection.proceed = false;
                                    GameSelection.reassigned = false;
                                    GameSelection.gameLength = 1;
                                    GameSelection.trialChecked = false;
                                    GameSelection.trialPreCheck = false;

                                    GameScreen.singlePlayer = false;
                                    GameScreen.singleConfirmed = false;

                                    GameSelection.deviceError = false;
                                    PlayerSelection.reassigned = false;
                                    PlayerSelection.loggedOut = false;
                                    Game1.players = 0;
                                    PlayerSelection.player0Status = null;
                                    PlayerSelection.player1Status = null;
                                    PlayerSelection.player2Status = null;
                                    PlayerSelection.player3Status = null;

                                    ScreenManager.gameState = GameState.PlayerSelection;
                                }
                                break;
                            case 1:
                                // Sets both BuyScreen flags before entering the buy state.
                                BuyScreen.assign = true;
                                BuyScreen.reassign = true;
                                ScreenManager.gameState = GameState.Buy;
                                break;
                            case 2:
                                ScreenManager.gameState = GameState.Options;
                                break;

                            case 3:
                                // Profiles.doOnce is set before every entry into the profiles
                                // state.
                                Profiles.doOnce = true;
                                ScreenManager.gameState = GameState.Profiles;
                                break;

                            case 4:
                                // Quit only raises ScreenManager.isExiting; this screen does
                                // nothing else when quitting.
                                ScreenManager.isExiting = true;
                                break;
                        }

                    }
                    else
                    {

                        switch (selection)
                        {
                            case 0:
                                // Same reset as case 0 of the trial branch.
                                if (!Guide.IsVisible)
                                {
                                    GameSelection.proceed = false;
                                    GameSelection.reassigned = false;
                                    GameSelection.gameLength = 1;
                                    GameSelection.trialChecked = false;
                                    GameSelection.trialPreCheck = false;

                                    GameScreen.singlePlayer = false;
                                    GameScreen.singleConfirmed = false;

                                    GameSelection.deviceError = false;
                                    PlayerSelection.reassigned = false;
                                    PlayerSelection.loggedOut = false;
                                    Game1.players = 0;
                                    PlayerSelection.player0Status = null;
                                    PlayerSelection.player1Status = null;
                                    PlayerSelection.player2Status = null;
                                    PlayerSelection.player3Status = null;

                                    ScreenManager.gameState = GameState.PlayerSelection;
                                }
                                break;
                            case 1:
                                ScreenManager.gameState = GameState.Options;
                                break;

                            case 2:
                                Profiles.doOnce = true;
                                ScreenManager.gameState = GameState.Profiles;
                                break;

                            case 3:
                                ScreenManager.isExiting = true;
                                break;
                        }
                    }
                }

                // Marks only the selected entry Active and lets each Text update its colour to
                // match. The entries are fresh each frame, so this must run on every update.
                for (int i = 0; i < menuEntries.Count; i++)
                {
                    if (i == selection)
                    {
                        if (!menuEntries[i].Active)
                        {
                            menuEntries[i].Active = true;
                        }
                    }
                    else
                    {
                        if (menuEntries[i].Active)
                        {
                            menuEntries[i].Active = false;
                        }
                    }

                    menuEntries[i].Update();
                }
            }

            else
            {
                // Help state: keyboard select or pause/quit returns to the main menu; gamepads are
                // not read here.
                if (ScreenManager.keyboard.MenuSelection || ScreenManager.keyboard.PauseOrQuit)
                {
                    mState = MenuState.Main;
                }

                // Highlights the last help line. The guard makes this run once, because Active
                // stays true afterwards.
                if (!helpText[4].Active)
                {
                    helpText[4].Active = true;
                    helpText[4].Update();
                }   
            }
        } // end update

        // Draw
        public void Draw(SpriteBatch spriteBatch)
        {
            // Background first, then the billboard only in the main state, raised 60 px from
            // Game1.billboardPos.
            spriteBatch.Draw(Game1.introBackground, new Vector2(0 , 0), Color.White);

            
            if (mState == MenuState.Main)
            {
                spriteBatch.Draw(Game1.introBillboardFullLit, Game1.billboardPos  + new Vector2(0 , -60), Color.White);
            }
            
            
            spriteBatch.DrawString(ScreenManager.spriteFontIntro,"   Created by MidaLor Productions \r\n Copyright 2010, All Rights Reserved" , Game1.copyrightPos , Color.White);            
            // Partciles.
            if (Particles.existingparticles > 0)
            {

                // Each used particle is drawn at its origin plus its offset, rotated by rot about
                // its top-left corner and scaled by size. Type 1 takes one of five fixed RGBA
                // colours chosen by clr 0-4, and any other clr draws nothing; type 2 always uses
                // one fixed colour.
                for (int i = 0; i < Particles.part.Count; i++)
                {
                    if (Particles.part[i].used)
                    {
                        Vector2 paint = new Vector2(Particles.part[i].xyorg.X + Particles.part[i].xyoffset.X, Particles.part[i].xyorg.Y + Particles.part[i].xyoffset.Y);

                        if (Particles.part[i].type == 1)
                        {
                            if (Particles.part[i].clr == 0)
                            {
                                Game1.spriteBatch.Draw(Game1.particletexture, paint, null, new Color(150, 75, 50, 255), Particles.part[i].rot, new Vector2(0, 0), Particles.part[i].size, SpriteEffects.None, 0);
                            }
                            if (Particles.part[i].clr == 1)
                            {
                                Game1.spriteBatch.Draw(Game1.particletexture, paint, null, new Color(20, 150, 150, 255), Particles.part[i].rot, new Vector2(0, 0), Particles.part[i].size, SpriteEffects.None, 0);
                            }
                            if (Particles.part[i].clr == 2)
                            {
                                Game1.spriteBatch.Draw(Game1.particletexture, paint, null, new Color(0, 255, 0, 255), Particles.part[i].rot, new Vector2(0, 0), Particles.part[i].size, SpriteEffects.None, 0);
                            }

                            if (Particles.part[i].clr == 3)
                            {
                                Game1.spriteBatch.Draw(Game1.particletexture, paint, null, new Color(200, 200, 200, 255), Particles.part[i].rot, new Vector2(0, 0), Particles.part[i].size, SpriteEffects.None, 0);
                            }
                            if (Particles.part[i].clr == 4)
                            {
                                Game1.spriteBatch.Draw(Game1.particletexture, paint, null, new Color(200, 100, 200, 255), Particles.part[i].rot, new Vector2(0, 0), Particles.part[i].size, SpriteEffects.None, 0);
                            }
                        }

                        if (Particles.part[i].type == 2)
                        {
                            Game1.spriteBatch.Draw(Game1.particletexture, paint, null, new Color(211, 10, 50, 255), Particles.part[i].rot, new Vector2(0, 0), Particles.part[i].size, SpriteEffects.None, 0);
                        }

                    }

                }

            }// particles

            // The text lists are drawn last so they sit on top of the particles.
            if (mState == MenuState.Main)
            {
                foreach (Text t in menuEntries)
                {
                    t.Draw(spriteBatch);
                }
            }
            else
            {
                foreach (Text t in helpText)
                {
                    t.Draw(spriteBatch);
                }
            }
        }
    }
}
