using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Academy_Trivia;
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace AcademyTrivia.Tests
{
    /// <summary>
    /// Runs the game as Program.Main does, with a component that plays a script one frame at a time:
    /// each null the script yields is one frame, and a nested sequence is played in place.
    /// </summary>
    class GameDriver : GameComponent
    {
        readonly Stack<IEnumerator> steps = new Stack<IEnumerator>();
        Exception failure;

        GameDriver(Game game, IEnumerable script) : base(game)
        {
            steps.Push(script.GetEnumerator());
        }

        /// <summary>The save folder of the game being run.</summary>
        public static string SaveFolder { get; private set; }

        /// <summary>
        /// Runs a new game in the build output folder with an empty save folder, until the script ends;
        /// fails if the game ends first.
        /// </summary>
        public static void Play(Func<Game1, IEnumerable> script)
        {
            string data = Path.Combine(Path.GetTempPath(), "trivia-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            SaveFolder = Path.Combine(data, "Academy Trivia");
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);

            Exception failure;
            GameDriver driver;
            using (Game1 game = new Game1())
            {
                game.IsFixedTimeStep = false;
                driver = new GameDriver(game, script(game));
                game.Components.Add(driver);
                game.Run();
                failure = driver.failure;
            }
            if (failure != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
            }
            Assert.True(driver.steps.Count == 0, "the game ended before its script");
        }

        public override void Update(GameTime gameTime)
        {
            try
            {
                while (steps.Count > 0)
                {
                    if (!steps.Peek().MoveNext())
                    {
                        steps.Pop();
                    }
                    else if (steps.Peek().Current is IEnumerable nested)
                    {
                        steps.Push(nested.GetEnumerator());
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                failure = e;
            }
            Game.Exit();
        }

        /// <summary>Lets the given number of frames pass.</summary>
        public static IEnumerable Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                yield return null;
            }
        }

        /// <summary>Waits until the condition holds, failing after maxFrames.</summary>
        public static IEnumerable Until(Func<bool> condition, string what, int maxFrames = 2000)
        {
            for (int i = 0; !condition(); i++)
            {
                Assert.True(i < maxFrames, "timed out waiting for " + what);
                yield return null;
            }
        }

        /// <summary>Presses and releases buttons on a controller (0 to 3).</summary>
        public static IEnumerable Press(int pad, Buttons buttons)
        {
            VirtualControllers.SetButtons(pad, buttons);
            yield return Frames(3);
            VirtualControllers.SetButtons(pad, 0);
            yield return Frames(3);
        }

        /// <summary>From the start through the intro, storage chosen by the first controller, to the menu.</summary>
        public static IEnumerable ToMenu()
        {
            yield return Until(() => Gamer.SignedInGamers.Count == 4, "the controllers to sign in");
            yield return Until(() => IntroScreen.intro, "the intro");
            for (int i = 0; i < 50 && ScreenManager.gameState == GameState.Intro; i++)
            {
                yield return Press(0, Buttons.Start);
            }
            yield return Until(() => ScreenManager.gameState == GameState.Menu, "the menu");
        }

        /// <summary>
        /// Menu, player selection (the first pads ready with A, Start), a Normal game (past the trial
        /// card in the trial), to the wheel.
        /// </summary>
        public static IEnumerable ToGame(int players)
        {
            yield return ToMenu();
            yield return MenuToGame(Enumerable.Range(0, players).ToArray());
        }

        /// <summary>From the menu, as ToGame, with the given pads ready.</summary>
        public static IEnumerable MenuToGame(params int[] pads)
        {
            yield return Press(0, Buttons.A);
            yield return Until(() => PlayerSelection.reassigned, "player selection");
            foreach (int pad in pads)
            {
                yield return Press(pad, Buttons.A);
            }
            yield return Press(0, Buttons.Start);
            yield return Until(() => GameSelection.reassigned, "game selection");
            yield return Press(0, Buttons.A);
            if (Guide.IsTrialMode)
            {
                yield return Press(0, Buttons.A);
            }
            yield return Until(() => ScreenManager.gameState == GameState.Play && !TransitionScreen.continueScreenWipe, "the wheel");
        }

        /// <summary>A private field of a screen the ScreenManager holds, for what the game keeps nowhere else.</summary>
        public static object Private(Game1 game, string screen, string field)
        {
            object o = game.Components.OfType<ScreenManager>().Single();
            foreach (string name in new[] { screen, field })
            {
                o = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
            }
            return o;
        }
    }
}
