using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;
using Academy_Trivia.GameScreens;

namespace Academy_Trivia
{
    /// <summary>
    /// Wraps one controller's state for one player; call Update once per frame so "new press"
    /// checks compare consecutive frames.
    /// </summary>
    class GP
    {
        public GamePadState currentGamePadState;
        public GamePadState lastGamePadState;

        /// <summary>
        /// All button properties report only the frame a button goes down, so holding it fires
        /// once.
        /// </summary>
        public bool PauseOrQuit
        {
            get
            {
                return IsNewKeyPress(Buttons.Start);
            }
        }
        /// <summary>
        /// MenuSelection and AButton read the same button, as do MenuBack and BButton; changing one
        /// mapping does not change its twin.
        /// </summary>
        public bool MenuSelection
        {
            get
            {
                return IsNewKeyPress(Buttons.A);
            }
        }
        public bool MenuBack
        {
            get
            {
                return IsNewKeyPress(Buttons.B);
            }
        }
        public bool AButton
        {
            get
            {
                return IsNewKeyPress(Buttons.A);
            }
        }
        public bool BButton
        {
            get
            {
                return IsNewKeyPress(Buttons.B);
            }
        }
        public bool XButton
        {
            get
            {
                return IsNewKeyPress(Buttons.X);
            }
        }
        public bool YButton
        {
            get
            {
                return IsNewKeyPress(Buttons.Y);
            }
        }
        public bool DpadUp
        {
            get
            {
                return IsNewKeyPress(Buttons.DPadUp);
            }
        }
        public bool DpadDown
        {
            get
            {
                return IsNewKeyPress(Buttons.DPadDown);
            }
        }
        public bool DpadLeft
        {
            get
            {
                return IsNewKeyPress(Buttons.DPadLeft);
            }
        }
        public bool DpadRight
        {
            get
            {
                return IsNewKeyPress(Buttons.DPadRight);
            }
        }
        public bool BackButton
        {
            get
            {
                return IsNewKeyPress(Buttons.Back);
            }
        }
        /// <summary>
        /// On menu-like screens a stick push counts once per tilt, so one push moves one menu item;
        /// in every other state it stays true while held.
        /// </summary>
        public bool Up
        {
            get
            {
                // A state added to GameState falls into the held-input branch unless it is listed
                // here and in Down.
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer || ScreenManager.gameState == GameState.GameSelection || ScreenManager.gameState == GameState.Options || ScreenManager.gameState == GameState.Stats || ScreenManager.gameState == GameState.Profiles)
                {
                    return IsNewKeyPress(Buttons.LeftThumbstickUp);
                }
                else
                {
                    return IsKeyPress(Buttons.LeftThumbstickUp);
                }
            }
        }
        public bool Down
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer || ScreenManager.gameState == GameState.GameSelection || ScreenManager.gameState == GameState.Options || ScreenManager.gameState == GameState.Stats || ScreenManager.gameState == GameState.Profiles)
                {
                    return IsNewKeyPress(Buttons.LeftThumbstickDown);
                }
                else
                {
                    return IsKeyPress(Buttons.LeftThumbstickDown);
                }
            }
        }
        /// <summary>
        /// Left and Right list fewer states than Up and Down, so on GameSelection, Options, Stats
        /// and Profiles sideways input repeats while held.
        /// </summary>
        public bool Left
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer)
                {
                    return IsNewKeyPress(Buttons.LeftThumbstickLeft);
                }
                else
                {
                    return IsKeyPress(Buttons.LeftThumbstickLeft);
                }
            }
        }
        public bool Right
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer)
                {
                    return IsNewKeyPress(Buttons.LeftThumbstickRight);
                }
                else
                {
                    return IsKeyPress(Buttons.LeftThumbstickRight);
                }
            }
        }
        /// <summary>
        /// Charge and Buzz share one condition and stay true every frame both triggers are down,
        /// not just on the first.
        /// </summary>
        public bool Charge
        {
            get
            {
                return IsKeyPress(Buttons.LeftTrigger) && IsKeyPress(Buttons.RightTrigger);
            }
        }
        public bool Buzz
        {
            get
            {
                return IsKeyPress(Buttons.LeftTrigger) && IsKeyPress(Buttons.RightTrigger);
            }
        }
        /// <summary>
        /// The previous state must be saved before reading the new one; swapping these lines makes
        /// last and current equal and IsNewKeyPress never fires.
        /// </summary>
        public void Update(PlayerIndex index)
        {
            lastGamePadState = currentGamePadState;
            currentGamePadState = GamePad.GetState(index);
        }
        public bool IsKeyPress(Buttons button)
        {
            return currentGamePadState.IsButtonDown(button);
        }
        /// <summary>
        /// Before the second Update, lastGamePadState is the default state with every button up, so
        /// a button already held at start counts as a new press.
        /// </summary>
        public bool IsNewKeyPress(Buttons button)
        {
            return lastGamePadState.IsButtonUp(button) && currentGamePadState.IsButtonDown(button);
        }
    }
}
