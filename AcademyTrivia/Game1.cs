/*
 * Sets up an XNA trivia game and keeps its assets and game-wide values in public static fields, so
 * any code can reach them without a Game1 instance. The constructor creates the graphics device
 * manager, the screen manager component and the settings and data objects. Initialize adds gamer
 * services, and the base call then runs LoadContent. LoadContent loads models, textures and
 * per-category question lists, works out screen positions from the viewport, and builds the audio
 * engine, banks and cues. Each frame, Update starts or disposes two music cues according to
 * ScreenManager.gameState and pumps the audio engine before the components update, and Draw clears
 * the screen before the components draw. Every asset field stays null, and every position stays
 * zero, until LoadContent has run.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using XMLContentShared;
using System.Xml;

using Academy_Trivia.GameScreens;

namespace Academy_Trivia
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Owns the graphics device. It is created in the constructor so the device exists by the
        /// time LoadContent runs, and LoadContent reads its viewport for every proportional screen
        /// position.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// The screen component. It is added to Components in the constructor, so the base Game
        /// loop initializes it and runs it from base.Update and base.Draw.
        /// </summary>
        ScreenManager screenManager;

        /// <summary>
        /// Three separate SpriteBatch objects, all created in LoadContent from the same device and
        /// null before then. Each keeps its own Begin/End state.
        /// </summary>
        public static SpriteBatch spriteBatch;
        public static SpriteBatch spriteBatchWheel;
        public static SpriteBatch spriteBatchIntro;
        /// <summary>
        /// A second ContentManager rooted at "Content", created in the constructor. LoadContent in
        /// this class loads everything through the Game's own Content property, not through this
        /// field.
        /// </summary>
        public static ContentManager content;
  
        /// <summary>
        /// Model fields are assigned in LoadContent and are null until it has run.
        /// </summary>
        public static Model wheel;
        public static Model innerWheel;
        public static Model innerWheelSingle;
        public static Model largeArrow;
        public static Model smallArrow;
        public static Model coffeeTable;
        public static Model dropShadow;
        public static Model pencil;
        public static Model chair;
        public static Model floor;
        //xml question data
        public static List<QuestionData> scienceQuestions = new List<QuestionData>();
        /// <summary>
        /// Each category list starts empty from its field initializer and is replaced wholesale in
        /// LoadContent by the list built from the matching XML asset. Any reference to a list taken
        /// before LoadContent still points at the old empty list.
        /// </summary>
        public static List<QuestionData> historyQuestions = new List<QuestionData>();
        public static List<QuestionData> artQuestions = new List<QuestionData>();
        public static List<QuestionData> entertainmentQuestions = new List<QuestionData>();
        public static List<QuestionData> geographyQuestions = new List<QuestionData>();
        public static List<QuestionData> booksQuestions = new List<QuestionData>();
        public static List<QuestionData> academyQuestions = new List<QuestionData>();
        public static List<QuestionData> sportsQuestions = new List<QuestionData>();
        //xml question count data (number of questions in xml file)
        public static XmlDocument scienceCount = new XmlDocument();
        /// <summary>
        /// These documents are created empty at type initialization, and nothing in this class
        /// loads or fills them.
        /// </summary>
        public static XmlDocument historyCount = new XmlDocument();
        public static XmlDocument artCount = new XmlDocument();
        public static XmlDocument entertainmentCount = new XmlDocument();
        public static XmlDocument geographyCount = new XmlDocument();
        public static XmlDocument booksCount = new XmlDocument();
        public static XmlDocument academyCount = new XmlDocument();
        public static XmlDocument sportsCount = new XmlDocument();
        //textures
        public static Texture2D history;
        /// <summary>
        /// All textures are null until LoadContent assigns them, so drawing one any earlier hands
        /// the sprite batch a null texture.
        /// </summary>
        public static Texture2D sports;
        public static Texture2D academy;
        public static Texture2D entertainment;
        public static Texture2D art;
        public static Texture2D books;
        public static Texture2D science;
        public static Texture2D geography;
        public static Texture2D special;
        public static Texture2D lightBlueHorBar;
        public static Texture2D darkBlueHorBar;
        public static Texture2D introBackground;
        public static Texture2D introBillboardDefault;
        public static Texture2D introBillboardFullLit;
        public static Texture2D introBillboardHalfLit;
        public static Texture2D introBillboardNoneLit;
        public static Texture2D gameBackground;
        public static Texture2D gameBackgroundRounds;
        public static Texture2D gameBackgroundBonus;
        public static Texture2D gameBackgroundBonusBlank;
        public static Texture2D gameBackgroundPenalty;
        public static Texture2D gameBackgroundBlank;
        public static Texture2D gameBackgroundStats;
        public static Texture2D bg1;
        public static Texture2D bg2;
        public static Texture2D bg3;
        public static Texture2D bg4;
        public static Texture2D bonusThief;
        public static Texture2D bonusTime;
        public static Texture2D bonus5050;
        public static Texture2D bonusDouble;
        public static Texture2D penaltyRisky;
        public static Texture2D penaltyHalf;
        public static Texture2D suddenDeath;
        public static Texture2D particletexture;
        /// <summary>
        /// Set once in LoadContent to viewport width divided by height; at 1280x720 that is about
        /// 1.778. It stays 0 before LoadContent.
        /// </summary>
        public static float aspectRatio;
        public static Texture2D countdownCircle;
        public static Texture2D answerButton;
        public static Texture2D answerArrows;
        public static Texture2D answerGreyed;
        public static Texture2D answerCorrect;
        public static Texture2D wheelInfo;
        public static Texture2D catCardShadow;
        public static Texture2D wheelInfoShadow;
        public static Texture2D transInfo;
        public static Texture2D transInfoShadow;
        public static Texture2D questionCard;
        public static Texture2D stopwatch;
        public static Texture2D stopwatchHand;
        public static Texture2D answerCard;
        public static Texture2D xMark;
        public static Texture2D checkMark;
        public static Texture2D correct;
        public static Texture2D answerInfo;
        public static Texture2D answerInfoShadow;
        public static Texture2D deviceError;
        public static Texture2D deviceError2;
        public static Texture2D autosave;
        public static Texture2D tutOn;
        public static Texture2D tutOff;
        public static Texture2D profileInfo;
        public static Texture2D profileSelect;
        public static Texture2D arrowUp;
        public static Texture2D arrowDown;
        public static Texture2D confirmReset;
        public static Texture2D confirmDelete;
        public static Texture2D disconnected1;
        public static Texture2D disconnected2;
        public static Texture2D disconnected3;
        public static Texture2D disconnected4;
        public static Texture2D logout1;
        public static Texture2D logout2;
        public static Texture2D logout3;
        public static Texture2D logout4;
        public static Texture2D marketInvalid;
        public static Texture2D trial;
        public static Texture2D playerCard;
        public static Texture2D playerCardLit;
        public static Texture2D playerCardShadow;
        public static Texture2D playerCardEmpty;
        public static Texture2D playerCardInvalid;
        public static Texture2D arrow;
        public static Texture2D green1;
        public static Texture2D green2;
        public static Texture2D green3;
        public static Texture2D green4;
        public static Texture2D yellow1;
        public static Texture2D yellow2;
        public static Texture2D yellow3;
        public static Texture2D yellow4;
        public static Texture2D red1;
        public static Texture2D red2;
        public static Texture2D red3;
        public static Texture2D red4;
        public static Texture2D selectLength;
        public static Texture2D normalInfo;
        public static Texture2D normalLit;
        public static Texture2D normalUnlit;
        public static Texture2D longInfo;
        public static Texture2D longLit;
        public static Texture2D longUnlit;
        public static Texture2D marathonInfo;
        public static Texture2D marathonLit;
        public static Texture2D marathonUnlit;
        public static Texture2D finalStart;
        public static Texture2D final1;
        public static Texture2D final2;
        public static Texture2D final3;
        public static Texture2D final4;
        public static Texture2D finalCard;
        public static Texture2D finalLine;
        public static Texture2D finalContinue;

        //Vectors
        public static Vector2 answerButtonPos1;
        /// <summary>
        /// Each position defaults to (0,0) until LoadContent computes it. Some are fixed pixel
        /// values and others are fractions of the viewport.
        /// </summary>
        public static Vector2 answerButtonPos2;
        public static Vector2 answerButtonPos3;
        public static Vector2 answerButtonPos4;
        public static Vector2 answerQuestionPos;
        public static Vector2 answerArrowsPos;
        public static Vector2 pointsPos;
        public static Vector2 billboardPos;
        public static Vector2 continuePos;
        public static Vector2 copyrightPos;
        public static Vector2 categoryPos;
        public static Vector2 categoryPosTrans;
        public static Vector2 roundsPos;
        public static Vector2 circlePos;
        public static Vector2 questionPos;
        public static Vector2 wheelInfoPos;
        public static Vector2 playerCardCenter;
        public static Vector2 powerbarPos;
        public static Vector2 questionCardPos;
        public static Vector2 stopwatchPos;

        //name / score / position
        public static string[] playerName     = new string[4];
        /// <summary>
        /// These arrays have four slots, indexed 0 to 3, one per player. An index of 4 or more
        /// throws IndexOutOfRangeException, and reference-type entries start as null.
        /// </summary>
        public static int[] playerScore       = new int[4];
        public static string[] playerPosition = new string[4];

        //profiles
        public static GamerProfile[] gamerProfile = new GamerProfile[4];
        /// <summary>
        /// Per-player profile, gamer and pad-state slots, also four each. Profile and gamer entries
        /// are null and pad states are default structs until something assigns them.
        /// </summary>
        public static GamerProfile[] playerProfile = new GamerProfile[4];
        public static SignedInGamer[] gamer = new SignedInGamer[4];
        public static GamePadState[] gamepads = new GamePadState[4];
        public static int[] playerGamerIndex = new int[4];
        /// <summary>
        /// Set in LoadContent to 43% of the viewport width and 8% of its height. At 1280x720 that
        /// gives 550.4 and 57.6.
        /// </summary>
        public static float powerBarPosX;
        public static float powerBarPosY;

        //Screen dimensions
        public static int screenWidth;
        /// <summary>
        /// Both are copied from the viewport once in LoadContent. A later change to the back buffer
        /// size does not update them.
        /// </summary>
        public static int screenHeight;

        public static int controllingPlayer;

        //active bonus types for current game (normal only)
        public static int[] activeBonus = new int[4];

        //current round (transition screens)
        public static int currentRound;

        //round and question count
        public static int numberOfRounds;
        public static int numberOfQuestions;
        public static int players;

        //xml files
        public static XmlDocument settings = new XmlDocument();
        /// <summary>
        /// Created empty at type initialization. Nothing in this class loads or saves these
        /// documents.
        /// </summary>
        public static XmlDocument profiles = new XmlDocument();
        public static XmlDocument gamer0Data = new XmlDocument();
        public static XmlDocument gamer1Data = new XmlDocument();
        public static XmlDocument gamer2Data = new XmlDocument();
        public static XmlDocument gamer3Data = new XmlDocument();

        //main game path
        public static string path;

        //audio object
        public static AudioEngine audioEngine;
        /// <summary>
        /// Created in LoadContent. The wave bank and both sound banks are constructed against
        /// audioEngine, so the engine has to exist first.
        /// </summary>
        public static WaveBank waveBank;
        public static SoundBank soundBank;
        public static SoundBank musicBank;
        /// <summary>
        /// The music cues are replaced rather than reused. Update disposes the current cue when its
        /// states are left, and fetches a new one from musicBank when it finds the old one
        /// disposed.
        /// </summary>
        public static Cue bgMusic1;
        public static Cue bgMusic2;
        //sound effects/music
        public static Cue clockSlow;
        /// <summary>
        /// The effect cues are fetched once in LoadContent. Nothing in this class replaces, plays
        /// or disposes them.
        /// </summary>
        public static Cue clockFast;
        public static Cue buzzIn;
        public static Cue correctBing;
        public static Cue incorrectBing;
        public static Cue wheelTick;
        public static Cue swoosh;

        //settings and data
        public static GameSettings gameSettings;
        /// <summary>
        /// Both objects are created in the constructor, so they already exist when Initialize and
        /// LoadContent run.
        /// </summary>
        public static GameData gameData;

        //boolean for tutorial mode
        public static bool tutorial;

        //player selection
        public static Texture2D invalidController;
        /// <summary>
        /// These player selection textures are loaded near the end of LoadContent.
        /// </summary>
        public static Texture2D cancel;
        public static Texture2D waiting;
        public static Texture2D ready;
        public static Texture2D playerSelection;
        public static Texture2D playerSelectionNone;
        public static Texture2D singlePlayer;
        public static Texture2D DD;

        //trial
        public static Texture2D longTrialUnlit;
        /// <summary>
        /// These textures are loaded in LoadContent alongside the other trial assets.
        /// </summary>
        public static Texture2D longTrialLit;
        public static Texture2D marathonTrialUnlit;
        public static Texture2D marathonTrialLit;
        public static Texture2D buyText;
        public static Texture2D suddenDeathSingle;

        /// <summary>
        /// Builds the device manager and components before the game loop starts. The
        /// GraphicsDeviceManager has to be constructed here so that the framework can create the
        /// device when the game runs; until then GraphicsDevice is not available.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // A separate content manager whose asset names are resolved under the "Content"
            // folder. It is exposed through the static content field.
            content = new ContentManager(Services, "Content");
            screenManager = new ScreenManager(this);
            // Adding the screen manager to Components is what lets the base Game loop initialize
            // and run it. Without this step, no screen logic would be called by base.Update.
            Components.Add(screenManager);
            //largescreen
            graphics.PreferredBackBufferWidth = 1280;
            // The back buffer size is only a preference, set before the device exists. The
            // viewport that LoadContent reads reflects the size the device actually got, so
            // proportional positions follow that size while fixed pixel positions do not.
            graphics.PreferredBackBufferHeight = 720;
            // Settings and data objects are created here, before any component is initialized.
            gameSettings = new GameSettings();
            gameData = new GameData();
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Added before base.Initialize so the component is already in the collection when the
            // base call initializes every component. The base call also triggers LoadContent.
            Components.Add(new GamerServicesComponent(this));

            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // SpriteBatch needs a live GraphicsDevice, which does not exist yet in the
            // constructor, so the batches are built here.
            spriteBatchIntro = new SpriteBatch(GraphicsDevice);
            spriteBatchWheel = new SpriteBatch(GraphicsDevice);
            spriteBatch = new SpriteBatch(GraphicsDevice);
            

            // Assets load through Game.Content, and asset names include the Content folder.
            // Content.Load throws ContentLoadException for an asset that was not built, which
            // stops LoadContent at that point and leaves every later field null or zero.
            wheel = Content.Load<Model>(@"Content\Models\wheel");
            innerWheel = Content.Load<Model>(@"Content\Models\inner-wheel");
            innerWheelSingle = Content.Load<Model>(@"Content\Models\inner-wheel-single");
            largeArrow = Content.Load<Model>(@"Content\Models\large-arrow");
            smallArrow = Content.Load<Model>(@"Content\Models\small-arrow");
            coffeeTable = Content.Load<Model>(@"Content\Models\table");
            dropShadow = Content.Load<Model>(@"Content\Models\dropshadow");
            pencil = Content.Load<Model>(@"Content\Models\pencil");
            chair = Content.Load<Model>(@"Content\Models\chair");
            floor = Content.Load<Model>(@"Content\Models\floor");
            stopwatch = Content.Load<Texture2D>(@"Content\Textures\stopwatch");
            stopwatchHand = Content.Load<Texture2D>(@"Content\Textures\stopwatch-hand");
            lightBlueHorBar = Content.Load<Texture2D>(@"Content\Textures\light-blue-hor-bar");
            darkBlueHorBar = Content.Load<Texture2D>(@"Content\Textures\dark-blue-hor-bar");
            academy = Content.Load<Texture2D>(@"Content\Textures\academy");
            sports = Content.Load<Texture2D>(@"Content\Textures\sports");
            history = Content.Load<Texture2D>(@"Content\Textures\history");
            entertainment = Content.Load<Texture2D>(@"Content\Textures\entertainment");
            art = Content.Load<Texture2D>(@"Content\Textures\art");
            books = Content.Load<Texture2D>(@"Content\Textures\books");
            science = Content.Load<Texture2D>(@"Content\Textures\science");
            geography = Content.Load<Texture2D>(@"Content\Textures\geography");
            introBackground = Content.Load<Texture2D>(@"Content\Textures\blue-curtain");
            introBillboardDefault = Content.Load<Texture2D>(@"Content\Textures\billboard-default");
            introBillboardFullLit = Content.Load<Texture2D>(@"Content\Textures\billboard-full-lit");
            introBillboardHalfLit = Content.Load<Texture2D>(@"Content\Textures\billboard-half-lit");
            introBillboardNoneLit = Content.Load<Texture2D>(@"Content\Textures\billboard-none-lit");
            gameBackground = Content.Load<Texture2D>(@"Content\Textures\trans-bg");
            bg1 = Content.Load<Texture2D>(@"Content\Textures\bg-1");
            bg2 = Content.Load<Texture2D>(@"Content\Textures\bg-2");
            bg3 = Content.Load<Texture2D>(@"Content\Textures\bg-3");
            bg4 = Content.Load<Texture2D>(@"Content\Textures\bg-4");
            //graphics stuff
            gameBackgroundRounds = Content.Load<Texture2D>(@"Content\Textures\rounds");
            // Background and status-screen textures follow, each loaded once for the life of the
            // game.
            gameBackgroundBonus = Content.Load<Texture2D>(@"Content\Textures\background-bonus");
            gameBackgroundBonusBlank = Content.Load<Texture2D>(@"Content\Textures\background-bonus-blank");
            gameBackgroundPenalty = Content.Load<Texture2D>(@"Content\Textures\background-penalty");
            gameBackgroundBlank = Content.Load<Texture2D>(@"Content\Textures\background-blank");
            gameBackgroundStats = Content.Load<Texture2D>(@"Content\Textures\bg-stats");
            disconnected1 = Content.Load<Texture2D>(@"Content\Textures\disconnected-1");
            disconnected2 = Content.Load<Texture2D>(@"Content\Textures\disconnected-2");
            disconnected3 = Content.Load<Texture2D>(@"Content\Textures\disconnected-3");
            disconnected4 = Content.Load<Texture2D>(@"Content\Textures\disconnected-4");
            logout1 = Content.Load<Texture2D>(@"Content\Textures\logout-1");
            logout2 = Content.Load<Texture2D>(@"Content\Textures\logout-2");
            logout3 = Content.Load<Texture2D>(@"Content\Textures\logout-3");
            logout4 = Content.Load<Texture2D>(@"Content\Textures\logout-4");
            marketInvalid = Content.Load<Texture2D>(@"Content\Textures\market-invalid");
            trial = Content.Load<Texture2D>(@"Content\Textures\trial");
            //special bonus textures
            bonusThief = Content.Load<Texture2D>(@"Content\Textures\thief");
            bonusTime = Content.Load<Texture2D>(@"Content\Textures\time");
            bonus5050 = Content.Load<Texture2D>(@"Content\Textures\50-50");
            bonusDouble = Content.Load<Texture2D>(@"Content\Textures\double");
            //special penalty textures
            penaltyHalf = Content.Load<Texture2D>(@"Content\Textures\half");
            penaltyRisky = Content.Load<Texture2D>(@"Content\Textures\risky");
            suddenDeath = Content.Load<Texture2D>(@"Content\Textures\sudden-death");
            suddenDeathSingle = Content.Load<Texture2D>(@"Content\Textures\sudden-death-single");
            countdownCircle = Content.Load<Texture2D>(@"Content\Textures\countdown-circle");
            particletexture = Content.Load<Texture2D>(@"Content\Textures\small-star");
            playerCard = Content.Load<Texture2D>(@"Content\Textures\player-card");
            playerCardLit = Content.Load<Texture2D>(@"Content\Textures\player-card-lit");
            playerCardEmpty = Content.Load<Texture2D>(@"Content\Textures\player-card-empty");
            playerCardShadow = Content.Load<Texture2D>(@"Content\Textures\drop-shadow-player-card");
            playerCardInvalid = Content.Load<Texture2D>(@"Content\Textures\player-card-invalid");
            arrow = Content.Load<Texture2D>(@"Content\Textures\arrow");
            wheelInfo = Content.Load<Texture2D>(@"Content\Textures\wheel-info");
            catCardShadow = Content.Load<Texture2D>(@"Content\Textures\category-card-shadow");
            wheelInfoShadow = Content.Load<Texture2D>(@"Content\Textures\wheel-info-shadow");
            transInfo = Content.Load<Texture2D>(@"Content\Textures\trans-info");
            transInfoShadow = Content.Load<Texture2D>(@"Content\Textures\trans-info-shadow");
            answerInfo = Content.Load<Texture2D>(@"Content\Textures\answer-info");
            answerInfoShadow = Content.Load<Texture2D>(@"Content\Textures\answer-info-shadow");
            questionCard = Content.Load<Texture2D>(@"Content\Textures\question-card");
            answerCard = Content.Load<Texture2D>(@"Content\Textures\answer-card");
            xMark = Content.Load<Texture2D>(@"Content\Textures\x");
            checkMark = Content.Load<Texture2D>(@"Content\Textures\check");
            correct = Content.Load<Texture2D>(@"Content\Textures\correct");
            deviceError = Content.Load<Texture2D>(@"Content\Textures\device-error");
            deviceError2 = Content.Load<Texture2D>(@"Content\Textures\device-error2");
            autosave = Content.Load<Texture2D>(@"Content\Textures\autosave");
            tutOn = Content.Load<Texture2D>(@"Content\Textures\tut-on");
            tutOff = Content.Load<Texture2D>(@"Content\Textures\tut-off");
            profileInfo = Content.Load<Texture2D>(@"Content\Textures\profile-info");
            profileSelect = Content.Load<Texture2D>(@"Content\Textures\profile-select");
            arrowUp = Content.Load<Texture2D>(@"Content\Textures\arrow-up");
            arrowDown = Content.Load<Texture2D>(@"Content\Textures\arrow-down");
            confirmReset = Content.Load<Texture2D>(@"Content\Textures\confirm-reset");
            confirmDelete = Content.Load<Texture2D>(@"Content\Textures\confirm-delete");
            //answer buttons (text wipe)
            green1 = Content.Load<Texture2D>(@"Content\Textures\green1");
            // Three colour sets of four textures each, numbered 1 to 4 within each colour.
            green2 = Content.Load<Texture2D>(@"Content\Textures\green2");
            green3 = Content.Load<Texture2D>(@"Content\Textures\green3");
            green4 = Content.Load<Texture2D>(@"Content\Textures\green4");
            yellow1 = Content.Load<Texture2D>(@"Content\Textures\yellow1");
            yellow2 = Content.Load<Texture2D>(@"Content\Textures\yellow2");
            yellow3 = Content.Load<Texture2D>(@"Content\Textures\yellow3");
            yellow4 = Content.Load<Texture2D>(@"Content\Textures\yellow4");
            red1 = Content.Load<Texture2D>(@"Content\Textures\red1");
            red2 = Content.Load<Texture2D>(@"Content\Textures\red2");
            red3 = Content.Load<Texture2D>(@"Content\Textures\red3");
            red4 = Content.Load<Texture2D>(@"Content\Textures\red4");
            selectLength = Content.Load<Texture2D>(@"Content\Textures\select-length");
            normalInfo = Content.Load<Texture2D>(@"Content\Textures\normal-info");
            normalLit = Content.Load<Texture2D>(@"Content\Textures\normal-lit");
            normalUnlit = Content.Load<Texture2D>(@"Content\Textures\normal-unlit");
            longInfo = Content.Load<Texture2D>(@"Content\Textures\long-info");
            longLit = Content.Load<Texture2D>(@"Content\Textures\long-lit");
            longUnlit = Content.Load<Texture2D>(@"Content\Textures\long-unlit");
            marathonInfo = Content.Load<Texture2D>(@"Content\Textures\marathon-info");
            marathonLit = Content.Load<Texture2D>(@"Content\Textures\marathon-lit");
            marathonUnlit = Content.Load<Texture2D>(@"Content\Textures\marathon-unlit");
            finalStart = Content.Load<Texture2D>(@"Content\Textures\final-start");
            final1 = Content.Load<Texture2D>(@"Content\Textures\final-1");
            final2 = Content.Load<Texture2D>(@"Content\Textures\final-2");
            final3 = Content.Load<Texture2D>(@"Content\Textures\final-3");
            final4 = Content.Load<Texture2D>(@"Content\Textures\final-4");
            finalCard = Content.Load<Texture2D>(@"Content\Textures\final-card");
            finalLine = Content.Load<Texture2D>(@"Content\Textures\final-line");
            finalContinue = Content.Load<Texture2D>(@"Content\Textures\final-continue");
            // The content pipeline turns each XML asset into a List<QuestionData> of the
            // XMLContentShared type, and the assignment replaces the empty list from the field
            // initializer. A ContentManager caches assets by name, so loading the same name again
            // returns the same list object, and any change made to it is seen by every holder.
            scienceQuestions = Content.Load<List<QuestionData>>(@"Content\XML\science");
            artQuestions = Content.Load<List<QuestionData>>(@"Content\XML\art");
            entertainmentQuestions = Content.Load<List<QuestionData>>(@"Content\XML\entertainment");
            booksQuestions = Content.Load<List<QuestionData>>(@"Content\XML\books");
            geographyQuestions = Content.Load<List<QuestionData>>(@"Content\XML\geography");
            academyQuestions = Content.Load<List<QuestionData>>(@"Content\XML\academy");
            sportsQuestions = Content.Load<List<QuestionData>>(@"Content\XML\sports");
            historyQuestions = Content.Load<List<QuestionData>>(@"Content\XML\history");
            // Answer-screen textures are loaded here, after the question lists.
            answerButton = Content.Load<Texture2D>(@"Content\Textures\answer-button");
            answerArrows = Content.Load<Texture2D>(@"Content\Textures\answer-arrows");
            answerGreyed = Content.Load<Texture2D>(@"Content\Textures\answer-greyed");
            answerCorrect = Content.Load<Texture2D>(@"Content\Textures\answer-correct");
            //trial
            longTrialLit = Content.Load<Texture2D>(@"Content\Textures\long-trial-lit");
            // Trial-mode textures for the longer game lengths, plus the buy text.
            longTrialUnlit = Content.Load<Texture2D>(@"Content\Textures\long-trial-unlit");
            marathonTrialLit = Content.Load<Texture2D>(@"Content\Textures\marathon-trial-lit");
            marathonTrialUnlit = Content.Load<Texture2D>(@"Content\Textures\marathon-trial-unlit");
            buyText = Content.Load<Texture2D>(@"Content\Textures\buy");

            //Vectors
            categoryPos      = new Vector2(150, 80);
            // categoryPos, powerbarPos, roundsPos, wheelInfoPos and playerCardCenter are fixed
            // pixel values, so they do not scale if the viewport differs from 1280x720.
            powerbarPos      = new Vector2(150, 435);
            // Proportional positions are computed once from the viewport. At 1280x720,
            // categoryPosTrans is (1280*0.395, 720*0.05+40), which is (505.6, 76).
            categoryPosTrans = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.395f, graphics.GraphicsDevice.Viewport.Height * 0.05f + 40);
            billboardPos     = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.34f, graphics.GraphicsDevice.Viewport.Height * 0.245f);
            continuePos      = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.425f, graphics.GraphicsDevice.Viewport.Height * 0.7f);
            copyrightPos     = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.335f, graphics.GraphicsDevice.Viewport.Height * 0.92f);
            roundsPos        = new Vector2(900, 480);
            // At 1280x720 this is (640, 364): the horizontal centre, and 45% down plus 40 pixels.
            circlePos        = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.5f, graphics.GraphicsDevice.Viewport.Height * 0.45f + 40);
            powerBarPosX     = (graphics.GraphicsDevice.Viewport.Width * 0.43f);
            powerBarPosY     = (graphics.GraphicsDevice.Viewport.Height * 0.08f);
            // The width and height are stored as integers straight from the viewport, without
            // scaling.
            screenWidth      = graphics.GraphicsDevice.Viewport.Width;
            screenHeight     = graphics.GraphicsDevice.Viewport.Height;
            //answer screen
            answerButtonPos1 = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.365f, graphics.GraphicsDevice.Viewport.Height * 0.21f) + new Vector2(0, 10);
            // The four answer buttons share x = 1280*0.365 = 467.2 at 1280x720. With the extra 10
            // pixels added, their y values are 161.2, 218.8, 280 and 341.2, which spaces them
            // about 57 to 61 pixels apart.
            answerButtonPos2 = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.365f, graphics.GraphicsDevice.Viewport.Height * 0.29f) + new Vector2(0, 10);
            answerButtonPos3 = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.365f, graphics.GraphicsDevice.Viewport.Height * 0.375f) + new Vector2(0, 10);
            answerButtonPos4 = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.365f, graphics.GraphicsDevice.Viewport.Height * 0.46f) + new Vector2(0, 10);
            // This position uses division rather than percentages. At 1280x720 it is (1280/25,
            // 720/95), which is (51.2, about 7.58).
            answerQuestionPos = new Vector2(graphics.GraphicsDevice.Viewport.Width / 25f, graphics.GraphicsDevice.Viewport.Height / 95f);
            answerArrowsPos = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.407f, graphics.GraphicsDevice.Viewport.Height * 0.465f);
            // At 1280x720 this is (1280/1.545, 720/3 + 10), which is about (828.5, 250).
            pointsPos = new Vector2(graphics.GraphicsDevice.Viewport.Width / 1.545f, graphics.GraphicsDevice.Viewport.Height / 3f) + new Vector2(0, 10);
            //question wheel
            questionPos = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.285f, graphics.GraphicsDevice.Viewport.Height * 0.23f) + new Vector2(0, 10);
            // At 1280x720 the card sits at (352, 132.4) and questionPos at (364.8, 175.6), so the
            // question text lies slightly right of and below the card's corner. stopwatchPos works
            // out to (864, 370).
            questionCardPos = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.275f, graphics.GraphicsDevice.Viewport.Height * 0.17f) + new Vector2(0, 10);
            stopwatchPos = new Vector2(graphics.GraphicsDevice.Viewport.Width * 0.675f, graphics.GraphicsDevice.Viewport.Height * 0.5f) + new Vector2(0, 10);
            // A fixed pixel position that does not follow the viewport size.
            wheelInfoPos = new Vector2(120, 160);

            // Fixed at (512, 560) no matter what the viewport size is.
            playerCardCenter = new Vector2(512, 460 + 100);
            // Both operands are cast to float so the division is not done in integers. With
            // integer division, 1280/720 would give 1 instead of about 1.778.
            aspectRatio = (float)graphics.GraphicsDevice.Viewport.Width / (float)graphics.GraphicsDevice.Viewport.Height;

            //instantiate audio
            audioEngine = new AudioEngine(@"Content\Sounds\AT.xgs");
            // The banks are bound to audioEngine, which the previous line creates. Cues are looked
            // up by name in the sound banks, which play wave data held by waveBank.
            waveBank = new WaveBank(audioEngine, @"Content\Sounds\AT.xwb");
            musicBank = new SoundBank(audioEngine, @"Content\Sounds\Music.xsb");
            soundBank = new SoundBank(audioEngine, @"Content\Sounds\AT.xsb");

            //sound effects
            bgMusic1 = musicBank.GetCue("hominid_b");
            // Each GetCue call returns a new Cue and does not start playback. Update starts the
            // two music cues, and nothing in this class plays the effect cues.
            bgMusic2 = musicBank.GetCue("hominid_d");
            clockSlow = soundBank.GetCue("clocktick06");
            clockFast = soundBank.GetCue("clock_tick_antique_01_15");
            buzzIn = soundBank.GetCue("game_show_bell_03");
            correctBing = soundBank.GetCue("game_show_bell_06");
            incorrectBing = soundBank.GetCue("buzzer02");
            wheelTick = soundBank.GetCue("scoreup");
            swoosh = soundBank.GetCue("organic_whoosh_37");

            // Player selection and single-player textures are loaded last, after the audio setup.
            invalidController = Content.Load<Texture2D>(@"Content\Textures\invalid-controller");
            ready = Content.Load<Texture2D>(@"Content\Textures\ready");
            waiting = Content.Load<Texture2D>(@"Content\Textures\waiting");
            cancel = Content.Load<Texture2D>(@"Content\Textures\cancel");
            playerSelection = Content.Load<Texture2D>(@"Content\Textures\player-selection");
            playerSelectionNone = Content.Load<Texture2D>(@"Content\Textures\player-selection-none");
            singlePlayer = Content.Load<Texture2D>(@"Content\Textures\single-player");

            DD = Content.Load<Texture2D>(@"Content\Textures\DD");
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // bgMusic1 belongs to the menu-side states listed here, and Intro counts only while
            // IntroScreen.intro is true. In every other state the cue is disposed, which stops it,
            // and the IsDisposed check keeps Dispose from being called again on every later frame.
            if ((ScreenManager.gameState == GameState.Intro && IntroScreen.intro) ||
                ScreenManager.gameState == GameState.Menu ||
                ScreenManager.gameState == GameState.Options || ScreenManager.gameState == GameState.GameSelection ||
                ScreenManager.gameState == GameState.Pause || ScreenManager.gameState == GameState.Profiles ||
                ScreenManager.gameState == GameState.Stats || ScreenManager.gameState == GameState.PlayerSelection ||
                ScreenManager.gameState == GameState.Buy)
            {
                // A cue that is not playing is handled in one of two ways. A disposed cue is
                // replaced with a fresh one from musicBank but is not played in that frame. The
                // next Update then finds a live, non-playing cue and calls Play, so re-entering
                // these states starts the music one frame later.
                if (!bgMusic1.IsPlaying)
                {
                    if (bgMusic1.IsDisposed)
                    {
                        bgMusic1 = musicBank.GetCue("hominid_b");
                    }
                    else
                        bgMusic1.Play();
                }
            }
            else if (!bgMusic1.IsDisposed)
                bgMusic1.Dispose();

            // bgMusic2 follows the same pattern but plays only in the Final state, and it is
            // disposed in every other state. Both checks run each frame, so a move into or out of
            // Final changes the music within a frame or two.
            if (ScreenManager.gameState == GameState.Final)
            {
                if (!bgMusic2.IsPlaying)
                {
                    if (bgMusic2.IsDisposed)
                    {
                        // The replacement cue comes from musicBank under the same name as in
                        // LoadContent, so the same track starts again from its beginning.
                        bgMusic2 = musicBank.GetCue("hominid_d");
                    }
                    else
                        bgMusic2.Play();
                }
            }
            else if (!bgMusic2.IsDisposed)
                bgMusic2.Dispose();

            // AudioEngine.Update is meant to run once per frame. It runs here after the cue
            // changes above, so the engine processes those plays and disposals in the same frame.
            audioEngine.Update();
            // base.Update runs every component, including ScreenManager, and that is where
            // gameState can change. Because the music checks come first, a state change made here
            // only affects the music in the next frame.
            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // The clear colour depends only on IntroScreen.intro: cornflower blue while it is
            // true, black otherwise. Clearing happens before base.Draw so that the components draw
            // on top of the cleared buffer.
            if (!IntroScreen.intro)
                graphics.GraphicsDevice.Clear(Color.Black);
            else
                graphics.GraphicsDevice.Clear(Color.CornflowerBlue);
            
            // base.Draw calls Draw on the drawable components in the collection, which is where
            // anything visible on top of the cleared background is drawn.
            base.Draw(gameTime);
        }
    }
}
