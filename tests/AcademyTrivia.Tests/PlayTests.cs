using System.Collections;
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
        const Buttons Triggers = Buttons.LeftTrigger | Buttons.RightTrigger;

        static bool In(GameState state) => ScreenManager.gameState == state;

        /// <summary>Menu, player selection (the first pads ready with A, Start), a Normal game, to the wheel.</summary>
        static IEnumerable ToWheel(int players)
        {
            yield return ToMenu();
            yield return Press(0, Buttons.A);
            yield return Until(() => PlayerSelection.reassigned, "player selection");
            for (int pad = 0; pad < players; pad++)
            {
                yield return Press(pad, Buttons.A);
            }
            yield return Press(0, Buttons.Start);
            yield return Until(() => GameSelection.reassigned, "game selection");
            yield return Press(0, Buttons.A);
            yield return Press(0, Buttons.A); // the trial card
            yield return Until(() => In(GameState.Play) && !TransitionScreen.continueSreenWipe, "the wheel");
        }

        /// <summary>The pad's player charges the wheel briefly and lets it spin until play leaves the wheel.</summary>
        static IEnumerable Spin(int pad)
        {
            yield return Press(pad, Triggers);
            yield return Until(() => !In(GameState.Play), "the wheel to stop", 5000);
        }

        [Fact]
        public void The_current_player_charges_the_wheel_and_its_category_and_bonus_lead_on()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => Wheel());
        }

        static IEnumerable Wheel()
        {
            yield return ToWheel(2);
            yield return Press(1, Triggers);
            Assert.Equal(0f, GameScreen.wheelRotate);
            VirtualControllers.SetButtons(0, Triggers);
            yield return Frames(3);
            Assert.True(GameScreen.chargingWheel && GameScreen.wheelRotate >= 0.75f, "charging");
            VirtualControllers.SetButtons(0, 0);
            yield return Frames(3);
            Assert.True(GameScreen.spinning);
            yield return Until(() => !In(GameState.Play), "the wheel to stop", 5000);
            Assert.Contains(GameScreen.currentCat, new[] { "history", "sports", "academy", "entertainment", "art", "books", "science", "geography" });
            Assert.Equal(GameScreen.currentBonus == "none" ? GameState.Transition : GameState.Bonus, ScreenManager.gameState);
        }

        [Fact]
        public void The_bonus_card_shows_the_bonus_won_and_A_goes_on_to_the_countdown()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => Bonus());
        }

        static IEnumerable Bonus()
        {
            yield return ToWheel(2);
            yield return Press(0, Triggers);
            yield return Until(() => !GameScreen.spinning && GameScreen.innerWheelRotate == 0, "the wheel to stop", 5000);
            GameScreen.innerWheelRotation = -2.5f * 0.39269987f; // the inner wheel rests on Double
            yield return Until(() => !In(GameState.Play), "the bonus card");
            Assert.Equal(GameState.Bonus, ScreenManager.gameState);
            Assert.Equal("Double", GameScreen.currentBonus);
            yield return Frames(70); // the wipe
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
            GameDriver.Play(game => Pause());
        }

        static IEnumerable Pause()
        {
            yield return ToWheel(2);
            yield return Press(1, Buttons.Start);
            Assert.Equal(GameState.Pause, ScreenManager.gameState);
            yield return Press(1, Buttons.A);
            Assert.Equal(GameState.Play, ScreenManager.gameState);
            yield return Spin(0);
            GameState paused = ScreenManager.gameState;
            yield return Frames(70); // the wipe
            yield return Press(0, Buttons.Start);
            Assert.Equal(GameState.Pause, ScreenManager.gameState);
            yield return Press(0, Buttons.A);
            Assert.Equal(paused, ScreenManager.gameState);
            yield return Press(0, Buttons.Start);
            yield return Press(0, Buttons.DPadDown);
            yield return Press(0, Buttons.A);
            Assert.Equal(GameState.Menu, ScreenManager.gameState);
        }

        [Fact]
        public void A_player_whose_controller_disconnects_holds_play_until_it_returns_or_B_quits()
        {
            if (Isolated.Elsewhere(this)) return;
            GameDriver.Play(game => SignOut());
        }

        static IEnumerable SignOut()
        {
            yield return ToWheel(2);
            VirtualControllers.Disconnect(1);
            yield return Until(() => GameScreen.loggedOut, "the logout card");
            yield return Press(0, Triggers);
            Assert.Equal(0f, GameScreen.wheelRotate);
            VirtualControllers.Reconnect(1);
            yield return Until(() => !GameScreen.loggedOut, "the player to return");
            yield return Press(0, Triggers);
            Assert.True(GameScreen.spinning);
            VirtualControllers.Disconnect(1);
            yield return Until(() => GameScreen.loggedOut, "the logout card");
            yield return Press(0, Buttons.B);
            Assert.Equal(GameState.Menu, ScreenManager.gameState);
        }
    }
}
