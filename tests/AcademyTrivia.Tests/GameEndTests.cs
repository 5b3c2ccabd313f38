/*
 * Drives a game past its last round into sudden death, the tie breaker and the final screen, and
 * checks scores, places and saved statistics. Each test reruns itself in a fresh load context and
 * plays a GameDriver script. ToSuddenDeath cuts the rounds short and sets the scores. Turn and
 * Pick press the answer a chosen number of places after the right one, which they read from a
 * private field of the sudden-death or tie-breaker screen. NextQuestion waits for GameScreen.go to
 * rise and fall, and Stats reads the counters from a player's saved file.
 */
using System.Collections;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Academy_Trivia;
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static AcademyTrivia.Tests.GameDriver;

namespace AcademyTrivia.Tests
{
    public class GameEndTests
    {
        /// <summary>
        /// Names of the ScreenManager's private fields that hold these two screens, as Private
        /// expects them.
        /// </summary>
        const string SD = "screen_SuddenDeath", TB = "screen_TieBreaker";

        [Fact]
        public void Sudden_death_players_answer_in_turn_until_a_miss_puts_each_out_then_the_tie_breaker()
        {
            if (Isolated.Elsewhere(this)) return;
            Play(Script);
            static IEnumerable Script(Game1 game)
            {
                // Two players, both at 0.
                yield return ToSuddenDeath(0, 0);
                // Both players answer right, one after the other, so they stay tied.
                yield return Turn(game, 0, 0);
                yield return Turn(game, 1, 0);
                Assert.Equal(new[] { 500, 500 }, Game1.playerScore.Take(2));
                // Picking one place after the right answer is a miss, and it puts player 0 out
                // while player 1 stays in.
                yield return Turn(game, 0, 1);
                Assert.True(SuddenDeath.gamer0Invalid && !SuddenDeath.gamer1Invalid);
                // Player 1 misses too, so both are out with equal scores, which leads to the tie
                // breaker.
                yield return Turn(game, 1, 1);
                yield return Until(() => ScreenManager.gameState == GameState.TieBreaker, "the tie breaker");
            }
        }

        [Fact]
        public void Sudden_death_an_answer_left_to_time_out_puts_the_player_out_and_counts_once_in_the_stats()
        {
            if (Isolated.Elsewhere(this)) return;
            Play(Script);
            static IEnumerable Script(Game1 game)
            {
                yield return ToSuddenDeath(0, 0);
                // Waiting for the question to be shown ensures currentCat names this question's
                // category.
                yield return NextQuestion();
                // The statistics tags are the category with a capital first letter plus the
                // counter, so "history" reads HistoryQuestions and HistoryIncorrectly.
                string cat = char.ToUpper(GameScreen.currentCat[0]) + GameScreen.currentCat.Substring(1);
                int Count(string counter) => int.Parse(Game1.gamer0Data.GetElementsByTagName(cat + counter)[0].InnerText);
                int questions = Count("Questions"), incorrectly = Count("Incorrectly");
                yield return Until(() => SuddenDeath.gamer0Invalid, "the time to run out");
                // The counts are compared only once the next question is shown. A timed-out
                // question counted again on a later frame would then show as more than one.
                yield return NextQuestion();
                Assert.Equal((questions + 1, incorrectly + 1), (Count("Questions"), Count("Incorrectly")));
            }
        }

        [Fact]
        public void Tie_breaker_two_tied_players_answer_until_one_leads_then_the_final_screen()
        {
            if (Isolated.Elsewhere(this)) return;
            Play(Script);
            static IEnumerable Script(Game1 game)
            {
                yield return ToSuddenDeath(0, 0);
                yield return Turn(game, 0, 1);
                // Both players miss and stay tied at 0.
                yield return Turn(game, 1, 1);
                yield return NextQuestion();
                Assert.Equal(GameState.TieBreaker, ScreenManager.gameState);
                // Pad 0 picks one place after the right answer and pad 1 two places after, so both
                // miss and the scores stay level.
                yield return Pick(game, TB, 0, 1);
                yield return Pick(game, TB, 1, 2);
                yield return NextQuestion();
                // The first right answer breaks the tie, which gives player 1 500 and first place.
                yield return Pick(game, TB, 1, 0);
                yield return Until(() => ScreenManager.gameState == GameState.Final, "the final screen");
                Assert.Equal(new[] { 0, 500 }, Game1.playerScore.Take(2));
                Assert.Equal(new[] { "2nd", "1st" }, Game1.playerPosition.Take(2));
            }
        }

