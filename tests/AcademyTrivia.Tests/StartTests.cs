/*
 * Checks start-up: a plain start reaches the menu with the default files copied into the save
 * folder, and an unreadable setting.xml put there first leads to the device error with the
 * container closed.
 */
using System.Collections;
using System.IO;
using Academy_Trivia;
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace AcademyTrivia.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_copies_the_defaults_into_the_save_folder_and_opens_the_menu()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => Script());
        }

        static IEnumerable Script()
        {
            yield return GameDriver.ToMenu();
            Assert.Equal(GameState.Menu, ScreenManager.gameState);
            foreach (string file in new[] { "setting.xml", "profiles.xml", "science-count.xml", "history-count.xml" })
            {
                // The file name is the failure message, so a failing run shows which default was
                // not copied.
                Assert.True(File.Exists(Path.Combine(GameDriver.SaveFolder, file)), file);
            }
        }

        [Fact]
        public void A_settings_file_that_cannot_be_read_shows_the_error_card_and_closes_the_save_folder()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => BrokenScript());
        }

        static IEnumerable BrokenScript()
        {
            Directory.CreateDirectory(GameDriver.SaveFolder);
            // "maybe" is not a valid boolean, so GameReset cannot be read.
            File.WriteAllText(Path.Combine(GameDriver.SaveFolder, "setting.xml"), "<Settings><GameReset>maybe</GameReset><Tutorial>true</Tutorial></Settings>");
            yield return GameDriver.Until(() => IntroScreen.intro, "the intro");
            // Start is pressed at most 50 times and the loop stops once deviceError is set, so the
            // assert after it fails if the error never appeared.
            for (int i = 0; i < 50 && !IntroScreen.deviceError; i++)
            {
                yield return GameDriver.Press(0, Buttons.Start);
            }
            Assert.True(IntroScreen.deviceError);
            Assert.False(IntroScreen.containerOpen);
        }
    }
}
