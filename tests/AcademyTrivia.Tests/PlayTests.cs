/*
 * Plays the main game: charging and spinning the wheel, the bonus card, pausing, controller
 * disconnects, the order of turns and rounds, answer and bonus scoring, and how a question is
 * picked. The helpers build on each other. Spin charges the wheel with both triggers, and
 * ToQuestion follows through any bonus card to the countdown and sets the bonus. Answer buzzes in
 * and presses the right answer or an unused wrong one, and Turn answers a round's three questions.
 * Question-screen state is read through Field from the private screen_Answer, using the game that
 * Run stores.
 */
using System;
using System.Collections;
using System.Linq;
using System.Xml;
using Academy_Trivia;
using Academy_Trivia.GameScreens;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Xunit;
using static AcademyTrivia.Tests.GameDriver;

namespace AcademyTrivia.Tests
{
    public class PlayTests
    {
        /// <summary>
        /// Both triggers together charge the wheel and buzz in to answer.
        /// </summary>
        const Buttons Triggers = Buttons.LeftTrigger | Buttons.RightTrigger;

        /// <summary>
        /// Indexed by answer position minus one, so position 1 is Y and position 4 is A.
        /// </summary>
        static readonly Buttons[] AnswerButtons = { Buttons.Y, Buttons.X, Buttons.B, Buttons.A };
        static Game1 game;

        /// <summary>
        /// The game is stored before the script starts, so Field can reach its screens.
        /// </summary>
        static void Run(Func<IEnumerable> script) => GameDriver.Play(g => { game = g; return script(); });

        static bool In(GameState state) => ScreenManager.gameState == state;

        /// <summary>A field of the game's question screen.</summary>
        static T Field<T>(string name)
        {
            return (T)Private(game, "screen_Answer", name);
        }

        /// <summary>A player's statistics counter for the current category, e.g. "Correctly".</summary>
        static int Stat(XmlDocument data, string counter)
        {
            // Tags are the category with a capital first letter plus the counter, so "science"
            // reads ScienceCorrectly.
            string cat = GameScreen.currentCat;
            return int.Parse(data.GetElementsByTagName(char.ToUpper(cat[0]) + cat.Substring(1) + counter)[0].InnerText);
        }


        /// <summary>The pad's player charges the wheel briefly and lets it spin until play leaves the wheel.</summary>
        static IEnumerable Spin(int pad)
        {
            // The triggers are held only for the three frames of a press, which makes a short
            // charge.
            yield return Press(pad, Triggers);
            yield return Until(() => !In(GameState.Play), "the wheel to stop", 5000);
        }

        /// <summary>The pad's player spins, passes any bonus card and, with the given bonus, the countdown runs to the question.</summary>
        static IEnumerable ToQuestion(int pad, string bonus)
        {
            yield return Spin(pad);
            // A bonus card comes up only when the wheel gives a bonus, and A is taken only after
            // its 70-frame wipe.
            if (In(GameState.Bonus))
            {
                yield return Frames(70); // the wipe
                yield return Press(pad, Buttons.A);
            }
            Assert.True(In(GameState.Transition) && !TransitionScreen.backToGame, "the countdown");
            // The bonus is set after the spin, so the questions play with the chosen bonus
            // whatever the wheel gave.
            GameScreen.currentBonus = bonus;
            yield return Until(() => In(GameState.Answer), "the question", 1000);
        }

        /// <summary>The pad's player buzzes in when free to and picks the right answer or a wrong one not yet picked.</summary>
        static IEnumerable Answer(int pad, bool right)
        {
            // After a wrong answer the others must wait before buzzing, so the script waits that
            // delay out.
            yield return Until(() => !Field<bool>("delayAfterIncorrect"), "the others' turn to buzz");
            yield return Press(pad, Triggers);
            yield return Until(() => Field<bool>("cardsFinished"), "the answers");
            int pos = Field<int>("answerPos");
            if (!right)
            {
                // Takes the first position from 1 to 4 that is neither right nor missed before:
                // with 1 right and 2 missed, it picks 3.
                pos = Enumerable.Range(1, 4).First(p => p != pos && !Field<bool>("missedAnswer" + p));
            }
            yield return Press(pad, AnswerButtons[pos - 1]);
        }

