/*
 * Acts as a game component that owns one instance of every screen and routes each frame to the one
 * matching the static gameState. Update first refreshes a gamepad slot for each non-null entry of
 * Game1.gamer, then the keyboard. It then calls the active screen's Update and exits the game if
 * isExiting was set. Draw wraps the same dispatch in a single SpriteBatch Begin/End pair on
 * Game1.spriteBatch. Screens switch the active screen by writing gameState, as BuyScreen does.
 * Fonts are loaded into static fields in LoadContent before any screen text is positioned.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// Screens are created once in the constructor and reused for the whole run; a screen's fields
    /// carry over between visits unless that screen resets them, as BuyScreen does through its
    /// static assign flag.
    /// </summary>
    class ScreenManager : DrawableGameComponent
    {
        /// <summary>
        /// Shared switch read by both Update and Draw; a screen that changes it during Update is
        /// drawn as the new screen at the next Draw, and a value with no case in the switches
        /// updates and draws nothing.
        /// </summary>
        public static GameState gameState = GameState.Intro;
        /// <summary>
        /// Created in the constructor and updated once per frame, after the gamepad slots and
        /// before the screen dispatch.
        /// </summary>
        public static Keyboard keyboard;

        //fonts available throughout the game:
        public static SpriteFont spriteFont;
        /// <summary>
        /// Like every font field here, this stays null until LoadContent assigns it, so any text
        /// measuring or drawing has to wait until content has loaded.
        /// </summary>
        public static SpriteFont spriteFontIntro;
        public static SpriteFont spriteFontSmaller;
        public static SpriteFont spriteFontSmallest;
        public static SpriteFont spriteFontBigger;
        public static SpriteFont spriteFontHuge;
        public static SpriteFont spriteFontStats;
        public static SpriteFont spriteFont37;
        public static SpriteFont spriteFont28;

        /// <summary>
        /// Four slots matched by index to Game1.gamer. Slot i is updated with gamer i's
        /// PlayerIndex, so if gamer[0] sits on PlayerIndex.Three, gamepad[0] is updated with Three.
        /// </summary>
        public static GP[] gamepad = new GP[4];

        #region Screen Initialization
        //Screen variables to be used in other methods
        IntroScreen screen_Intro;
        MenuScreen screen_Menu;
        GameSelection screen_GameSelection;
        GameScreen screen_Game;
        PauseScreen screen_Pause;
        AnswerScreen screen_Answer;
        TransitionScreen screen_Transition;
        BonusScreen screen_Bonus;
        SuddenDeath screen_SuddenDeath;
        FinalScreen screen_FinalScreen;
        Options screen_Options;
        Profiles screen_Profiles;
        Stats screen_Stats;
        TieBreaker screen_TieBreaker;
        PlayerSelection screen_PlayerSelection;
        BuyScreen screen_Buy;

        /// <summary>
        /// Static flag any code can set; Update checks it only after the active screen's Update, so
        /// a screen that sets it reaches Game.Exit in the same frame.
        /// </summary>
        public static bool isExiting = false;
        #endregion

        #region Initialization/Content
        /// <summary>
        /// Filling all four gamepad slots here lets Update call them without checking the gamepad
        /// array for null; only the Game1.gamer entries are checked.
        /// </summary>
        public ScreenManager(Game game) : base(game)
        {
            #region ScreenInitialization

            screen_Intro = new IntroScreen();
            screen_Game = new GameScreen();
            screen_Menu = new MenuScreen();
            screen_Pause = new PauseScreen();
            screen_Answer = new AnswerScreen();
            screen_Transition = new TransitionScreen();
            screen_Bonus = new BonusScreen();
            screen_GameSelection = new GameSelection();
            screen_SuddenDeath = new SuddenDeath();
            screen_FinalScreen = new FinalScreen();
            screen_Options = new Options();
            screen_Profiles = new Profiles();
            screen_Stats = new Stats();
            screen_TieBreaker = new TieBreaker();
            screen_PlayerSelection = new PlayerSelection();
            screen_Buy = new BuyScreen();

            keyboard = new Keyboard();
            gamepad[0] = new GP();
            gamepad[1] = new GP();
            gamepad[2] = new GP();
            gamepad[3] = new GP();

            #endregion
        }

        #region ContentLoad
        /// <summary>
        /// Loads content and initializes screen text since fonts will NOT be initialized
        /// before content is loaded.
        /// </summary>
        protected override void LoadContent()
        {
            //Demand contect to be loaded instantaneously
            spriteFont = Game1.content.Load<SpriteFont>("basic");
            // Each asset name must match an entry in the content project; ContentManager.Load
            // throws if one is missing, which stops LoadContent before the positioning calls
            // below.
            spriteFontIntro = Game1.content.Load<SpriteFont>("intro");
            spriteFontSmaller = Game1.content.Load<SpriteFont>("smaller");
            spriteFontSmallest = Game1.content.Load<SpriteFont>("smallest");
            spriteFontBigger = Game1.content.Load<SpriteFont>("bigger");
            spriteFontHuge = Game1.content.Load<SpriteFont>("huge");
            spriteFontStats = Game1.content.Load<SpriteFont>("stats");
            spriteFont37 = Game1.content.Load<SpriteFont>("37");
            spriteFont28 = Game1.content.Load<SpriteFont>("28");
            // These positioning calls must stay after the font loads; moving them earlier would
            // run them while the font fields are still null.
            screen_Menu.UpdateTextPositioning();
            screen_Pause.UpdatePauseTextPositioning();
            screen_Options.UpdateTextPositioning();
            screen_Profiles.UpdateTextPositioning();//updates both profile text vars
        }
        #endregion
        #endregion
        #region Input/Draw

        /// <summary>
        /// Listens for input from the user and updates draw method, regardless of gamestate.
        /// This will prevent the game from halting due to a halt in input gathering.
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Update(GameTime gameTime)
        {

            //Very imperative that these work FIRST
            if (Game1.gamer[0] != null)
            {
                // A null Game1.gamer entry skips its slot's update for this frame; the slots are
                // refreshed before the dispatch so the active screen runs after them.
                gamepad[0].Update(Game1.gamer[0].PlayerIndex);
            }
            if (Game1.gamer[1] != null)
            {
                gamepad[1].Update(Game1.gamer[1].PlayerIndex);
            }
            if (Game1.gamer[2] != null)
            {
                gamepad[2].Update(Game1.gamer[2].PlayerIndex);
            }
            if (Game1.gamer[3] != null)
            {
                gamepad[3].Update(Game1.gamer[3].PlayerIndex);
            }

            //PC Specific:
            keyboard.Update();

            // Only the screen matching gameState updates this frame; every other screen keeps its
            // fields untouched until it is selected again.
            switch (gameState)
            {
                case GameState.Intro:
                    screen_Intro.Update(gameTime);
                    break;
                case GameState.Menu:
                    screen_Menu.Update(gameTime); //basic menu
                    break;
                case GameState.Buy:
                    screen_Buy.Update(gameTime);
                    break;
                case GameState.PlayerSelection:
                    screen_PlayerSelection.Update(gameTime);
                    break;
                case GameState.GameSelection:
                    screen_GameSelection.Update(gameTime);
                    break;
                case GameState.Play:
                    screen_Game.Update(gameTime);
                    break;
                case GameState.Pause:
                    screen_Pause.Update(gameTime);
                    break;
                case GameState.Answer:
                    screen_Answer.Update(gameTime);
                    break;
                case GameState.Transition:
                    screen_Transition.Update(gameTime);
                    break;
                case GameState.Bonus:
                    screen_Bonus.Update(gameTime);
                    break;
                case GameState.SuddenDeath:
                    screen_SuddenDeath.Update(gameTime);
                    break;
                case GameState.Final:
                    screen_FinalScreen.Update(gameTime);
                    break;
                case GameState.Options:
                    screen_Options.Update(gameTime);
                    break;
                case GameState.Profiles:
                    screen_Profiles.Update(gameTime);
                    break;
                case GameState.Stats:
                    screen_Stats.Update(gameTime);
                    break;
                case GameState.TieBreaker:
                    screen_TieBreaker.Update(gameTime);
                    break;
            }

            //The game will only exit in this method
            if (isExiting == true)
            {
                this.Game.Exit();
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// Draws screens according to the state of the game. Is constantly being updated by the Update method.
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Draw(GameTime gameTime)
        {

            // One Begin/End pair covers the whole frame, so a screen's Draw must only queue
            // sprites and must not call Begin or End on this batch itself.
            Game1.spriteBatch.Begin();
            // Mirrors the Update switch case for case; a state added to Update but not here would
            // run its logic while showing nothing.
            switch (gameState)
            {
                case GameState.Intro:
                    screen_Intro.Draw(Game1.spriteBatch);
                    break;
                case GameState.Menu:
                    screen_Menu.Draw(Game1.spriteBatch);
                    break;
                case GameState.Buy:
                    screen_Buy.Draw(Game1.spriteBatch);
                    break;
                case GameState.PlayerSelection:
                    screen_PlayerSelection.Draw(Game1.spriteBatch);
                    break;
                case GameState.GameSelection:
                    screen_GameSelection.Draw(Game1.spriteBatch);
                    break;
                case GameState.Play:
                    screen_Game.Draw(Game1.spriteBatch);
                    break;
                case GameState.Pause:
                    screen_Pause.Draw(Game1.spriteBatch);
                    break;
                case GameState.Answer:
                    screen_Answer.Draw(Game1.spriteBatch);
                    break;
                case GameState.Transition:
                    screen_Transition.Draw(Game1.spriteBatch);
                    break;
                case GameState.Bonus:
                    screen_Bonus.Draw(Game1.spriteBatch);
                    break;
                case GameState.SuddenDeath:
                    screen_SuddenDeath.Draw(Game1.spriteBatch);
                    break;
                case GameState.Final:
                    screen_FinalScreen.Draw(Game1.spriteBatch);
                    break;
                case GameState.Options:
                    screen_Options.Draw(Game1.spriteBatch);
                    break;
                case GameState.Profiles:
                    screen_Profiles.Draw(Game1.spriteBatch);
                    break;
                case GameState.Stats:
                    screen_Stats.Draw(Game1.spriteBatch);
                    break;
                case GameState.TieBreaker:
                    screen_TieBreaker.Draw(Game1.spriteBatch);
                    break;

            }
            // End submits every sprite the active screen queued, drawn in the order queued under
            // the default sort mode, so later Draw calls appear on top.
            Game1.spriteBatch.End();

            base.Draw(gameTime);
        }
    }

        #endregion
}
