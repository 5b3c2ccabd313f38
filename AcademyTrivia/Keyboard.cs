/*
 * Wraps XNA keyboard polling so screens can ask for named actions instead of raw keys. Update
 * copies the current snapshot into LastKeyboardState and then polls a new one. It must run once
 * per frame before the properties are read, because new-press checks compare the two snapshots.
 * Escape and Enter report only the frame a key goes down. The arrow keys report single presses in
 * the Menu, Pause and Answer states and held keys in every other state.
 */
using Microsoft.Xna.Framework.Input;
using Academy_Trivia.GameScreens;

namespace Academy_Trivia
{
    #region Keyboard Handler

    class Keyboard
    {
        #region Public Variables

        /// <summary>
        /// Snapshot from the latest Update; LastKeyboardState holds the one before it.
        /// </summary>
        public KeyboardState CurrentKeyboardState;
        public KeyboardState LastKeyboardState;

        #endregion

        #region Keyboard Properties
        public bool PauseOrQuit
        {
            get
            {
                // True only on the frame Escape goes down, so holding it does not toggle pause
                // repeatedly.
                if (IsNewKeyPress(Keys.Escape))
                    return true;
                else
                    return false;
            }
        }

        public bool MenuSelection
        {
            get
            {
                if (IsNewKeyPress(Keys.Enter))
                    return true;
                else
                    return false;
            }
        }
        // OK for keydowns and keyups
        public bool Up
        {
            get
            {
                // In these menu-style states a held arrow counts once, so one press moves a
                // selection one step. In other states it reports true on every frame the key is
                // held.
                if(ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer)
                    return IsNewKeyPress(Keys.Up);
                else
                    return IsKeyPress(Keys.Up);
            }
        }
        // OK for keydowns and keyups
        public bool Down
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer)
                    return IsNewKeyPress(Keys.Down);
                else
                    return IsKeyPress(Keys.Down);
            }
        }
        // OK for keydowns and keyups
        public bool Left
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer)
                    return IsNewKeyPress(Keys.Left);
                else
                    return IsKeyPress(Keys.Left);
            }
        }
        // OK for keydowns and keyups
        public bool Right
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer)
                    return IsNewKeyPress(Keys.Right);
                else
                    return IsKeyPress(Keys.Right);
            }
        }
        #endregion


        #region Keyboard Methods

        /// <summary>
        /// This will be called in Game1's Update Method
        /// </summary>
        public void Update()
        {
            // The order matters: copying first keeps the previous frame. Polling first would make
            // both snapshots equal, and IsNewKeyPress would never be true.
            LastKeyboardState = CurrentKeyboardState;
            CurrentKeyboardState = Microsoft.Xna.Framework.Input.Keyboard.GetState();
        }

        /// <summary>
        /// Checks whether a key is held down
        /// </summary>
        public bool IsKeyPress(Keys key)
        {
            return CurrentKeyboardState.IsKeyDown(key);
        }

        /// <summary>
        /// Checks for a new keypress
        /// </summary>
        public bool IsNewKeyPress(Keys key)
        {
            // True only when the key was up in the previous snapshot and down in the current one,
            // meaning a single frame per press.
            return (LastKeyboardState.IsKeyUp(key) && CurrentKeyboardState.IsKeyDown(key));
        }

        #endregion

    }
    #endregion
}
