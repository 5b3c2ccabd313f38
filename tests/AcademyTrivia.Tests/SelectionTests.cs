/*
 * Drives the player and game selection screens with scripted pad input and checks the shared
 * static state they leave in PlayerSelection, GameSelection and Game1, and the profile files
 * written to the save folder. Each test hands GameDriver.Play a script whose yielded steps run in
 * order, with asserts placed between them once a step has finished.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml;
using Academy_Trivia;
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static AcademyTrivia.Tests.GameDriver;
using static AcademyTrivia.Tests.MenuTests;
using static AcademyTrivia.Tests.ProfileTests;

namespace AcademyTrivia.Tests
{
    public class SelectionTests
    {
        [Fact]
        public void Player_selection_readies_with_A_unreadies_with_B_Start_goes_on_with_the_ready_Back_returns()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => PlayersScript());
        }

        static IEnumerable PlayersScript()
        {
            yield return ToMenu();
            yield return PressTo(GameState.PlayerSelection, Buttons.A);
            // Back pressed on pad 3, which has readied no one, is enough to leave the lobby for
            // the menu.
            yield return Press(3, Buttons.Back);
            Assert.Equal(GameState.Menu, ScreenManager.gameState);
            // Start with no one ready stays in the lobby.
            yield return PressTo(GameState.PlayerSelection, Buttons.A, Buttons.Start);
            yield return Press(0, Buttons.A);
            yield return Press(1, Buttons.A);
            // Pad 2 was never pressed, so it keeps "cancel", the same status B gives back to pad 0
            // below.
            Assert.Equal(("ready", "ready", "cancel"), (PlayerSelection.player0Status, PlayerSelection.player1Status, PlayerSelection.player2Status));
            yield return Press(0, Buttons.B);
            Assert.Equal("cancel", PlayerSelection.player0Status);
            // Pad 0 has cancelled, so pad 1 is the only ready player when it presses Start.
            yield return Press(1, Buttons.Start);
            Assert.Equal(GameState.GameSelection, ScreenManager.gameState);
            // The name goes to index 1, the index of the pad that readied, and the other slots
            // stay null, while players counts the single ready one.
            Assert.Equal(new[] { null, "Player2", null, null }, Game1.playerName);
            Assert.Equal(1, Game1.players);
            // The ready player, moved to the first gamer slot, now controls: B goes back.
            yield return Press(1, Buttons.B);
            Assert.Equal(GameState.Menu, ScreenManager.gameState);
        }

        [Fact]
        public void Game_selection_in_trial_takes_only_Normal_with_the_trial_card_and_registers_each_player_in_the_first_free_slots()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => TrialScript());
        }

        static IEnumerable TrialScript()
        {
            // Another name already holds the first slot of profiles.xml.
            XmlDocument profiles = new XmlDocument();
            profiles.Load("profiles.xml");
            // The first UserName is taken so that the new profiles below must fill the slots after
            // it.
            profiles.GetElementsByTagName("UserName")[0].InnerText = "Someone";
            Directory.CreateDirectory(SaveFolder);
            // Saved before the game starts, so the game begins with this profiles.xml already in
            // the save folder.
            profiles.Save(Path.Combine(SaveFolder, "profiles.xml"));

            yield return ToMenu();
            yield return PressTo(GameState.PlayerSelection, Buttons.A);
            yield return Press(1, Buttons.A);
            yield return PressTo(GameState.GameSelection, Buttons.A, Buttons.Start);
            foreach (string name in new[] { "Player1", "Player2" })
            {
                // Each new profile file is the template with only its UserName changed.
                Assert.Equal(Template(name), Saved(name + ".xml").DocumentElement.OuterXml);
            }
            // The fourth slot still reads "None", so only as many free slots as ready players were
            // used.
            Assert.Equal(new[] { "Someone", "Player1", "Player2", "None" }, Names().Take(4));

            // Long, then Marathon: refused.
            yield return Keys(Buttons.DPadDown, Buttons.A, Buttons.DPadDown, Buttons.A);
            Assert.False(GameSelection.proceed);
            // Down wraps to Normal: taken, but the trial card holds the game until A.
            yield return Keys(Buttons.DPadDown, Buttons.A);
            // Normal sets 3 rounds of 3 questions.
            Assert.Equal((3, 3, true, false), (Game1.numberOfRounds, Game1.numberOfQuestions, GameSelection.trialPreCheck, TransitionScreen.goExitScreenWipe));
            yield return Keys(Buttons.A);
            yield return Until(() => ScreenManager.gameState == GameState.Play, "the game to start");
        }

        [Fact]
        public void Game_selection_in_full_version_sets_Long_and_Marathon_and_registers_a_known_name_once()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => FullScript());
        }

        static IEnumerable FullScript()
        {
            // Set before the game starts, so that Long and Marathon are not refused as they are in
            // trial.
            Guide.IsTrialMode = false;
            yield return ToMenu();
            // One Down from Normal reaches Long, which sets 5 rounds of 3 questions.
            yield return PressTo(GameState.GameSelection, Buttons.A, Buttons.A, Buttons.Start, Buttons.DPadDown, Buttons.A);
            Assert.Equal((5, 3), (Game1.numberOfRounds, Game1.numberOfQuestions));
            // Waiting until the wipe has ended means the Start below is pressed after the
            // transition has finished.
            yield return Until(() => ScreenManager.gameState == GameState.Play && !TransitionScreen.continueScreenWipe, "the game to start");
            // Quit from the pause menu, and play again: Up wraps from Normal to Marathon.
            yield return PressTo(GameState.Menu, Buttons.Start, Buttons.DPadDown, Buttons.A);
            yield return PressTo(GameState.GameSelection, Buttons.A, Buttons.A, Buttons.Start, Buttons.DPadUp, Buttons.A);
            // Marathon sets 5 rounds of 5 questions.
            Assert.Equal((5, 5), (Game1.numberOfRounds, Game1.numberOfQuestions));
            // Registering Player1 in a second game leaves exactly one entry for that name.
            Assert.Single(Names(), "Player1");
        }
    }
}
