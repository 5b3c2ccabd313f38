// Stand-in for the four controllers a player would hold: when none is connected, four virtual game
// controllers are attached through SDL, which MonoGame's GamePad reads as it reads real pads, and fed
// from the keyboard. The library name resolves to the SDL that MonoGame has already loaded.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework.Input;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class VirtualControllers
    {
        const string Sdl = "libSDL2-2.0.so.0";

        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_NumJoysticks();
        [DllImport(Sdl)] static extern int SDL_JoystickGetDeviceInstanceID(int deviceIndex);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport(Sdl)] static extern int SDL_JoystickInstanceID(IntPtr joystick);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        /// <summary>MonoGame's buttons in SDL's game controller button order.</summary>
        static readonly Buttons[] sdlButtons =
        {
            Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start,
            Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder,
            Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight
        };

        /// <summary>The keys FeedKeyboard reads, and the buttons each holds.</summary>
        static readonly Keys[] mappedKeys = { Keys.Enter, Keys.Back, Keys.A, Keys.B, Keys.X, Keys.Y, Keys.Up, Keys.Down, Keys.Left, Keys.Right, Keys.Space };
        static readonly Buttons[] keyButtons = { Buttons.Start, Buttons.Back, Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight, Buttons.LeftTrigger | Buttons.RightTrigger };

        static readonly IntPtr[] pads = new IntPtr[4];
        static bool attached;
        static int keyboardPad;
        static Buttons keyboardButtons;

        /// <summary>Attaches four virtual controllers; MonoGame sees them after its next event pump.</summary>
        internal static void Attach()
        {
            for (int pad = 0; pad < 4; pad++)
            {
                Reconnect(pad);
            }
            attached = true;
        }

        /// <summary>
        /// Holds exactly the given buttons on pad 0-3; LeftTrigger and RightTrigger pull the triggers fully.
        /// GamePad sees them after MonoGame's next event pump, at the start of the next Tick.
        /// </summary>
        public static void SetButtons(int pad, Buttons buttons)
        {
            for (int i = 0; i < sdlButtons.Length; i++)
            {
                SDL_JoystickSetVirtualButton(pads[pad], i, (byte)((buttons & sdlButtons[i]) != 0 ? 1 : 0));
            }
            SDL_JoystickSetVirtualAxis(pads[pad], 4, (buttons & Buttons.LeftTrigger) != 0 ? short.MaxValue : short.MinValue);
            SDL_JoystickSetVirtualAxis(pads[pad], 5, (buttons & Buttons.RightTrigger) != 0 ? short.MaxValue : short.MinValue);
        }

        /// <summary>Unplugs pad 0-3.</summary>
        public static void Disconnect(int pad)
        {
            int id = SDL_JoystickInstanceID(pads[pad]);
            for (int i = 0; i < SDL_NumJoysticks(); i++)
            {
                if (SDL_JoystickGetDeviceInstanceID(i) == id)
                {
                    SDL_JoystickDetachVirtual(i);
                }
            }
            SDL_JoystickClose(pads[pad]);
        }

        /// <summary>
        /// Plugs pad 0-3 in again. MonoGame gives it the lowest free PlayerIndex: its old one unless a
        /// lower pad is unplugged too.
        /// </summary>
        public static void Reconnect(int pad)
        {
            pads[pad] = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
        }

        /// <summary>
        /// F1 to F4 choose the pad; Enter = Start, Backspace = Back, A, B, X, Y = those buttons, the arrow
        /// keys = the D-pad, Space = both triggers. Only a change in the held keys reaches the pad, so
        /// presses made through SetButtons stay held.
        /// </summary>
        internal static void FeedKeyboard()
        {
            if (!attached)
            {
                return;
            }

            KeyboardState keys = Keyboard.GetState();
            for (int pad = 0; pad < 4; pad++)
            {
                if (keys.IsKeyDown(Keys.F1 + pad))
                {
                    keyboardPad = pad;
                }
            }

            Buttons held = 0;
            for (int i = 0; i < mappedKeys.Length; i++)
            {
                if (keys.IsKeyDown(mappedKeys[i]))
                {
                    held |= keyButtons[i];
                }
            }

            if (held != keyboardButtons)
            {
                SetButtons(keyboardPad, held);
                keyboardButtons = held;
            }
        }
    }
}
