using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Academy_Trivia;
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static AcademyTrivia.Tests.GameDriver;
using static AcademyTrivia.Tests.MenuTests;

namespace AcademyTrivia.Tests
{
    public class ProfileTests
    {
        /// <summary>A file of the save folder.</summary>
        internal static XmlDocument Saved(string file)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(SaveFolder, file));
            return doc;
        }

        /// <summary>The names in the save folder's profiles.xml, in order.</summary>
        internal static IEnumerable<string> Names()
        {
            return Saved("profiles.xml").GetElementsByTagName("UserName").Cast<XmlNode>().Select(n => n.InnerText);
        }

        /// <summary>GamerTemplate.xml with the given name, as a new profile file holds it.</summary>
        internal static string Template(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("GamerTemplate.xml");
            doc.GetElementsByTagName("UserName")[0].InnerText = name;
            return doc.DocumentElement.OuterXml;
        }

        /// <summary>
        /// Registers the first player as the game does: Play, ready with A, Start to game selection,
        /// B back to the menu; then gives the profile 7 wins, as finished games would.
        /// </summary>
        static IEnumerable Register()
        {
            yield return ToMenu();
            yield return PressTo(GameState.GameSelection, Buttons.A, Buttons.A, Buttons.Start);
            yield return PressTo(GameState.Menu, Buttons.B);
            XmlDocument doc = Saved("Player1.xml");
            doc.GetElementsByTagName("TotalWins")[0].InnerText = "7";
            doc.Save(Path.Combine(SaveFolder, "Player1.xml"));
        }

        [Fact]
        public void Registered_profile_is_listed_and_A_opens_its_figures_from_its_file()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(ListScript);
        }

        static IEnumerable ListScript(Game1 game)
        {
            yield return Register();
            yield return PressTo(GameState.Profiles, Buttons.DPadDown, Buttons.DPadDown, Buttons.DPadDown, Buttons.A);
            yield return PressTo(GameState.Stats, Buttons.A);
            Assert.Equal(Path.Combine(SaveFolder, "Player1.xml"), Profiles.filename);
            Stats.LoadProfile shown = (Stats.LoadProfile)Private(game, "screen_Stats", "currentProfile");
            Assert.Equal(("Player1", 7), (shown.userName, shown.totalWins));
        }

        [Fact]
        public void Profile_whose_file_is_broken_shows_the_error_then_the_intro()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => BrokenScript());
        }

        static IEnumerable BrokenScript()
        {
            yield return Register();
            File.WriteAllText(Path.Combine(SaveFolder, "Player1.xml"), Template("Player1").Replace("<TotalWins>0", "<TotalWins>many"));
            yield return PressTo(GameState.Stats, Buttons.DPadDown, Buttons.DPadDown, Buttons.DPadDown, Buttons.A, Buttons.A);
            yield return Until(() => ScreenManager.gameState == GameState.Intro, "the error to pass", 400);
        }

        [Fact]
        public void Stats_B_cancels_X_then_A_resets_to_the_template_keeping_the_name_Y_then_A_deletes_the_profile()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => ResetScript());
        }

        static IEnumerable ResetScript()
        {
            yield return Register();
            yield return PressTo(GameState.Stats, Buttons.DPadDown, Buttons.DPadDown, Buttons.DPadDown, Buttons.A, Buttons.A);
            // B closes a confirmation without leaving; one left open would act on the next A too.
            yield return PressTo(GameState.Stats, Buttons.Y, Buttons.B);
            // B no longer cancels once A has started the save indicator.
            yield return Keys(Buttons.X, Buttons.A, Buttons.B);
            yield return Until(() => Saved("Player1.xml").DocumentElement.OuterXml == Template("Player1"), "the reset");

            yield return Keys(Buttons.X, Buttons.B, Buttons.Y, Buttons.A);
            yield return Until(() => ScreenManager.gameState == GameState.Profiles, "the delete");
            Assert.False(File.Exists(Path.Combine(SaveFolder, "Player1.xml")));
            Assert.DoesNotContain("Player1", Names());
            // Nothing is left to open.
            yield return PressTo(GameState.Profiles, Buttons.A);
        }
    }
}