        [Fact]
        public void Final_screen_ranks_and_a_full_game_adds_win_or_loss_place_and_high_and_low_score_to_each_file()
        {
            if (Isolated.Elsewhere(this)) return;
            Play(Script);
            static IEnumerable Script(Game1 game)
            {
                // The full version is set so the results are saved to the players' files.
                Guide.IsTrialMode = false;
                // Player 0 leads 300 to 200 and both miss, so there is no tie and play goes
                // straight to the final screen.
                yield return ToSuddenDeath(300, 200);
                yield return Turn(game, 0, 1);
                yield return Turn(game, 1, 1);
                yield return Until(() => ScreenManager.gameState == GameState.Final, "the final screen");
                // Continue presses A until the screen leaves Final.
                yield return Continue();
                Assert.Equal(GameState.Menu, ScreenManager.gameState);
                Assert.Equal("Player1 Player2", Private(game, "screen_FinalScreen", "firstName") + " " + Private(game, "screen_FinalScreen", "secondName"));
                // The counters are wins, losses, place, high score and low score. Player1 with 300
                // has one win, place 1 and 300 as both high and low; Player2 with 200 has one loss
                // and place 2.
                Assert.Equal("1 0 1 300 300", Stats("Player1"));
                Assert.Equal("0 1 2 200 200", Stats("Player2"));
            }
        }

        [Fact]
        public void Final_screen_of_a_trial_game_saves_nothing_and_goes_on_to_Buy()
        {
            if (Isolated.Elsewhere(this)) return;
            Play(Script);
            static IEnumerable Script(Game1 game)
            {
                // Trial mode is left on here, unlike the previous test.
                yield return ToSuddenDeath(300, 200);
                yield return Turn(game, 0, 1);
                yield return Turn(game, 1, 1);
                yield return Until(() => ScreenManager.gameState == GameState.Final, "the final screen");
                yield return Continue();
                Assert.Equal(GameState.Buy, ScreenManager.gameState);
                // In the trial, Player1's file keeps all its counters at zero.
                Assert.Equal("0 0 0 0 0", Stats("Player1"));
            }
        }

        [Fact]
        public void Places_tied_scores_share_the_better_place_in_sudden_death_and_tie_breaker()
        {
            if (Isolated.Elsewhere(this)) return;
            Play(Script);
            static IEnumerable Script(Game1 game)
            {
                // A tied score takes the better place and the next place is skipped: 300, 300,
                // 100, 0 ranks 1st, 1st, 3rd, 4th.
                var cases = new (int[] scores, string places)[]
                {
                    (new[] { 300, 300, 100, 0 }, "1st 1st 3rd 4th"),
                    (new[] { 300, 100, 100, 0 }, "1st 2nd 2nd 4th"),
                    (new[] { 100, 100, 100, 100 }, "1st 1st 1st 1st"),
                    (new[] { 300, 200, 100, 100 }, "1st 2nd 3rd 3rd"),
                };
                yield return ToSuddenDeath(0, 0, 0, 0);
                // Player i's miss comes right after case i is set, so sudden death places that
                // case, and after four misses all are out.
                for (int i = 0; i < 4; i++)
                {
                    cases[i].scores.CopyTo(Game1.playerScore, 0); // scores chosen; the miss adds none and sudden death places them
                    yield return Turn(game, i, 1);
                    Assert.Equal(cases[i].places, string.Join(" ", Game1.playerPosition));
                }
                // The last case leaves players 2 and 3 tied at 100, so play goes on to the tie
                // breaker.
                yield return Until(() => ScreenManager.gameState == GameState.TieBreaker, "the tie breaker");
                foreach (var (scores, places) in cases)
                {
                    scores.CopyTo(Game1.playerScore, 0); // the tie breaker places the scores each frame
                    // One frame lets the tie breaker place the scores it was just given.
                    yield return null;
                    Assert.Equal(places, string.Join(" ", Game1.playerPosition));
                }
            }
        }

