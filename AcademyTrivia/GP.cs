/*
 * Tracks one gamepad's button state from frame to frame and turns it into game actions, either
 * edge-triggered (true only on the frame a button goes down) or level-triggered (true on every
 * frame it is held). Update must run once per frame before any property is read, because every
 * property compares or reads the two stored snapshots. The stick directions check the static
 * ScreenManager.gameState to pick their mode: a single step per push on menu-like screens, a
 * continuous signal elsewhere. Some properties share a button: MenuSelection and AButton both read
 * A, MenuBack and BButton both read B, and Charge and Buzz read the same trigger pair.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;
using Academy_Trivia.GameScreens;

namespace Academy_Trivia
{
    class GP
    {
        /// <summary>
        /// Snapshot from the most recent Update; the level-triggered checks read only this one.
        /// </summary>
        public GamePadState currentGamePadState;
        /// <summary>
        /// Snapshot from the Update before the most recent one; the edge-triggered checks need it
        /// to tell a fresh press from a hold.
        /// </summary>
        public GamePadState lastGamePadState;

        public bool PauseOrQuit
        {
            get
            {
                return IsNewButtonPress(Buttons.Start);
            }
        }
        public bool MenuSelection
        {
            get
            {
                return IsNewButtonPress(Buttons.A);
            }
        }
        public bool MenuBack
        {
            get
            {
                return IsNewButtonPress(Buttons.B);
            }
        }
        public bool AButton
        {
            get
            {
                return IsNewButtonPress(Buttons.A);
            }
        }
        public bool BButton
        {
            get
            {
                return IsNewButtonPress(Buttons.B);
            }
        }
        public bool XButton
        {
            get
            {
                return IsNewButtonPress(Buttons.X);
            }
        }
        public bool YButton
        {
            get
            {
                return IsNewButtonPress(Buttons.Y);
            }
        }
        public bool DpadUp
        {
            get
            {
                return IsNewButtonPress(Buttons.DPadUp);
            }
        }
        public bool DpadDown
        {
            get
            {
                return IsNewButtonPress(Buttons.DPadDown);
            }
        }
        public bool DpadLeft
        {
            get
            {
                return IsNewButtonPress(Buttons.DPadLeft);
            }
        }
        public bool DpadRight
        {
            get
            {
                return IsNewButtonPress(Buttons.DPadRight);
            }
        }
        public bool BackButton
        {
            get
            {
                return IsNewButtonPress(Buttons.Back);
            }
        }
        /// <summary>
        /// On the screens listed here, holding the stick up gives one step. On any other screen,
        /// such as Play, it returns true on every frame while held.
        /// </summary>
        public bool Up
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer || ScreenManager.gameState == GameState.GameSelection || ScreenManager.gameState == GameState.Options || ScreenManager.gameState == GameState.Stats || ScreenManager.gameState == GameState.Profiles)
                {
                    return IsNewButtonPress(Buttons.LeftThumbstickUp);
                }
                else
                {
                    return IsButtonPress(Buttons.LeftThumbstickUp);
                }
            }
        }
        /// <summary>
        /// Uses the same seven-screen list as Up, so vertical stick moves are edge-triggered on
        /// exactly the same screens.
        /// </summary>
        public bool Down
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer || ScreenManager.gameState == GameState.GameSelection || ScreenManager.gameState == GameState.Options || ScreenManager.gameState == GameState.Stats || ScreenManager.gameState == GameState.Profiles)
                {
                    return IsNewButtonPress(Buttons.LeftThumbstickDown);
                }
                else
                {
                    return IsButtonPress(Buttons.LeftThumbstickDown);
                }
            }
        }
        /// <summary>
        /// Uses a shorter list than Up and Down. On GameSelection, Options, Stats and Profiles the
        /// horizontal stick is level-triggered, so it fires on every held frame.
        /// </summary>
        public bool Left
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer)
                {
                    return IsNewButtonPress(Buttons.LeftThumbstickLeft);
                }
                else
                {
                    return IsButtonPress(Buttons.LeftThumbstickLeft);
                }
            }
        }
        /// <summary>
        /// Uses the same three-screen list as Left, so both horizontal directions behave the same
        /// on every screen.
        /// </summary>
        public bool Right
        {
            get
            {
                if (ScreenManager.gameState == GameState.Menu || ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Answer)
                {
                    return IsNewButtonPress(Buttons.LeftThumbstickRight);
                }
                else
                {
                    return IsButtonPress(Buttons.LeftThumbstickRight);
                }
            }
        }
        /// <summary>
        /// Level-triggered: true on every frame while both triggers are down, and false as soon as
        /// either one is released.
        /// </summary>
        public bool Charge
        {
            get
            {
                return IsButtonPress(Buttons.LeftTrigger) && IsButtonPress(Buttons.RightTrigger);
            }
        }
        /// <summary>
        /// Has the same condition as Charge, so both are true on the same frames.
        /// </summary>
        public bool Buzz
        {
            get
            {
                return IsButtonPress(Buttons.LeftTrigger) && IsButtonPress(Buttons.RightTrigger);
            }
        }
        /// <summary>
        /// The previous state must be saved before reading the new one; swapping these lines makes
        /// last and current equal and IsNewButtonPress never fires.
        /// </summary>
        public void Update(PlayerIndex index)
        {
            lastGamePadState = currentGamePadState;
            currentGamePadState = GamePad.GetState(index);
        }
        /// <summary>
        /// Looks only at the current snapshot, so the result repeats on every frame the button
        /// stays down.
        /// </summary>
        public bool IsButtonPress(Buttons button)
        {
            return currentGamePadState.IsButtonDown(button);
        }
        /// <summary>
        /// True only on the up-to-down transition. A button held for ten frames returns true on the
        /// first of those frames and false on the other nine.
        /// </summary>
        public bool IsNewButtonPress(Buttons button)
        {
            return lastGamePadState.IsButtonUp(button) && currentGamePadState.IsButtonDown(button);
        }
    }
}