        static IEnumerable NextQuestion()
        {
            int question = AnswerScreen.currentQuestion;
            // Either the question number changes or, after the third question, the screen leaves
            // Answer.
            yield return Until(() => AnswerScreen.currentQuestion != question || !In(GameState.Answer), "the next question");
        }

        /// <summary>A turn: the pad's player spins and answers the round's three questions.</summary>
        static IEnumerable Turn(int pad)
        {
            yield return ToQuestion(pad, "none");
            // currentQuestion counts 1 to 3 within a turn.
            for (int question = 1; question <= 3; question++)
            {
                Assert.Equal(question, AnswerScreen.currentQuestion);
                yield return Answer(pad, true);
                yield return NextQuestion();
            }
        }

        [Fact]
        public void The_current_player_charges_the_wheel_and_its_category_and_bonus_lead_on()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => Wheel());
        }

        static IEnumerable Wheel()
        {
            yield return ToGame(2);
            // Pad 1 is not the current player, so its triggers leave the wheel still.
            yield return Press(1, Triggers);
            Assert.Equal(0f, GameScreen.wheelRotate);
            // Held directly instead of pressed, so charging can be checked while the triggers are
            // down.
            VirtualControllers.SetButtons(0, Triggers);
            yield return Frames(3);
            Assert.True(GameScreen.chargingWheel && GameScreen.wheelRotate >= 0.75f, "charging");
            VirtualControllers.SetButtons(0, 0);
            yield return Frames(3);
            Assert.True(GameScreen.spinning);
            yield return Until(() => !In(GameState.Play), "the wheel to stop", 5000);
            Assert.Contains(GameScreen.currentCat, new[] { "history", "sports", "academy", "entertainment", "art", "books", "science", "geography" });
            // With no bonus the wheel leads straight to the countdown, and otherwise to the bonus
            // card.
            Assert.Equal(GameScreen.currentBonus == "none" ? GameState.Transition : GameState.Bonus, ScreenManager.gameState);
        }

        [Fact]
        public void The_bonus_card_shows_the_bonus_won_and_A_goes_on_to_the_countdown()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => Bonus());
        }

        static IEnumerable Bonus()
        {
            yield return ToGame(2);
            yield return Press(0, Triggers);
            // The inner wheel is set only once both wheels are still, so the set value decides the
            // bonus.
            yield return Until(() => !GameScreen.spinning && GameScreen.innerWheelRotate == 0, "the wheel to stop", 5000);
            GameScreen.innerWheelRotation = -2.5f * 0.39269987f; // the inner wheel rests on Double
            yield return Until(() => !In(GameState.Play), "the bonus card");
            Assert.Equal(GameState.Bonus, ScreenManager.gameState);
            Assert.Equal("Double", GameScreen.currentBonus);
            yield return Frames(70); // the wipe
            // Only the current player's A leaves the bonus card, so pad 1's press changes nothing.
            yield return Press(1, Buttons.A);
            Assert.Equal(GameState.Bonus, ScreenManager.gameState);
            yield return Press(0, Buttons.A);
            Assert.Equal(GameState.Transition, ScreenManager.gameState);
            Assert.False(TransitionScreen.backToGame);
        }

        [Fact]
        public void Start_pauses_Resume_returns_to_the_screen_that_paused_and_Quit_goes_to_the_menu()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => Pause());
        }

        static IEnumerable Pause()
        {
            yield return ToGame(2);
            // Any player in the game can pause, and Resume returns to the wheel.
            yield return Press(1, Buttons.Start);
            Assert.Equal(GameState.Pause, ScreenManager.gameState);
            yield return Press(1, Buttons.A);
            Assert.Equal(GameState.Play, ScreenManager.gameState);
            yield return Spin(0);
            // After the spin the state is either the bonus card or the countdown, and Resume must
            // return to that same state.
            GameState paused = ScreenManager.gameState;
            yield return Frames(70); // the wipe
            yield return Press(0, Buttons.Start);
            Assert.Equal(GameState.Pause, ScreenManager.gameState);
            yield return Press(0, Buttons.A);
            Assert.Equal(paused, ScreenManager.gameState);
            yield return Press(0, Buttons.Start);
            // Quit is the second pause entry.
            yield return Press(0, Buttons.DPadDown);
            yield return Press(0, Buttons.A);
            Assert.Equal(GameState.Menu, ScreenManager.gameState);
        }

        [Fact]
        public void A_player_whose_controller_disconnects_holds_play_until_it_returns_or_B_quits()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => SignOut());
        }

        static IEnumerable SignOut()
        {
            yield return ToGame(2);
            VirtualControllers.Disconnect(1);
            yield return Until(() => GameScreen.loggedOut, "the logout card");
            // While the logout card is up, even the current player cannot charge the wheel.
            yield return Press(0, Triggers);
            Assert.Equal(0f, GameScreen.wheelRotate);
            VirtualControllers.Reconnect(1);
            yield return Until(() => !GameScreen.loggedOut, "the player to return");
            yield return Press(0, Triggers);
            Assert.True(GameScreen.spinning);
            VirtualControllers.Disconnect(1);
            yield return Until(() => GameScreen.loggedOut, "the logout card");
            // B on the logout card ends the game and returns to the menu.
            yield return Press(0, Buttons.B);
            Assert.Equal(GameState.Menu, ScreenManager.gameState);
        }

        [Fact]
        public void A_player_who_left_is_not_replaced_by_another_controller_signing_in()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => OtherSignsIn());
        }

        static IEnumerable OtherSignsIn()
        {
            yield return ToMenu();
            VirtualControllers.Disconnect(1);
            // Pad 1 is gone before selection, so the players are pads 0 and 2. When pad 1 returns
            // after pad 2 leaves, it does not take pad 2's place, and the game goes back to the
            // menu.
            yield return MenuToGame(0, 2);
            VirtualControllers.Disconnect(2);
            yield return Until(() => GameScreen.loggedOut, "the logout card");
            VirtualControllers.Reconnect(1);
            yield return Until(() => In(GameState.Menu), "the menu", 100);
        }

        [Fact]
        public void The_countdown_leads_to_the_questions_then_the_standings_pass_the_turn_and_the_round_counts_up_after_the_last_player()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => Rounds());
        }

        static IEnumerable Rounds()
        {
            yield return ToGame(4);
            // Starting at the third of four players means only two turns are needed to close round
            // 1.
            GameScreen.currentPlayer = 2; // the third of four players' turn
            for (int pad = 2; pad < 4; pad++)
            {
                yield return Turn(pad);
                Assert.True(In(GameState.Transition) && TransitionScreen.backToGame, "the standings");
                Assert.Equal(1, Game1.currentRound);
                yield return Until(() => In(GameState.Play), "the next turn", 1000);
                // The turn passes to the next pad and wraps from 3 to 0, so after pad 3 the round
                // counts up.
                Assert.Equal((pad + 1) % 4, GameScreen.currentPlayer);
            }
            Assert.Equal(2, Game1.currentRound);
        }

        [Fact]
        public void A_buzzed_answer_scores_its_points_or_loses_200_counts_in_the_stats_and_an_unanswered_question_ends()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => Question());
        }

        static IEnumerable Question()
        {
            yield return ToGame(2);
            yield return ToQuestion(0, "none");
            // The counters are read before answering, to be compared with their values after.
            int[] asked = { Stat(Game1.gamer0Data, "Questions"), Stat(Game1.gamer1Data, "Questions") };
            int right = Stat(Game1.gamer0Data, "Correctly"), wrong = Stat(Game1.gamer1Data, "Incorrectly");
            // Player 1 buzzes first and misses, losing 200.
            yield return Answer(1, false);
            Assert.Equal(-200, Game1.playerScore[1]);
            // After the miss, player 0 buzzes and answers right, gaining the question's points.
            yield return Answer(0, true);
            Assert.Equal(Field<int>("points"), Game1.playerScore[0]);
            Assert.Equal(500, Game1.playerScore[0]);
            Assert.Equal(asked[0] + 1, Stat(Game1.gamer0Data, "Questions"));
            Assert.Equal(asked[1] + 1, Stat(Game1.gamer1Data, "Questions"));
            Assert.Equal(right + 1, Stat(Game1.gamer0Data, "Correctly"));
            Assert.Equal(wrong + 1, Stat(Game1.gamer1Data, "Incorrectly"));
            yield return NextQuestion();
            // The first wait passes the answered question and the second passes one left
            // unanswered, which ends on its own and leaves both scores unchanged.
            yield return NextQuestion();
            Assert.Equal(3, AnswerScreen.currentQuestion);
            Assert.Equal(new[] { 500, -200 }, Game1.playerScore.Take(2));
        }

        [Fact]
        public void Double_and_Half_scale_the_current_players_right_answer_and_Time_slows_the_fall_of_its_points()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => OwnBonuses());
        }

        static IEnumerable OwnBonuses()
        {
            yield return ToGame(2);
            yield return ToQuestion(0, "Double");
            yield return Answer(0, true);
            // Double turns a 500-point answer into 1000.
            Assert.Equal(1000, Game1.playerScore[0]);
            yield return NextQuestion();
            GameScreen.currentBonus = "Half";
            yield return Answer(0, true);
            // Half adds 250 to the 1000 already scored.
            Assert.Equal(1250, Game1.playerScore[0]);
            yield return NextQuestion();
            GameScreen.currentBonus = "Time";
            yield return Press(0, Triggers);
            // With Time the points still fall, but in this run they go only from 199 to 189 over
            // 60 frames, and the score gets the points left when the answer is pressed.
            yield return Until(() => Field<int>("points") == 199, "the points to fall", 1000);
            yield return Frames(60);
            Assert.Equal(189, Field<int>("points"));
            int pos = Field<int>("answerPos");
            yield return Press(0, AnswerButtons[pos - 1]);
            Assert.Equal(1250 + Field<int>("points"), Game1.playerScore[0]);
        }

        [Fact]
        public void Risky_gives_a_wrong_answers_200_to_the_lowest_other_player_and_Thief_takes_half_the_points_from_the_highest()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => MovedPoints());
        }

        static IEnumerable MovedPoints()
        {
            yield return ToGame(3);
            yield return ToQuestion(0, "Risky");
            yield return Answer(0, false);
            // Risky's miss costs player 0 200 and gives 200 to the lowest other player. Players 1
            // and 2 are tied at 0, and player 1 gets it.
            Assert.Equal(new[] { -200, 200, 0 }, Game1.playerScore.Take(3));
            yield return Answer(1, false);
            // Player 1's own miss costs a plain 200, with no bonus effect, since the bonus belongs
            // to the current player.
            Assert.Equal(new[] { -200, 0, 0 }, Game1.playerScore.Take(3));
            yield return NextQuestion();
            GameScreen.currentBonus = "Thief";
            yield return Answer(0, true);
            // With Thief, player 0's right answer adds 500, from -200 to 300. Half of that, 250,
            // is taken from the highest other player, player 1, who goes from 0 to -250.
            Assert.Equal(new[] { 300, -250, 0 }, Game1.playerScore.Take(3));
            yield return NextQuestion();
            yield return Answer(0, true);
            // Thief stays set, so the next right answer takes 250 from player 2, now the highest
            // other player at 0.
            Assert.Equal(new[] { 800, -250, -250 }, Game1.playerScore.Take(3));
        }

        [Fact]
        public void A_question_is_the_least_used_of_the_first_11_in_the_trial_and_of_all_in_the_full_version()
        {
            if (Isolated.Elsewhere(this)) return;
            Run(() => Pick());
        }

        static IEnumerable Pick()
        {
            yield return ToGame(2);
            yield return ToQuestion(0, "none"); // the question is picked as it is first drawn, after this
            GameScreen.currentCat = "history";
            XmlNodeList used = Game1.historyCount.GetElementsByTagName("NumberOfTimesUsed");
            for (int i = 0; i < used.Count; i++)
            {
                // Every history question is set to 3 uses, except question 5 at 2 and question 11
                // at 0.
                used[i].InnerText = i == 11 ? "0" : i == 5 ? "2" : "3";
            }
            yield return Frames(1);
            // In the trial only the first 11 questions can be picked, so question 5 is taken and
            // rises to 3 while question 11 stays at 0.
            Assert.Equal(new[] { "3", "0" }, new[] { used[5].InnerText, used[11].InnerText });
            yield return Answer(0, true);
            Guide.IsTrialMode = false;
            yield return NextQuestion();
            yield return Frames(1);
            // In the full version every question can be picked, so the unused question 11 is taken
            // and counts its first use.
            Assert.Equal("1", used[11].InnerText);
        }
    }
}
