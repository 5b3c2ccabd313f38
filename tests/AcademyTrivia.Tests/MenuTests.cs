/*
 * Checks the menus from the first controller: moving through the entries, opening each screen and
 * coming back, quitting, saving the Tutorial option and the Buy screen in trial mode. Keys presses
 * buttons in turn, and PressTo then asserts the ScreenManager's state. Each script reaches the
 * menu through GameDriver.ToMenu, and each test reruns itself in a fresh load context.
 */
using System.Collections;
using System.Linq;
using Academy_Trivia;
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static AcademyTrivia.Tests.GameDriver;

namespace AcademyTrivia.Tests
{
    public class MenuTests
    {
        /// <summary>Presses the buttons in turn on the first controller, which controls the menus.</summary>
        internal static IEnumerable Keys(params Buttons[] buttons)
        {
            foreach (Buttons b in buttons)
            {
                yield return Press(0, b);
            }
        }

        /// <summary>Presses the buttons in turn on the first controller, then expects the screen.</summary>
        internal static IEnumerable PressTo(GameState screen, params Buttons[] buttons)
        {
            yield return Keys(buttons);
            Assert.Equal(screen, ScreenManager.gameState);
        }


        [Fact]
        public void Menu_moves_round_its_entries_opens_each_screen_and_Quit_ends_the_game()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => MenuScript());
        }

        static IEnumerable MenuScript()
        {
            yield return ToMenu();
            // Up from the first entry wraps to Quit, Down from Quit wraps back to the first.
            yield return PressTo(GameState.PlayerSelection, Buttons.DPadUp, Buttons.DPadDown, Buttons.A);
            yield return PressTo(GameState.Menu, Buttons.Back);
            // On return the cursor stays on the entry that was opened, so one Down each time walks
            // through the entries after the first: Buy, Options, Profiles and then Quit.
            yield return PressTo(GameState.Buy, Buttons.DPadDown, Buttons.A);
            yield return PressTo(GameState.Menu, Buttons.B);
            yield return PressTo(GameState.Options, Buttons.DPadDown, Buttons.A);
            // Options does not close within the frames of one press, so the script waits for the
            // menu.
            yield return Press(0, Buttons.B);
            yield return Until(() => ScreenManager.gameState == GameState.Menu, "the options to close");
            yield return PressTo(GameState.Profiles, Buttons.DPadDown, Buttons.A);
            yield return PressTo(GameState.Menu, Buttons.B, Buttons.DPadDown);
            // A is held rather than pressed and released, so the script ends as soon as isExiting
            // is set, without waiting frames for a release.
            VirtualControllers.SetButtons(0, Buttons.A);
            yield return Until(() => ScreenManager.isExiting, "Quit to end the game");
        }

        [Fact]
        public void Options_Tutorial_toggled_is_saved_in_setting_xml_on_return_to_the_menu()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => OptionsScript());
        }

        static IEnumerable OptionsScript()
        {
            yield return ToMenu();
            // Options is two entries down.
            yield return PressTo(GameState.Options, Buttons.DPadDown, Buttons.DPadDown, Buttons.A);
            // A toggles the first option, Tutorial, and Down then A picks the next entry, which
            // returns to the menu as the wait below expects.
            yield return Keys(Buttons.A, Buttons.DPadDown, Buttons.A);
            yield return Until(() => ScreenManager.gameState == GameState.Menu, "the return to the menu");
            Assert.False(IntroScreen.tutorial);
            // The setting is read back from setting.xml in the save folder, where it is written in
            // lowercase.
            Assert.Equal("false", ProfileTests.Saved("setting.xml").GetElementsByTagName("Tutorial")[0].InnerText);
        }

        [Fact]
        public void Buy_in_trial_shows_the_marketplace_notice_and_B_returns_to_the_menu_still_a_trial()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(BuyScript);
        }

        static IEnumerable BuyScript(Game1 game)
        {
            yield return ToMenu();
            yield return PressTo(GameState.Buy, Buttons.DPadDown, Buttons.A);
            // A on the Buy screen tries the marketplace, and the screen's private marketFailed
            // flag marks that the notice is shown.
            yield return Keys(Buttons.A);
            Assert.True((bool)Private(game, "screen_Buy", "marketFailed"), "no marketplace notice");
            yield return PressTo(GameState.Menu, Buttons.B);
            // Leaving with B keeps the game in trial mode.
            Assert.True(Guide.IsTrialMode);
        }
    }
}
