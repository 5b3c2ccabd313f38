using System.Collections;
using System.IO;
using Academy_Trivia;
using Academy_Trivia.GameScreens;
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
                Assert.True(File.Exists(Path.Combine(GameDriver.SaveFolder, file)), file);
            }
        }
    }
}