        [Fact]
        public void Tie_detection_the_last_tied_pair_plays_off_first_the_others_wait_no_tie_ends_it()
        {
            if (Isolated.Elsewhere(this)) return;
            Play(Script);
            static IEnumerable Script(Game1 game)
            {
                // After four misses there are two tied pairs: players 0 and 1 at 10, and players 2
                // and 3 at 5.
                yield return ToSuddenDeath(10, 10, 5, 5);
                for (int i = 0; i < 4; i++)
                {
                    yield return Turn(game, i, 1);
                }
                yield return Until(() => ScreenManager.gameState == GameState.TieBreaker, "the tie breaker");
                yield return NextQuestion();
                // The pair tied last plays first, so player 0's right pick changes nothing while
                // player 3 gains 500 and ends at 505.
                yield return Pick(game, TB, 0, 0);
                yield return Pick(game, TB, 3, 0);
                Assert.Equal(new[] { 10, 10, 5, 505 }, Game1.playerScore);
                yield return NextQuestion();
                // Player 1's right answer makes 510, and with no tie left the game ends. The
                // places are player 1 first, player 3 second, player 0 third and player 2 fourth.
                yield return Pick(game, TB, 1, 0);
                yield return Until(() => ScreenManager.gameState == GameState.Final, "the final screen");
                Assert.Equal("3rd 1st 4th 2nd", string.Join(" ", Game1.playerPosition));
            }
        }

        [Fact]
        public void Pause_resume_returns_to_sudden_death_from_the_fourth_pad_and_to_the_tie_breaker()
        {
            if (Isolated.Elsewhere(this)) return;
            Play(Script);
            static IEnumerable Script(Game1 game)
            {
                yield return ToSuddenDeath(0, 0, 0, 0);
                // The fourth pad can pause sudden death, and A resumes it.
                yield return PauseResume(3, GameState.SuddenDeath);
                for (int i = 0; i < 4; i++)
                {
                    yield return Turn(game, i, 1);
                }
                yield return Until(() => ScreenManager.gameState == GameState.TieBreaker, "the tie breaker");
                yield return PauseResume(0, GameState.TieBreaker);
            }
        }

        /// <summary>Menu, player selection of the first pads, a normal game, then sudden death with the given scores.</summary>
        static IEnumerable ToSuddenDeath(params int[] scores)
        {
            // As many players as there are scores take part.
            yield return ToGame(scores.Length);
            // Shortcut: the rounds end at once (the game's own end-of-rounds check goes on), scores chosen.
            Game1.numberOfRounds = Game1.currentRound - 1;
            // CopyTo overwrites only the first scores.Length entries.
            scores.CopyTo(Game1.playerScore, 0);
            yield return Until(() => ScreenManager.gameState == GameState.SuddenDeath, "sudden death");
        }

        static IEnumerable NextQuestion()
        {
            // go is raised while the next question is set up and cleared once it is shown.
            yield return Until(() => GameScreen.go, "the next question");
            yield return Until(() => !GameScreen.go, "the question shown");
        }

        /// <summary>The pad picks the answer that many places after the right one (0: the right one).</summary>
        static IEnumerable Pick(Game1 game, string screen, int pad, int wrong)
        {
            // answerPos counts from 1, and Y, X, B, A stand for positions 1 to 4. For answerPos 3
            // and wrong 2, the index is (2 + 2) % 4 = 0, which presses Y.
            int right = (int)Private(game, screen, "answerPos") - 1;
            yield return Press(pad, new[] { Buttons.Y, Buttons.X, Buttons.B, Buttons.A }[(right + wrong) % 4]);
        }

        static IEnumerable Turn(Game1 game, int pad, int wrong)
        {
            yield return NextQuestion();
            yield return Pick(game, SD, pad, wrong);
        }

        static IEnumerable Continue()
        {
            // Up to 500 presses, stopping as soon as the state leaves Final.
            for (int i = 0; i < 500 && ScreenManager.gameState == GameState.Final; i++)
            {
                yield return Press(0, Buttons.A);
            }
        }

        static IEnumerable PauseResume(int pad, GameState back)
        {
            yield return Press(pad, Buttons.Start);
            Assert.Equal(GameState.Pause, ScreenManager.gameState);
            // A on the first pause entry resumes.
            yield return Press(pad, Buttons.A);
            Assert.Equal(back, ScreenManager.gameState);
        }


        static string Stats(string player)
        {
            XElement file = XDocument.Load(Path.Combine(SaveFolder, player + ".xml")).Root;
            // The five counters are read in a fixed order, each from the root element of that
            // name.
            return string.Join(" ", new[] { "TotalWins", "TotalLoses", "TotalPosition", "HighScore", "LowScore" }.Select(tag => file.Element(tag).Value));
        }
    }
}
