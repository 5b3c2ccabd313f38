/*
 * Shows the in-game pause menu, with Resume and Quit to Main, and a help list; only the pad at the
 * static controllingPlayer index drives it. Each Update first checks whether a playing gamer's
 * slot has been disposed by sign-out. If so, the menu freezes and a per-player logout image shows
 * until the same gamertag signs back in on the same controller, or any B press returns to the main
 * menu. Resume returns the game to the state named by the static returnTo string.
 * UpdatePauseTextPositioning stacks each text list vertically from the offsets the constructor
 * sets.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace Academy_Trivia.GameScreens
{
    // ================================================================================
    //                This class handles the pausing of the game
    // ================================================================================
    internal class PauseScreen
    {

        // ============================================================
        //                    Globals Variables
        // ============================================================  
        public static string returnTo; // Stores what state to return to

        private List<Text> pauseEntries; // List to store the pause screen text
        private List<Text> helpText; // List to store the help screen text

        /// <summary>
        /// Selects which list Update and Draw handle: Main for the pause entries, any other value
        /// for the help text.
        /// </summary>
        private MenuState mState;

        /// <summary>
        /// Index of the highlighted pause entry, kept within 0 to Count-1 by wrapping.
        /// </summary>
        private int selection;

        /// <summary>
        /// Index into ScreenManager.gamepad of the only pad that drives this menu.
        /// </summary>
        public static int controllingPlayer;

        /// <summary>
        /// Set when a playing gamer's slot has been disposed; while true the menu ignores input
        /// apart from B and the sign-back-in check.
        /// </summary>
        public static bool loggedOut = false;

        /// <summary>
        /// Game1.gamer slot that was disposed; a returning gamer is written back into it.
        /// </summary>
        private int loggedOutPlayer;

        /// <summary>
        /// Controller the signed-out gamer was using; the returning gamer must use the same one.
        /// </summary>
        private PlayerIndex playerIndex;

        /// <summary>
        /// Player position whose playerGamerIndex pointed at the disposed slot; it picks the
        /// expected gamertag and the logout image.
        /// </summary>
        private int playerNumber;
        // *************************************************************************


        // ============================================================
        //                    Constructor Function
        // ============================================================      
        public PauseScreen()
        {
            selection = 0; // Initialize to first item
            pauseEntries = new List<Text>(); // Create a list to store the pause screen text

            // Add all pause screen text (just for initialization)...
            pauseEntries.Add(new Text("Resume", new Vector2(595, 450)));
            // Only the first entry's position is absolute; the Y of each later one is a gap that
            // UpdatePauseTextPositioning adds to the previous entry's bottom.
            pauseEntries.Add(new Text("Quit to Main", new Vector2(543, 5)));

            helpText = new List<Text>(); // Create a list to store the pause help text

            // Add all help screen text...
            helpText.Add(new Text("Help", new Vector2(30, 80))); // Header
            // The same rule holds for the help list: the header sits at Y 80 and each line is
            // offset from the one above.
            helpText.Add(new Text("Press W to Spin the Wheel", new Vector2(30, 5)));
            helpText.Add(new Text("Escape to Quit the Game", new Vector2(30, 5)));
            helpText.Add(new Text("Press F1 to Return to the Main Menu", new Vector2(30, 5)));
            helpText.Add(new Text("Something Else", new Vector2(30, 5)));
        }
        // *************************************************************************


        // ============================================================
        //                 Update Pause Text Positioning
        // ============================================================
        public void UpdatePauseTextPositioning()
        {
            // Each entry from the second on moves down by the previous entry's already-updated Y
            // plus its height: with Resume at Y 450 and height h, Quit to Main lands at 455 + h.
            // Values are added to the current positions, so every further call moves the entries
            // down again.
            for (int i = 1; i < pauseEntries.Count; i++)
                pauseEntries[i].Position += new Vector2(0, (pauseEntries[i - 1].Position.Y + pauseEntries[i - 1].Size.Y));

            for (int i = 1; i < helpText.Count; i++)
                helpText[i].Position += new Vector2(0, (helpText[i - 1].Position.Y + helpText[i - 1].Size.Y));
        }
        // *************************************************************************


        // ============================================================
        //                        Update function
        // ============================================================
        public void Update(GameTime gameTime)
        {
            // ***** Check gamers status *****
            for (int i = 0; i < 4; i++)
            {
                // A slot counts as signed out when it holds a disposed gamer; the inner loop finds
                // which player position maps to that slot, and if several match, the last one
                // found is kept.
                if (Game1.gamer[i] != null && Game1.gamer[i].IsDisposed)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        if (Game1.playerGamerIndex[j] == i)
                        {
                            loggedOutPlayer = i;
                            playerNumber = j;

                            playerIndex = Game1.gamer[i].PlayerIndex;

                            loggedOut = true;
                        }
                    }
                }
            }
            // *************************************************************************

            // ***** Update when a gamer logs out *****
            if (loggedOut)
            {
                // ***** Return to the menu on any B press *****
                for (int i = 0; i < 4; i++)
                {
                    // B on any pad leaves for the main menu, whoever signed out.
                    if (ScreenManager.gamepad[i].BButton)
                        ScreenManager.gameState = GameState.Menu;
                }
                // *************************************************************************

                // ***** Reset loggedOut to false if gamer logs in *****
                if (Gamer.SignedInGamers.Count == (Game1.players + PlayerSelection.playersNotPlaying))
                {
                    // Once the signed-in count equals the players in the game plus
                    // PlayerSelection.playersNotPlaying, the gamer now on the recorded controller
                    // is written into the old slot.
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        if (Gamer.SignedInGamers[i].PlayerIndex == playerIndex)
                        {
                            Game1.gamer[loggedOutPlayer] = Gamer.SignedInGamers[i];
                        }
                    }
                    // The pause resumes only if that gamer is live, has the stored gamertag for
                    // this player position and uses the same controller; any other outcome,
                    // including no gamer on that controller, returns to the main menu.
                    if (!Game1.gamer[loggedOutPlayer].IsDisposed && Game1.gamer[loggedOutPlayer].Gamertag == Game1.playerName[playerNumber] && Game1.gamer[loggedOutPlayer].PlayerIndex == playerIndex)
                    {
                        loggedOut = false;
                    }
                    else
                        ScreenManager.gameState = GameState.Menu;
                }
                // *************************************************************************
            }
            // *************************************************************************

            if (!loggedOut)
            {
                // ***** Dispose of audio cues *****
                if (!Game1.clockSlow.IsDisposed)
                    Game1.clockSlow.Dispose();

                // The IsDisposed checks let this run on every paused frame while disposing each
                // clock sound only once.
                if (!Game1.clockFast.IsDisposed)
                    Game1.clockFast.Dispose();
                // *************************************************************************


                if (mState == MenuState.Main)
                {
                    // ***** Update control inputs *****
                    // Menu down
                    if (ScreenManager.gamepad[controllingPlayer].DpadDown || ScreenManager.gamepad[controllingPlayer].Down)
                    {
                        // Down wraps from the last entry to the first and Up from the first to the
                        // last; the else-if chain lets only one of Down, Up or A act per frame.
                        if (selection < pauseEntries.Count - 1)
                            selection++; // Next menu selection
                        else
                            selection = 0; // Go back to first menu selection
                    }
                    // Menu up
                    else if (ScreenManager.gamepad[controllingPlayer].DpadUp || ScreenManager.gamepad[controllingPlayer].Up)
                    {
                        if (selection > 0)
                            selection--; // Previous menu selection
                        else
                            selection = pauseEntries.Count - 1; // Go to last menu selection
                    }

                        // Menu selection
                    else if (ScreenManager.gamepad[controllingPlayer].AButton)
                    {
                        switch (selection)
                        {
                            case 0:
                                // Resume restores the state named by returnTo; a value not listed
                                // here leaves the pause screen in place.
                                switch (returnTo)
                                {
                                    // ***** Return to last state before pausing *****
                                    case "game":
                                        ScreenManager.gameState = GameState.Play;
                                        break;
                                    case "transition":
                                        ScreenManager.gameState = GameState.Transition;
                                        break;
                                    case "answer":
                                        ScreenManager.gameState = GameState.Answer;
                                        break;
                                    case "bonus":
                                        ScreenManager.gameState = GameState.Bonus;
                                        break;
                                    case "suddendeath":
                                        ScreenManager.gameState = GameState.SuddenDeath;
                                        break;
                                    case "final":
                                        ScreenManager.gameState = GameState.Final;
                                        break;
                                    case "tiebreaker":
                                        ScreenManager.gameState = GameState.TieBreaker;
                                        break;
                                }
                                // *************************************************************************
                                break;
                            case 1:
                                ScreenManager.gameState = GameState.Menu; // Main game menu (exit out of current game)
                                break;
                        }
                    }

                    // Only the selected entry is Active, and every entry is updated each frame
                    // whether active or not.
                    for (int i = 0; i < pauseEntries.Count; i++)
                    {
                        if (i == selection)
                        {
                            if (!pauseEntries[i].Active)
                            {
                                pauseEntries[i].Active = true; // Activate pause text fade-in
                            }
                        }
                        else
                        {
                            if (pauseEntries[i].Active)
                                pauseEntries[i].Active = false;
                        }

                        pauseEntries[i].Update(); // Continue updating all pause text
                    }
                    // *************************************************************************
                }
                else
                {
                    // In help mode, any of MenuSelection, MenuBack or PauseOrQuit returns to the
                    // pause list.
                    if (ScreenManager.gamepad[controllingPlayer].MenuSelection || ScreenManager.gamepad[controllingPlayer].MenuBack
                        || ScreenManager.gamepad[controllingPlayer].PauseOrQuit)
                    {
                        mState = MenuState.Main;
                    }

                    // Only the fifth help line, index 4, is activated, and it is updated just
                    // once, on the frame it turns active.
                    if (!helpText[4].Active)
                    {
                        helpText[4].Active = true; // Activate help text fade-in
                        helpText[4].Update();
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
            // The background, billboard and text use the passed batch, while the logout images go
            // through Game1.spriteBatch.
            spriteBatch.Draw(Game1.introBackground, new Vector2(0, 0), Color.White);

            // The billboard sits 60 pixels up, the offset at which the intro's slide ends.
            if (mState == MenuState.Main)
                spriteBatch.Draw(Game1.introBillboardFullLit, Game1.billboardPos + new Vector2(0, -60), Color.White);

            if (mState == MenuState.Main)
            {
                foreach (Text text in pauseEntries)
                    text.Draw(spriteBatch);
            }
            else
            {
                foreach (Text text in helpText)
                    text.Draw(spriteBatch);
            }

            if (loggedOut)
            {
                // playerNumber 0 to 3 picks the logout image for that player position; any other
                // value draws none.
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
        }
        // *************************************************************************



    }
    // *************************************************************************
}
// *************************************************************************
