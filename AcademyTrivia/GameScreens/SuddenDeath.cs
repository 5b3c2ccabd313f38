/*
 * Runs a sudden-death trivia round. Draw sets up each question, moves the cards and runs the
 * frame-based timers, while Update reads the controlling pad, applies scores and rankings and
 * decides when the round ends. To set up a question, Draw picks a random category, prefers a
 * question used the fewest times, saves the updated usage counts to the storage device and
 * shuffles the wrapped answers over four buttons. Gamer slots take control in turn: a correct
 * answer adds the points still on offer, while a wrong answer or a time-out scores zero and
 * eliminates the slot, and each result is counted in that player's XML statistics. Turn,
 * elimination and question state are kept partly in public static fields. The screen leaves
 * through an exit wipe to the tie breaker when no slot can go on, or to the menu, pause, intro or
 * transition state on sign-out, pause, storage failure or the end of the question count.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Linq;
using System.Xml;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework.GamerServices;

//** Sudden Death **//
namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// Every per-question value is a field because the work is split between the two methods. Draw
    /// prepares the question, slides the cards and runs the points countdown. Update reacts to
    /// buttons and, on the frame after an answer is recorded through calcScore, applies its result.
    /// Draw also assigns answerPos, and Update judges button presses against it, so the two methods
    /// depend on each other's last frame.
    /// </summary>
    class SuddenDeath
    {
        /// <summary>
        /// The question list of the current category. It is reassigned to one of Game1's category
        /// lists at setup, and selectedRecord indexes both this list and NumberOfTimesUsed, so the
        /// two must line up record for record.
        /// </summary>
        List<XMLContentShared.QuestionData> questions = new List<XMLContentShared.QuestionData>();

        /// <summary>
        /// One generator serves the category pick, the question pick and the answer shuffle, so all
        /// three draw from the same sequence.
        /// </summary>
        Random random = new Random();
        XmlWriterSettings settings = new XmlWriterSettings();

        /// <summary>
        /// The lowest usage count in the current category; max is the highest. Both are recomputed
        /// before every pick, while tempMin and tempMax only hold the value being compared.
        /// </summary>
        int min;
        int tempMin;
        int max;
        int tempMax;
        /// <summary>
        /// The background image Draw shows, cycling 1, 2, 3, 4 and back to 1.
        /// </summary>
        int bgSelect = 1;
        /// <summary>
        /// Index of the chosen question in both questions and NumberOfTimesUsed.
        /// </summary>
        int selectedRecord;
        /// <summary>
        /// Layout code from 0 to 15, chosen once per question. Each Draw turns it into answerPos
        /// and into the button that each answer's lines go on.
        /// </summary>
        int answersRandom;
        String q;

        private Vector2 questionCardOffset = new Vector2(-2.5f, -1f);  //Vector position of the question and its answers
        private Vector2 answerCardOffset = new Vector2(2.5f, 1);     //Vector position of the question and its answers

        int length;
        /// <summary>
        /// Running y offset used while building the per-line answer offsets. It starts at 30 and
        /// grows by 18 per line.
        /// </summary>
        float heightOffset;
        float widthOffset;

        /// <summary>
        /// Per-line draw offsets for the correct answer and the three wrong ones, one entry per
        /// wrapped line, or exactly two entries for answers of one or two lines. Every entry but
        /// the last is moved together with the answer card, so these lists also carry the card
        /// position.
        /// </summary>
        List<Vector2> correctOffset;
        List<Vector2> wrong1Offset;
        List<Vector2> wrong2Offset;
        List<Vector2> wrong3Offset;

        string correct;
        string wrong1;
        string wrong2;
        string wrong3;

        /// <summary>
        /// Wrapped lines of each answer, split on \r\n. The draw loops index the matching offset
        /// list with the same line index, so each offset list needs at least as many entries as its
        /// line array.
        /// </summary>
        string[] linesCorrect;
        string[] linesWrong1;
        string[] linesWrong2;
        string[] linesWrong3;

        /// <summary>
        /// True while the card showing the four answers is up. Every question setup and every
        /// buzz-in sets it.
        /// </summary>
        bool displayAnswers;
        /// <summary>
        /// Enables the answer-phase points countdown in Draw, plus the button checks and the
        /// ticking clock in Update.
        /// </summary>
        bool doAnswerTimer;
        bool doQuestionTimer;
        /// <summary>
        /// The button, 1 to 4, that holds the correct answer. Only Draw assigns it, from
        /// answersRandom, so Update checks presses against the value from the last drawn frame.
        /// </summary>
        int answerPos;

        /// <summary>
        /// Set once the controlling gamer has answered or run out of time. It freezes the points
        /// display and starts the wait before the next player.
        /// </summary>
        bool answered;
        /// <summary>
        /// Per-button flags that draw an X over that button. A wrong press sets one flag and the
        /// 50-50 bonus sets two. A wrong press on a button already flagged is ignored.
        /// </summary>
        bool missedAnswer1;
        bool missedAnswer2;
        bool missedAnswer3;
        bool missedAnswer4;
        /// <summary>
        /// Read by the question-text branches in Draw; question setup clears it.
        /// </summary>
        bool noAnswerEntered;

        /// <summary>
        /// Points still on offer for the current answer. It starts at 500, and the answer countdown
        /// in Draw lowers it toward zero.
        /// </summary>
        int points;
        /// <summary>
        /// Frame counter that lets the slow part of the points countdown act only on every third
        /// frame.
        /// </summary>
        int ticksAnswerTimer;
        /// <summary>
        /// Frame limit that counterTimer or lastChanceTimer is compared with. Its value depends on
        /// the phase: 100 as the grace period before points drop, 25 for the last-chance wait, 300
        /// after an answer and 500 after a question time-out.
        /// </summary>
        int delayTimer;
        /// <summary>
        /// Frame counter measured against delayTimer in the grace, result and no-answer phases.
        /// </summary>
        int counterTimer;
        /// <summary>
        /// Counts slow ticks once points have fallen to 100. When it reaches 25, the next tick sets
        /// the remaining points to zero.
        /// </summary>
        int lastChanceTimer;
        /// <summary>
        /// Frames left in the question countdown. It starts at 650 and drops by one per active
        /// frame.
        /// </summary>
        int power;

        /// <summary>
        /// Set when the question countdown runs out. The correct button then gets its check mark,
        /// and play moves to the next player once counterTimer passes delayTimer.
        /// </summary>
        bool nooneAnswered;
        /// <summary>
        /// Number of question characters revealed so far by the typewriter effect.
        /// </summary>
        int questionDelay;
        /// <summary>
        /// Frame counter that reveals one more question character on every third frame.
        /// </summary>
        int questionTimer;

        /// <summary>
        /// Raised once the question text is fully revealed. It lets Draw drain power and turn the
        /// question stopwatch hand.
        /// </summary>
        bool startQuestionCountdown;
        /// <summary>
        /// Chooses which card layout Draw uses. It also gates the answer-phase setup in Update and
        /// the card slide animation.
        /// </summary>
        bool answerCardActive;

        /// <summary>
        /// XML statistics document of the player whose answer is being scored. It is assigned one
        /// of Game1's per-player documents by reference, so the increments below change that shared
        /// document directly.
        /// </summary>
        XmlDocument tempDoc = new XmlDocument();
        /// <summary>
        /// Usage counters of the current category, one element per question, read from the matching
        /// Game1 count document.
        /// </summary>
        XmlNodeList NumberOfTimesUsed;
        int count;

        /// <summary>
        /// Rotation angles, in radians, of the stopwatch hands: 1 for the question countdown, 2 for
        /// the answer countdown and 3 for the doQuestionTimer countdown. adjustedStopwatchTimer is
        /// the per-frame step for hand 2.
        /// </summary>
        float stopwatchQuestionTimer1;
        float stopwatchQuestionTimer2;
        float stopwatchQuestionTimer3;
        float adjustedStopwatchTimer;

        /// <summary>
        /// Per-frame movement of the answer card during the slide animation. The same step moves
        /// the answer text offsets, so the text travels with its card.
        /// </summary>
        private Vector2 answerCardStep;
        private Vector2 questionCardStep;

        /// <summary>
        /// Random category code from 0 to 7, mapped to GameScreen.currentCat.
        /// </summary>
        int catSelect;

        /// <summary>
        /// True while a gamer slot holds control. Buzz-in sets it, and it is cleared when an answer
        /// is given or the time runs out.
        /// </summary>
        bool buzzedIn;
        /// <summary>
        /// Gamer slot, 0 to 3, that holds control. It indexes Game1.gamer and
        /// ScreenManager.gamepad, and it is compared with Game1.playerGamerIndex to find the player
        /// whose score changes.
        /// </summary>
        int controllingGamer;

        /// <summary>
        /// One flag per gamer slot. It is set when that slot scores zero or when the slot has no
        /// gamer. An eliminated slot cannot buzz in, and its player card is drawn as invalid.
        /// </summary>
        public static bool gamer0Invalid;
        public static bool gamer1Invalid;
        public static bool gamer2Invalid;
        public static bool gamer3Invalid;

        /// <summary>
        /// One flag per gamer slot, saying whether that slot may take the next turn. Buzz-in clears
        /// the controller's flag and sets the other three, so control moves on. After a correct
        /// answer, the controller's flag is set again only if every other slot is eliminated.
        /// </summary>
        public static bool gamer0continue;
        public static bool gamer1continue;
        public static bool gamer2continue;
        public static bool gamer3continue;

        /// <summary>
        /// Holds off buzz-in and the elimination check while the result of an answer is on screen.
        /// </summary>
        bool waitForDelay;

        /// <summary>
        /// Question counter compared with Game1.numberOfQuestions in the doQuestionTimer branch. It
        /// is reset to 1 when that branch ends the round.
        /// </summary>
        public static int currentQuestion;

        /// <summary>
        /// Set when an answer or a time-out has been recorded. The next Update applies playerScore,
        /// elimination, rankings and statistics once, then clears it.
        /// </summary>
        bool calcScore;
        /// <summary>
        /// While set, Draw shows the "Get Ready!" splash for nextPlayer. When the splash ends, Draw
        /// sets up the next question.
        /// </summary>
        public static bool switchPlayers;

        /// <summary>
        /// Elements matched by the statistics tag currently being incremented.
        /// </summary>
        XmlNodeList temp = null;
 
        int tempInt;

        /// <summary>
        /// Points earned by the last answer: the points on offer when it was correct, and 0 when it
        /// was wrong or timed out.
        /// </summary>
        int playerScore;
        /// <summary>
        /// Frames the "Get Ready!" splash has been shown. It is reset once it passes 200.
        /// </summary>
        int counter;
        /// <summary>
        /// Frames the storage error image has been shown. Past 500, the game returns to the intro
        /// screen.
        /// </summary>
        int counterError;

        /// <summary>
        /// Set when a participating gamer's profile has been disposed. Timers and input stop until
        /// the same gamertag is back on the same PlayerIndex.
        /// </summary>
        public static bool loggedOut;
        /// <summary>
        /// Gamer slot of the profile that signed out. playerNumber and playerIndex are kept with it
        /// so that a returning profile can be matched.
        /// </summary>
        int loggedOutPlayer;
        PlayerIndex playerIndex;

        /// <summary>
        /// Set when the storage device is not connected or saving fails. It freezes play and shows
        /// the error image.
        /// </summary>
        bool deviceError;

        /// <summary>
        /// Index from 0 to 3, derived from the next eligible gamer's PlayerIndex. The splash uses
        /// it to pick the picture and name.
        /// </summary>
        public static int nextPlayer;
        int playerNumber;
        /// <summary>
        /// Set when the full question has been drawn in the inactive-card layout, so the partial
        /// text is not drawn over it in the same frame.
        /// </summary>
        bool questionDrawn;

        /// <summary>
        /// Exclusive upper bound for the random question index: 11 in trial mode, otherwise the
        /// size of the category list.
        /// </summary>
        int numberOfQuestions;
        /// <summary>
        /// Frames since the background last changed.
        /// </summary>
        int bgTimer;

        //THE UPDATE METHOD
        public void Update(GameTime gameTime)
        {
            // Sign-out detection. A non-null gamer whose profile is disposed has signed out. The
            // inner loop finds the player number u that maps to that gamer slot through
            // playerGamerIndex, so only slots that belong to a player set loggedOut.
            for (int i = 0; i < 4; i++)
            {
                if (Game1.gamer[i] != null)
                {
                    if (Game1.gamer[i].IsDisposed)
                    {
                        for (int u = 0; u < 4; u++)
                        {
                            if (Game1.playerGamerIndex[u] == i)
                            {
                                loggedOutPlayer = i;
                                playerNumber = u;
                                // PlayerIndex is read from the disposed profile so that the
                                // returning profile can be matched by its controller.
                                playerIndex = Game1.gamer[i].PlayerIndex;
                                loggedOut = true;
                            }
                        }
                    }
                }
            }

            // While someone is signed out, the game either waits for that profile to return or
            // gives up and goes to the menu.
            if (loggedOut)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Any of the four pads pressing B while a player is signed out abandons the
                    // game for the menu.
                    if (ScreenManager.gamepad[i].BButton)
                    {
                        ScreenManager.gameState = GameState.Menu;
                    }
                    
                }

                // A resume is tried only when the number of signed-in profiles equals
                // Game1.players plus PlayerSelection.playersNotPlaying.
                if (Gamer.SignedInGamers.Count == Game1.players + PlayerSelection.playersNotPlaying)
                {
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        // Rebinds the signed-out gamer slot to whichever signed-in profile uses
                        // the same controller.
                        if (Gamer.SignedInGamers[i].PlayerIndex == playerIndex)
                        {
                            Game1.gamer[loggedOutPlayer] = Gamer.SignedInGamers[i];
                        }
                    }

                    // Play resumes only if that profile is live, has the gamertag of the player
                    // who left and is on the same controller; anything else sends the game to the
                    // menu. If no profile was found on that controller, the slot still holds the
                    // disposed profile, so the menu branch is taken.
                    if (!Game1.gamer[loggedOutPlayer].IsDisposed && Game1.gamer[loggedOutPlayer].Gamertag == Game1.playerName[playerNumber] && Game1.gamer[loggedOutPlayer].PlayerIndex == playerIndex)
                    {
                        loggedOut = false;
                    }
                    else
                    {
                        ScreenManager.gameState = GameState.Menu;
                    }
                }
            }

            // Game logic runs only while no one is signed out, the system guide is closed and
            // storage has not failed. Many timers in Draw test the same three conditions, so the
            // whole round pauses together.
            if (!loggedOut && !Guide.IsVisible && !deviceError)
            {
                // Runs once per answer, on the Update after an answer or time-out set calcScore.
                // In this order it picks the next player, adds the score, updates elimination,
                // ranks the players and counts the statistics.
                if (calcScore)
                {
                    // The continue flags still hold the values set at buzz-in, so the controller
                    // is skipped and the first other non-eliminated slot, in order 0 to 3, decides
                    // nextPlayer. Its PlayerIndex One to Four maps to 0 to 3. Example: slot 1
                    // answered, slot 0 is eliminated, and slot 2 plays on PlayerIndex.Three, so
                    // nextPlayer becomes 2. If no slot qualifies, nextPlayer keeps its previous
                    // value.
                    if (gamer0continue && !gamer0Invalid)
                    {
                        if (Game1.gamer[0].PlayerIndex == PlayerIndex.One)
                        {
                            nextPlayer = 0;
                        } 
                        if (Game1.gamer[0].PlayerIndex == PlayerIndex.Two)
                        {
                            nextPlayer = 1;
                        }
                        if (Game1.gamer[0].PlayerIndex == PlayerIndex.Three)
                        {
                            nextPlayer = 2;
                        }
                        if (Game1.gamer[0].PlayerIndex == PlayerIndex.Four)
                        {
                            nextPlayer = 3;
                        }
                    }
                    else if (gamer1continue && !gamer1Invalid)
                    {
                        if (Game1.gamer[1].PlayerIndex == PlayerIndex.One)
                        {
                            nextPlayer = 0;
                        } 
                        if (Game1.gamer[1].PlayerIndex == PlayerIndex.Two)
                        {
                            nextPlayer = 1;
                        }
                        if (Game1.gamer[1].PlayerIndex == PlayerIndex.Three)
                        {
                            nextPlayer = 2;
                        }
                        if (Game1.gamer[1].PlayerIndex == PlayerIndex.Four)
                        {
                            nextPlayer = 3;
                        }
                    }
                    else if (gamer2continue && !gamer2Invalid)
                    {
                        if (Game1.gamer[2].PlayerIndex == PlayerIndex.One)
                        {
                            nextPlayer = 0;
                        } 
                        if (Game1.gamer[2].PlayerIndex == PlayerIndex.Two)
                        {
                            nextPlayer = 1;
                        }
                        if (Game1.gamer[2].PlayerIndex == PlayerIndex.Three)
                        {
                            nextPlayer = 2;
                        }
                        if (Game1.gamer[2].PlayerIndex == PlayerIndex.Four)
                        {
                            nextPlayer = 3;
                        }
                    }
                    else if (gamer3continue && !gamer3Invalid)
                    {
                        if (Game1.gamer[3].PlayerIndex == PlayerIndex.One)
                        {
                            nextPlayer = 0;
                        } 
                        if (Game1.gamer[3].PlayerIndex == PlayerIndex.Two)
                        {
                            nextPlayer = 1;
                        }
                        if (Game1.gamer[3].PlayerIndex == PlayerIndex.Three)
                        {
                            nextPlayer = 2;
                        }
                        if (Game1.gamer[3].PlayerIndex == PlayerIndex.Four)
                        {
                            nextPlayer = 3;
                        }
                    }

                    // Finds the player number whose gamer slot is the controller, adds the earned
                    // points to that player's total and points tempDoc at that player's statistics
                    // document. Only the first match counts. If no player maps to the controller,
                    // no score is added and tempDoc keeps the document it last held.
                    if (controllingGamer == Game1.playerGamerIndex[0])
                    {
                        Game1.playerScore[0] = Game1.playerScore[0] + playerScore;

                        tempDoc = Game1.gamer0Data;

                        calcScore = false;

                        // A zero score, from a wrong answer or a time-out, eliminates the
                        // controlling slot.
                        if (playerScore == 0)
                        {
                            switch (controllingGamer)
                            {
                                case 0:
                                    gamer0Invalid = true;
                                    break;
                                case 1:
                                    gamer1Invalid = true;
                                    break;
                                case 2:
                                    gamer2Invalid = true;
                                    break;
                                case 3:
                                    gamer3Invalid = true;
                                    break;
                            }
                        }
                        else
                        {
                            // After a correct answer, the controller keeps its turn only when all
                            // three other slots are eliminated. Otherwise its continue flag is
                            // cleared and control passes on.
                            switch (controllingGamer)
                            {
                                case 0:
                                    if (gamer1Invalid && gamer2Invalid && gamer3Invalid)
                                    {
                                        gamer0continue = true;
                                    }
                                    else
                                    {
                                        gamer0continue = false;
                                    }
                                    break;
                                case 1:
                                    if (gamer0Invalid && gamer2Invalid && gamer3Invalid)
                                    {
                                        gamer1continue = true;
                                    }
                                    else
                                    {
                                        gamer1continue = false;
                                    }
                                    break;
                                case 2:
                                    if (gamer1Invalid && gamer0Invalid && gamer3Invalid)
                                    {
                                        gamer2continue = true;
                                    }
                                    else
                                    {
                                        gamer2continue = false;
                                    }
                                    break;
                                case 3:
                                    if (gamer1Invalid && gamer2Invalid && gamer0Invalid)
                                    {
                                        gamer3continue = true;
                                    }
                                    else
                                    {
                                        gamer3continue = false;
                                    }
                                    break;
                            }
                        }
                    }
                    else if (controllingGamer == Game1.playerGamerIndex[1])
                    {
                        // Player 1's total and statistics document. The elimination rules are the
                        // same as in the player 0 branch.
                        Game1.playerScore[1] = Game1.playerScore[1] + playerScore;

                        tempDoc = Game1.gamer1Data;

                        calcScore = false;

                        // A zero score eliminates the controlling slot, as for player 0.
                        if (playerScore == 0)
                        {
                            switch (controllingGamer)
                            {
                                case 0:
                                    gamer0Invalid = true;
                                    break;
                                case 1:
                                    gamer1Invalid = true;
                                    break;
                                case 2:
                                    gamer2Invalid = true;
                                    break;
                                case 3:
                                    gamer3Invalid = true;
                                    break;
                            }
                        }
                        else
                        {
                            switch (controllingGamer)
                            {
                                case 0:
                                    if (gamer1Invalid && gamer2Invalid && gamer3Invalid)
                                    {
                                        gamer0continue = true;
                                    }
                                    else
                                    {
                                        gamer0continue = false;
                                    }
                                    break;
                                case 1:
                                    if (gamer0Invalid && gamer2Invalid && gamer3Invalid)
                                    {
                                        gamer1continue = true;
                                    }
                                    else
                                    {
                                        gamer1continue = false;
                                    }
                                    break;
                                case 2:
                                    if (gamer1Invalid && gamer0Invalid && gamer3Invalid)
                                    {
                                        gamer2continue = true;
                                    }
                                    else
                                    {
                                        gamer2continue = false;
                                    }
                                    break;
                                case 3:
                                    if (gamer1Invalid && gamer2Invalid && gamer0Invalid)
                                    {
                                        gamer3continue = true;
                                    }
                                    else
                                    {
                                        gamer3continue = false;
                                    }
                                    break;
                            }
                        }
                    }
                    else if (controllingGamer == Game1.playerGamerIndex[2])
                    {
                        // Player 2's total and statistics document, with the same elimination
                        // rules.
                        Game1.playerScore[2] = Game1.playerScore[2] + playerScore; 

                        tempDoc = Game1.gamer2Data;

                        calcScore = false;

                        if (playerScore == 0)
                        {
                            switch (controllingGamer)
                            {
                                case 0:
                                    gamer0Invalid = true;
                                    break;
                                case 1:
                                    gamer1Invalid = true;
                                    break;
                                case 2:
                                    gamer2Invalid = true;
                                    break;
                                case 3:
                                    gamer3Invalid = true;
                                    break;
                            }
                        }
                        else
                        {
                            switch (controllingGamer)
                            {
                                case 0:
                                    if (gamer1Invalid && gamer2Invalid && gamer3Invalid)
                                    {
                                        gamer0continue = true;
                                    }
                                    else
                                    {
                                        gamer0continue = false;
                                    }
                                    break;
                                case 1:
                                    if (gamer0Invalid && gamer2Invalid && gamer3Invalid)
                                    {
                                        gamer1continue = true;
                                    }
                                    else
                                    {
                                        gamer1continue = false;
                                    }
                                    break;
                                case 2:
                                    if (gamer1Invalid && gamer0Invalid && gamer3Invalid)
                                    {
                                        gamer2continue = true;
                                    }
                                    else
                                    {
                                        gamer2continue = false;
                                    }
                                    break;
                                case 3:
                                    if (gamer1Invalid && gamer2Invalid && gamer0Invalid)
                                    {
                                        gamer3continue = true;
                                    }
                                    else
                                    {
                                        gamer3continue = false;
                                    }
                                    break;
                            }
                        }
                    }
                    else if (controllingGamer == Game1.playerGamerIndex[3])
                    {
                        // Player 3's total and statistics document, with the same elimination
                        // rules.
                        Game1.playerScore[3] = Game1.playerScore[3] + playerScore;

                        tempDoc = Game1.gamer3Data;

                        calcScore = false;

                        if (playerScore == 0)
                        {
                            switch (controllingGamer)
                            {
                                case 0:
                                    gamer0Invalid = true;
                                    break;
                                case 1:
                                    gamer1Invalid = true;
                                    break;
                                case 2:
                                    gamer2Invalid = true;
                                    break;
                                case 3:
                                    gamer3Invalid = true;
                                    break;
                            }
                        }
                        else
                        {
                            switch (controllingGamer)
                            {
                                case 0:
                                    if (gamer1Invalid && gamer2Invalid && gamer3Invalid)
                                    {
                                        gamer0continue = true;
                                    }
                                    else
                                    {
                                        gamer0continue = false;
                                    }
                                    break;
                                case 1:
                                    if (gamer0Invalid && gamer2Invalid && gamer3Invalid)
                                    {
                                        gamer1continue = true;
                                    }
                                    else
                                    {
                                        gamer1continue = false;
                                    }
                                    break;
                                case 2:
                                    if (gamer1Invalid && gamer0Invalid && gamer3Invalid)
                                    {
                                        gamer2continue = true;
                                    }
                                    else
                                    {
                                        gamer2continue = false;
                                    }
                                    break;
                                case 3:
                                    if (gamer1Invalid && gamer2Invalid && gamer0Invalid)
                                    {
                                        gamer3continue = true;
                                    }
                                    else
                                    {
                                        gamer3continue = false;
                                    }
                                    break;
                            }
                        }
                    }

                    // Ranks each player by comparing their Game1.playerScore entry with the other
                    // three entries, whether or not those slots are in play. 1st means at least
                    // every other score. 2nd means at most one other score and at least the
                    // remaining two. 3rd means at most two and at least one. Anything else is 4th.
                    // Because 1st is tested first, equal scores share the higher place. Example:
                    // scores 300, 500, 200, 100 give player 0 2nd, player 1 1st, player 2 3rd and
                    // player 3 4th.
                    if (Game1.playerGamerIndex[0] != -1)
                    {
                        if (Game1.playerScore[0] >= Game1.playerScore[1] && Game1.playerScore[0] >= Game1.playerScore[2] && Game1.playerScore[0] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[0] = "1st";
                        }
                        else if (Game1.playerScore[0] <= Game1.playerScore[1] && Game1.playerScore[0] >= Game1.playerScore[2] && Game1.playerScore[0] >= Game1.playerScore[3] ||
                                 Game1.playerScore[0] >= Game1.playerScore[1] && Game1.playerScore[0] <= Game1.playerScore[2] && Game1.playerScore[0] >= Game1.playerScore[3] ||
                                 Game1.playerScore[0] >= Game1.playerScore[1] && Game1.playerScore[0] >= Game1.playerScore[2] && Game1.playerScore[0] <= Game1.playerScore[3])
                        {
                            Game1.playerPosition[0] = "2nd";
                        }
                        else if (Game1.playerScore[0] >= Game1.playerScore[1] && Game1.playerScore[0] <= Game1.playerScore[2] && Game1.playerScore[0] <= Game1.playerScore[3] ||
                                 Game1.playerScore[0] <= Game1.playerScore[1] && Game1.playerScore[0] >= Game1.playerScore[2] && Game1.playerScore[0] <= Game1.playerScore[3] ||
                                 Game1.playerScore[0] <= Game1.playerScore[1] && Game1.playerScore[0] <= Game1.playerScore[2] && Game1.playerScore[0] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[0] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[0] = "4th";
                        }
                    }

                    // Same ranking rule for player 1. The rank is only written for players mapped
                    // to a gamer slot.
                    if (Game1.playerGamerIndex[1] != -1)
                    {
                        if (Game1.playerScore[1] >= Game1.playerScore[0] && Game1.playerScore[1] >= Game1.playerScore[2] && Game1.playerScore[1] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[1] = "1st";
                        }
                        else if (Game1.playerScore[1] <= Game1.playerScore[0] && Game1.playerScore[1] >= Game1.playerScore[2] && Game1.playerScore[1] >= Game1.playerScore[3] ||
                                 Game1.playerScore[1] >= Game1.playerScore[0] && Game1.playerScore[1] <= Game1.playerScore[2] && Game1.playerScore[1] >= Game1.playerScore[3] ||
                                 Game1.playerScore[1] >= Game1.playerScore[0] && Game1.playerScore[1] >= Game1.playerScore[2] && Game1.playerScore[1] <= Game1.playerScore[3])
                        {
                            Game1.playerPosition[1] = "2nd";
                        }
                        else if (Game1.playerScore[1] >= Game1.playerScore[0] && Game1.playerScore[1] <= Game1.playerScore[2] && Game1.playerScore[1] <= Game1.playerScore[3] ||
                                 Game1.playerScore[1] <= Game1.playerScore[0] && Game1.playerScore[1] >= Game1.playerScore[2] && Game1.playerScore[1] <= Game1.playerScore[3] ||
                                 Game1.playerScore[1] <= Game1.playerScore[0] && Game1.playerScore[1] <= Game1.playerScore[2] && Game1.playerScore[1] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[1] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[1] = "4th";
                        }
                    }

                    // Same ranking rule for player 2.
                    if (Game1.playerGamerIndex[2] != -1)
                    {
                        if (Game1.playerScore[2] >= Game1.playerScore[1] && Game1.playerScore[2] >= Game1.playerScore[0] && Game1.playerScore[2] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[2] = "1st";
                        }
                        else if (Game1.playerScore[2] <= Game1.playerScore[1] && Game1.playerScore[2] >= Game1.playerScore[0] && Game1.playerScore[2] >= Game1.playerScore[3] ||
                                 Game1.playerScore[2] >= Game1.playerScore[1] && Game1.playerScore[2] <= Game1.playerScore[0] && Game1.playerScore[2] >= Game1.playerScore[3] ||
                                 Game1.playerScore[2] >= Game1.playerScore[1] && Game1.playerScore[2] >= Game1.playerScore[0] && Game1.playerScore[2] <= Game1.playerScore[3])
                        {
                            Game1.playerPosition[2] = "2nd";
                        }
                        else if (Game1.playerScore[2] >= Game1.playerScore[1] && Game1.playerScore[2] <= Game1.playerScore[0] && Game1.playerScore[2] <= Game1.playerScore[3] ||
                                 Game1.playerScore[2] <= Game1.playerScore[1] && Game1.playerScore[2] >= Game1.playerScore[0] && Game1.playerScore[2] <= Game1.playerScore[3] ||
                                 Game1.playerScore[2] <= Game1.playerScore[1] && Game1.playerScore[2] <= Game1.playerScore[0] && Game1.playerScore[2] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[2] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[2] = "4th";
                        }
                    }

                    // Same ranking rule for player 3.
                    if (Game1.playerGamerIndex[3] != -1)
                    {
                        if (Game1.playerScore[3] >= Game1.playerScore[1] && Game1.playerScore[3] >= Game1.playerScore[2] && Game1.playerScore[3] >= Game1.playerScore[0])
                        {
                            Game1.playerPosition[3] = "1st";
                        }
                        else if (Game1.playerScore[3] <= Game1.playerScore[1] && Game1.playerScore[3] >= Game1.playerScore[2] && Game1.playerScore[3] >= Game1.playerScore[0] ||
                                 Game1.playerScore[3] >= Game1.playerScore[1] && Game1.playerScore[3] <= Game1.playerScore[2] && Game1.playerScore[3] >= Game1.playerScore[0] ||
                                 Game1.playerScore[3] >= Game1.playerScore[1] && Game1.playerScore[3] >= Game1.playerScore[2] && Game1.playerScore[3] <= Game1.playerScore[0])
                        {
                            Game1.playerPosition[3] = "2nd";
                        }
                        else if (Game1.playerScore[3] >= Game1.playerScore[1] && Game1.playerScore[3] <= Game1.playerScore[2] && Game1.playerScore[3] <= Game1.playerScore[0] ||
                                 Game1.playerScore[3] <= Game1.playerScore[1] && Game1.playerScore[3] >= Game1.playerScore[2] && Game1.playerScore[3] <= Game1.playerScore[0] ||
                                 Game1.playerScore[3] <= Game1.playerScore[1] && Game1.playerScore[3] <= Game1.playerScore[2] && Game1.playerScore[3] >= Game1.playerScore[0])
                        {
                            Game1.playerPosition[3] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[3] = "4th";
                        }
                    }

                    // Counts the answer in the controller's statistics document.
                    // <Category>Questions always rises by one, and <Category>Correctly or
                    // <Category>Incorrectly rises by one depending on whether any points were
                    // earned. Only the first element with each tag is read and written. Its text
                    // is parsed with Convert.ToInt32, so text that is not a number throws a
                    // FormatException. Nothing in this method saves the document.
                    switch (GameScreen.currentCat)
                    {
                        case "history":
                            temp = tempDoc.GetElementsByTagName("HistoryQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("HistoryCorrectly");
                            }
                            else
                            {
                                temp = tempDoc.GetElementsByTagName("HistoryIncorrectly");
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "sports":
                            temp = tempDoc.GetElementsByTagName("SportsQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("SportsCorrectly");
                            }
                            else
                            {
                                temp = tempDoc.GetElementsByTagName("SportsIncorrectly");
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);
                            break;

                        case "academy":
                            temp = tempDoc.GetElementsByTagName("AcademyQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("AcademyCorrectly");
                            }
                            else
                            {
                                temp = tempDoc.GetElementsByTagName("AcademyIncorrectly");
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);
                            break;

                        case "entertainment":
                            temp = tempDoc.GetElementsByTagName("EntertainmentQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("EntertainmentCorrectly");
                            }
                            else
                            {
                                temp = tempDoc.GetElementsByTagName("EntertainmentIncorrectly");
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "art":
                            temp = tempDoc.GetElementsByTagName("ArtQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("ArtCorrectly");
                            }
                            else
                            {
                                temp = tempDoc.GetElementsByTagName("ArtIncorrectly");
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "books":
                            temp = tempDoc.GetElementsByTagName("BooksQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("BooksCorrectly");
                            }
                            else
                            {
                                temp = tempDoc.GetElementsByTagName("BooksIncorrectly");
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "geography":
                            temp = tempDoc.GetElementsByTagName("GeographyQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("GeographyCorrectly");
                            }
                            else
                            {
                                temp = tempDoc.GetElementsByTagName("GeographyIncorrectly");
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "science":
                            temp = tempDoc.GetElementsByTagName("ScienceQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("ScienceCorrectly");
                            }
                            else
                            {
                                temp = tempDoc.GetElementsByTagName("ScienceIncorrectly");
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);
                            tempInt++;
                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                    }
                }

                // Elimination exit. It runs only while no one holds control and no result is being
                // shown. The wipe starts when slot 0 is eliminated and, walking slots 1 to 3 in
                // order, every filled slot is eliminated up to the first empty slot or the end.
                if (!buzzedIn && !waitForDelay)
                {
                    if (gamer0Invalid)
                    {
                        if (Game1.gamer[1] != null)
                        {
                            if (gamer1Invalid)
                            {
                                if (Game1.gamer[2] != null)
                                {
                                    if (gamer2Invalid)
                                    {
                                        if (Game1.gamer[3] != null)
                                        {
                                            if (gamer3Invalid)
                                            {
                                                // A finished cue is disposed and a fresh one is
                                                // fetched from the sound bank, because a disposed
                                                // cue cannot be played. The swoosh starts only if
                                                // the wipe has neither started nor finished, so it
                                                // plays once per exit even though this block runs
                                                // every frame.
                                                if (!Game1.swoosh.IsDisposed)
                                                {
                                                    if (!Game1.swoosh.IsPlaying)
                                                    {
                                                        Game1.swoosh.Dispose();

                                                    }
                                                }
                                                if (Game1.swoosh.IsDisposed)
                                                {
                                                    Game1.swoosh = Game1.soundBank.GetCue("organic_whoosh_37");
                                                }
                                                if (!Game1.swoosh.IsPlaying && !TransitionScreen.goExitScreenWipe && !TransitionScreen.doneExitScreenWipe)
                                                {
                                                    Game1.swoosh.Play();
                                                }

                                                // Starting the wipe hands the exit to Draw, which
                                                // slides the bars and then switches to the tie
                                                // breaker. Clearing GameScreen.go stops Draw from
                                                // setting up another question meanwhile.
                                                TransitionScreen.goExitScreenWipe = true;

                                                GameScreen.go = false;
                                            }
                                        }
                                        else
                                        {
                                            // Slot 3 is empty, so slots 0 to 2 being eliminated is
                                            // enough to end the round.
                                            if (!Game1.swoosh.IsDisposed)
                                            {
                                                if (!Game1.swoosh.IsPlaying)
                                                {
                                                    Game1.swoosh.Dispose();

                                                }
                                            }
                                            if (Game1.swoosh.IsDisposed)
                                            {
                                                Game1.swoosh = Game1.soundBank.GetCue("organic_whoosh_37");
                                            }
                                            if (!Game1.swoosh.IsPlaying && !TransitionScreen.goExitScreenWipe && !TransitionScreen.doneExitScreenWipe)
                                            {
                                                Game1.swoosh.Play();
                                            }

                                            TransitionScreen.goExitScreenWipe = true;

                                            GameScreen.go = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // Slot 2 is empty, so slots 0 and 1 being eliminated ends the
                                    // round, and slot 3 is not examined.
                                    if (!Game1.swoosh.IsDisposed)
                                    {
                                        if (!Game1.swoosh.IsPlaying)
                                        {
                                            Game1.swoosh.Dispose();

                                        }
                                    }
                                    if (Game1.swoosh.IsDisposed)
                                    {
                                        Game1.swoosh = Game1.soundBank.GetCue("organic_whoosh_37");
                                    }
                                    if (!Game1.swoosh.IsPlaying && !TransitionScreen.goExitScreenWipe && !TransitionScreen.doneExitScreenWipe)
                                    {
                                        Game1.swoosh.Play();
                                    }

                                    TransitionScreen.goExitScreenWipe = true;

                                    GameScreen.go = false;
                                }
                            }
                        }
                        else
                        {
                            // Slot 1 is empty, so slot 0 being eliminated ends the round.
                            if (!Game1.swoosh.IsDisposed)
                            {
                                if (!Game1.swoosh.IsPlaying)
                                {
                                    Game1.swoosh.Dispose();

                                }
                            }
                            if (Game1.swoosh.IsDisposed)
                            {
                                Game1.swoosh = Game1.soundBank.GetCue("organic_whoosh_37");
                            }
                            if (!Game1.swoosh.IsPlaying && !TransitionScreen.goExitScreenWipe && !TransitionScreen.doneExitScreenWipe)
                            {
                                Game1.swoosh.Play();
                            }

                            TransitionScreen.goExitScreenWipe = true;

                            GameScreen.go = false;
                        }
                    }
                }

                // Turn order for buzzing in: only once the answer card has finished moving
                // (answerCardOffset.X == 230) and no result is on screen. The first slot, 0 to 3, that is
                // not eliminated, is allowed to continue and is signed in takes control. Its own
                // flag is cleared and the others are set, so control rotates.
                if (!buzzedIn && !answered && answerCardOffset.X == 230 && !waitForDelay)
                {   
                    if (!gamer0Invalid && gamer0continue && Game1.gamer[0] != null)
                    {
                        controllingGamer = 0;
                        buzzedIn = true;
                        gamer0continue = false;
                        gamer1continue = true;
                        gamer2continue = true;
                        gamer3continue = true;

                        // The bell marks the buzz-in. buzzedIn is now set, so this block waits
                        // until the answer clears it.
                        Game1.soundBank.PlayCue("game_show_bell_03");
                    }
                    else if (!gamer1Invalid && gamer1continue && Game1.gamer[1] != null)
                    {
                        controllingGamer = 1;
                        buzzedIn = true;
                        gamer0continue = true;
                        gamer1continue = false;
                        gamer2continue = true;
                        gamer3continue = true;

                        Game1.soundBank.PlayCue("game_show_bell_03");
                    }
                    else if (!gamer2Invalid && gamer2continue && Game1.gamer[2] != null)
                    {
                        controllingGamer = 2;
                        buzzedIn = true;
                        gamer0continue = true;
                        gamer1continue = true;
                        gamer2continue = false;
                        gamer3continue = true;

                        Game1.soundBank.PlayCue("game_show_bell_03");
                    }
                    else if (!gamer3Invalid && gamer3continue && Game1.gamer[3] != null)
                    {
                        controllingGamer = 3;
                        buzzedIn = true;
                        gamer0continue = true;
                        gamer1continue = true;
                        gamer2continue = true;
                        gamer3continue = false;

                        Game1.soundBank.PlayCue("game_show_bell_03");
                    }
                    else
                    {
                        // No slot is both not eliminated and allowed to continue, so the exit wipe
                        // starts here as well.
                        if (!Game1.swoosh.IsDisposed)
                        {
                            if (!Game1.swoosh.IsPlaying)
                            {
                                Game1.swoosh.Dispose();

                            }
                        }
                        if (Game1.swoosh.IsDisposed)
                        {
                            Game1.swoosh = Game1.soundBank.GetCue("organic_whoosh_37");
                        }
                        if (!Game1.swoosh.IsPlaying && !TransitionScreen.goExitScreenWipe && !TransitionScreen.doneExitScreenWipe)
                        {
                            Game1.swoosh.Play();
                        }

                        TransitionScreen.goExitScreenWipe = true;

                        GameScreen.go = false;
                    }
                }

                // Arms the answer phase after a buzz-in, but only while answerCardActive is false.
                // Both branches set the same state: the grace counter restarts and 500 points are
                // on offer again.
                if (buzzedIn && !answerCardActive && !nooneAnswered && !answered)
                {
                    if (displayAnswers)
                    {
                        answerCardActive = true;
                        displayAnswers = true;
                        doAnswerTimer = true;
                        doQuestionTimer = false;
                        ticksAnswerTimer = 0;
                        delayTimer = 0;
                        counterTimer = 0;
                        points = 500;
                    }
                    else
                    {
                        answerCardActive = true;
                        displayAnswers = true;
                        doAnswerTimer = true;
                        doQuestionTimer = false;
                        ticksAnswerTimer = 0;
                        delayTimer = 0;
                        counterTimer = 0;
                        points = 500;
                    }
                }


                // Reads only the controlling slot's pad. D-pad Up or Y picks button 1, Left or X
                // button 2, Right or B button 3, and Down or A button 4; the pad's Up, Left, Right
                // and Down flags count as well. The else-if chain lets only the first matching
                // direction count in a frame.
                if (doAnswerTimer)
                {
                    if (ScreenManager.gamepad[controllingGamer].DpadUp || ScreenManager.gamepad[controllingGamer].YButton || ScreenManager.gamepad[controllingGamer].Up)
                    {
                        // A press counts only once the answer card is at rest (X exactly 230), the
                        // slot still holds control and no question setup is pending.
                        if (answerCardOffset.X == 230 && buzzedIn && !GameScreen.go)
                        {
                            if (answerPos == 1)
                            {
                                // Correct answer: the points on offer become the score, the
                                // 300-frame result wait starts, and calcScore makes the next
                                // Update apply the result.
                                waitForDelay = true;
                                delayTimer = 300;
                                buzzedIn = false;
                                playerScore = points;
                                calcScore = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else if (!missedAnswer1)
                            {
                                // Wrong press on a button not yet marked: score zero, which the
                                // next Update turns into elimination. Presses on a button the
                                // 50-50 bonus already marked do nothing.
                                missedAnswer1 = true;
                                waitForDelay = true;
                                playerScore = 0;
                                buzzedIn = false;
                                calcScore = true;
                                delayTimer = 300;
                                answered = true;
                                Game1.soundBank.PlayCue("buzzer02");
                            }
                        }
                    }
                    else if (ScreenManager.gamepad[controllingGamer].DpadLeft || ScreenManager.gamepad[controllingGamer].XButton || ScreenManager.gamepad[controllingGamer].Left)
                    {
                        if (answerCardOffset.X == 230 && buzzedIn && !GameScreen.go)
                        {
                            // Button 2: same handling as button 1.
                            if (answerPos == 2)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                buzzedIn = false;
                                playerScore = points;
                                calcScore = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else if (!missedAnswer2)
                            {
                                missedAnswer2 = true;
                                waitForDelay = true;
                                playerScore = 0;
                                buzzedIn = false;
                                calcScore = true;
                                delayTimer = 300;
                                answered = true;
                                Game1.soundBank.PlayCue("buzzer02");
                            }
                        }
                    }
                    else if (ScreenManager.gamepad[controllingGamer].DpadRight || ScreenManager.gamepad[controllingGamer].BButton || ScreenManager.gamepad[controllingGamer].Right)
                    {
                        if (answerCardOffset.X == 230 && buzzedIn && !GameScreen.go)
                        {
                            // Button 3: same handling as button 1.
                            if (answerPos == 3)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                buzzedIn = false;
                                calcScore = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else if (!missedAnswer3)
                            {
                                missedAnswer3 = true;
                                waitForDelay = true;
                                playerScore = 0;
                                calcScore = true;
                                buzzedIn = false;
                                delayTimer = 300;
                                answered = true;
                                Game1.soundBank.PlayCue("buzzer02");
                            }
                        }
                    }
                    else if (ScreenManager.gamepad[controllingGamer].DpadDown || ScreenManager.gamepad[controllingGamer].AButton || ScreenManager.gamepad[controllingGamer].Down)
                    {
                        if (answerCardOffset.X == 230 && buzzedIn && !GameScreen.go)
                        {
                            // Button 4: same handling as button 1.
                            if (answerPos == 4)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                buzzedIn = false;
                                playerScore = points;
                                calcScore = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else if (!missedAnswer4)
                            {
                                missedAnswer4 = true;
                                waitForDelay = true;
                                playerScore = 0;
                                buzzedIn = false;
                                calcScore = true;
                                delayTimer = 300;
                                answered = true;
                                Game1.soundBank.PlayCue("buzzer02");
                            }
                        }
                    }
                }             

                // Any pad can pause. The pads are checked in order 0 to 3, so the lowest pad wins
                // when several press together. The pause screen is told to return here and which
                // pad controls it.
                if (ScreenManager.gamepad[0].PauseOrQuit)
                {
                    PauseScreen.returnTo = "suddendeath";
                    PauseScreen.controllingPlayer = 0;
                    ScreenManager.gameState = GameState.Pause;
                }
                else if (ScreenManager.gamepad[1].PauseOrQuit)
                {
                    PauseScreen.returnTo = "suddendeath";
                    PauseScreen.controllingPlayer = 1;
                    ScreenManager.gameState = GameState.Pause;
                }
                else if (ScreenManager.gamepad[2].PauseOrQuit)
                {
                    PauseScreen.returnTo = "suddendeath";
                    PauseScreen.controllingPlayer = 2;
                    ScreenManager.gameState = GameState.Pause;
                }
                else if (ScreenManager.gamepad[3].PauseOrQuit)
                {
                    PauseScreen.returnTo = "suddendeath";
                    PauseScreen.controllingPlayer = 3;
                    ScreenManager.gameState = GameState.Pause;
                }

                // The ticking clock runs only while the controlling gamer is still deciding at the
                // resting card and no exit wipe is running. A disposed cue is replaced in this
                // frame and started in the next. Outside that phase the cue is disposed, so each
                // answer phase starts with a fresh one.
                if (doAnswerTimer && answerCardOffset.X == 230 && !answered && !TransitionScreen.goExitScreenWipe)
                {
                    if (Game1.clockFast.IsDisposed)
                    {
                        Game1.clockFast = Game1.soundBank.GetCue("clock_tick_antique_01_15");
                    }

                    else if (!Game1.clockFast.IsPlaying)
                    {
                        Game1.clockFast.Play();
                    }
                }
                else if (!Game1.clockFast.IsDisposed)
                {
                    Game1.clockFast.Dispose();
                }
            }
        }

        //THE DRAW METHOD
        public void Draw(SpriteBatch spriteBatch)
        {
            // Changes the background every 301 frames: bgTimer counts up to 301, then resets, and
            // bgSelect steps 1, 2, 3, 4, 1.
            bgTimer++;
            if (bgTimer > 300)
            {
                bgTimer = 0;
                if (bgSelect == 4)
                {
                    bgSelect = 1;
                }
                else
                {
                    bgSelect++;
                }
            }

            if (bgSelect == 1)
            {
                spriteBatch.Draw(Game1.bg1, new Vector2(0, 0), Color.White);
            }
            if (bgSelect == 2)
            {
                spriteBatch.Draw(Game1.bg2, new Vector2(0, 0), Color.White);
            }
            if (bgSelect == 3)
            {
                spriteBatch.Draw(Game1.bg3, new Vector2(0, 0), Color.White);
            }
            if (bgSelect == 4)
            {
                spriteBatch.Draw(Game1.bg4, new Vector2(0, 0), Color.White);
            }

            // While GameScreen.go is set, a question is due: first the splash for the next player,
            // then the setup of a new question. A storage error blocks both.
            if (GameScreen.go && !deviceError)
            {
                if (switchPlayers && !TransitionScreen.goExitScreenWipe && !TransitionScreen.doneExitScreenWipe)
                {
                    // The splash lasts until counter passes 200, about 202 frames. counter
                    // advances only while no one is signed out, so the splash holds during a
                    // sign-out.
                    if (counter > 200)
                    {
                        counter = 0;
                        switchPlayers = false;
                    }
                    else if (!loggedOut)
                    {
                        counter++;
                    }

                    //Draw the next player's picture and name
                    if (nextPlayer == 0)
                    {
                        // nextPlayer indexes Game1.playerProfile and Game1.playerName directly.
                        spriteBatch.Draw(Game1.playerProfile[0].GamerPicture, Game1.answerQuestionPos + new Vector2(400, 200), Color.White);
                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[0], Game1.answerQuestionPos + new Vector2(490, 200), Color.White);

                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontHuge, "Get Ready!", Game1.answerQuestionPos + new Vector2(100, 280), Color.White);
                    }
                    else if (nextPlayer == 1)
                    {
                        spriteBatch.Draw(Game1.playerProfile[1].GamerPicture, Game1.answerQuestionPos + new Vector2(400, 200), Color.White);
                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[1], Game1.answerQuestionPos + new Vector2(490, 200), Color.White);
                    
                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontHuge, "Get Ready!", Game1.answerQuestionPos + new Vector2(100, 280), Color.White);
                    }
                    else if (nextPlayer == 2)
                    {
                        spriteBatch.Draw(Game1.playerProfile[2].GamerPicture, Game1.answerQuestionPos + new Vector2(400, 200), Color.White);
                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[2], Game1.answerQuestionPos + new Vector2(490, 200), Color.White);
                    
                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontHuge, "Get Ready!", Game1.answerQuestionPos + new Vector2(100, 280), Color.White);
                    }
                    else if (nextPlayer == 3)
                    {
                        spriteBatch.Draw(Game1.playerProfile[3].GamerPicture, Game1.answerQuestionPos + new Vector2(400, 200), Color.White);
                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[3], Game1.answerQuestionPos + new Vector2(490, 200), Color.White);
                    
                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontHuge, "Get Ready!", Game1.answerQuestionPos + new Vector2(100, 280), Color.White);
                    }
                }
                else
                {                                  
                    // Question setup. It runs once per question because it ends by clearing
                    // GameScreen.go, so the next frame draws the question instead. Next(0, 8)
                    // excludes 8, so all eight categories can come up.
                    catSelect = random.Next(0, 8);
                    switch (catSelect)
                    {
                        case 0: GameScreen.currentCat = "history"; break;
                        case 1: GameScreen.currentCat = "sports"; break;
                        case 2: GameScreen.currentCat = "academy"; break;
                        case 3: GameScreen.currentCat = "entertainment"; break;
                        case 4: GameScreen.currentCat = "art"; break;
                        case 5: GameScreen.currentCat = "books"; break;
                        case 6: GameScreen.currentCat = "geography"; break;
                        case 7: GameScreen.currentCat = "science"; break;
                    }

                    switch (GameScreen.currentCat)
                    {
                        // Points questions and NumberOfTimesUsed at the same category, so
                        // selectedRecord indexes both.
                        case "history":
                            questions = Game1.historyQuestions;
                            NumberOfTimesUsed = Game1.historyCount.GetElementsByTagName("NumberOfTimesUsed");
                            break;
                        case "sports":
                            questions = Game1.sportsQuestions;
                            NumberOfTimesUsed = Game1.sportsCount.GetElementsByTagName("NumberOfTimesUsed");
                            break;
                        case "academy":
                            questions = Game1.academyQuestions;
                            NumberOfTimesUsed = Game1.academyCount.GetElementsByTagName("NumberOfTimesUsed");
                            break;
                        case "entertainment":
                            questions = Game1.entertainmentQuestions;
                            NumberOfTimesUsed = Game1.entertainmentCount.GetElementsByTagName("NumberOfTimesUsed");
                            break;
                        case "art":
                            questions = Game1.artQuestions;
                            NumberOfTimesUsed = Game1.artCount.GetElementsByTagName("NumberOfTimesUsed");
                            break;
                        case "books":
                            questions = Game1.booksQuestions;
                            NumberOfTimesUsed = Game1.booksCount.GetElementsByTagName("NumberOfTimesUsed");
                            break;
                        case "geography":
                            questions = Game1.geographyQuestions;
                            NumberOfTimesUsed = Game1.geographyCount.GetElementsByTagName("NumberOfTimesUsed");
                            break;
                        case "science":
                            questions = Game1.scienceQuestions;
                            NumberOfTimesUsed = Game1.scienceCount.GetElementsByTagName("NumberOfTimesUsed");
                            break;
                    }

                    // In trial mode only the first 11 records can be picked.
                    if (Guide.IsTrialMode)
                    {
                        numberOfQuestions = 11;
                    }
                    else
                    {
                        numberOfQuestions = questions.Count;
                    }

                    // Scans every usage counter in the category, not only the first
                    // numberOfQuestions, for the lowest and highest count. Example: counts 3, 1,
                    // 2, 1 give min 1 and max 3. If the list is empty, min and max keep the values
                    // from the previous question.
                    for (int i = 0; i < NumberOfTimesUsed.Count; i++)
                    {
                        if (i == 0)
                        {
                            min = Convert.ToInt32(NumberOfTimesUsed[i].InnerText);
                            max = Convert.ToInt32(NumberOfTimesUsed[i].InnerText);
                        }
                        else
                        {
                            tempMin = Convert.ToInt32(NumberOfTimesUsed[i].InnerText);
                            if (tempMin < min)
                            {
                                min = tempMin;
                            }
                            tempMax = Convert.ToInt32(NumberOfTimesUsed[i].InnerText);
                            if (tempMax > max)
                            {
                                max = tempMax;
                            }
                        }
                    }

                    //Random Question
                    selectedRecord = random.Next(0, numberOfQuestions);

                    //If there have been more than min times used, calculate a new quesion
                    if (Convert.ToInt32(NumberOfTimesUsed[selectedRecord].InnerText) > min)
                    {
                        // Retries when the first pick was used more than the minimum. The loop
                        // from min to max allows max - min + 1 new picks and stops at the first
                        // question used exactly min times. Example: min 1 and max 3 allow three
                        // retries; if all of them miss, the last pick stands even though it was
                        // used more. min covers all questions while picks come only from the first
                        // numberOfQuestions, so in trial mode every retry can miss.
                        for (int i = min; i <= max; i++)
                        {
                            selectedRecord = random.Next(0, numberOfQuestions);
                            if (Convert.ToInt32(NumberOfTimesUsed[selectedRecord].InnerText) == min)
                            {
                                break;
                            }
                        }
                    }

                    settings.Indent = true;

                    // Counts this use and writes it back into the element text, so the next pick
                    // in this category sees the new count.
                    count = Convert.ToInt32(NumberOfTimesUsed[selectedRecord].InnerText);
                    count++;
                    NumberOfTimesUsed[selectedRecord].InnerText = Convert.ToString(count);

                    // Saves the category's usage counts. The game's container on the device is
                    // opened if it is not already open, the count document is saved under
                    // IntroScreen.devicePath and loaded back from the same file, and the container
                    // is closed. A disconnected device sets deviceError. Any exception also sets
                    // deviceError, and the catch closes the container if it was open.
                    try
                    {
                        if (IntroScreen.device.IsConnected && !deviceError)
                        {
                            Game1.gameSettings.gameDevice = IntroScreen.device;

                            if (IntroScreen.containerOpen == false)
                            {
                                Game1.gameSettings.gameContainer = IntroScreen.device.OpenContainer(Game1.gameSettings.gameName);
                                IntroScreen.containerOpen = true;
                            }

                        }
                        else
                        {
                            deviceError = true;
                        }

                        if (!deviceError)
                        {
                            // Each category has its own file under the device path. Saving and
                            // then loading the same path replaces the in-memory document with what
                            // was just written.
                            switch (GameScreen.currentCat)
                            {
                                case "history":
                                    Game1.historyCount.Save(System.IO.Path.Combine(IntroScreen.devicePath, "history-count.xml"));
                                    Game1.historyCount.Load(System.IO.Path.Combine(IntroScreen.devicePath, "history-count.xml"));
                                    break;
                                case "sports":
                                    Game1.sportsCount.Save(System.IO.Path.Combine(IntroScreen.devicePath, "sports-count.xml"));
                                    Game1.sportsCount.Load(System.IO.Path.Combine(IntroScreen.devicePath, "sports-count.xml"));
                                    break;
                                case "academy":
                                    Game1.academyCount.Save(System.IO.Path.Combine(IntroScreen.devicePath, "academy-count.xml"));
                                    Game1.academyCount.Load(System.IO.Path.Combine(IntroScreen.devicePath, "academy-count.xml"));
                                    break;
                                case "entertainment":
                                    Game1.entertainmentCount.Save(System.IO.Path.Combine(IntroScreen.devicePath, "entertainment-count.xml"));
                                    Game1.entertainmentCount.Load(System.IO.Path.Combine(IntroScreen.devicePath, "entertainment-count.xml"));
                                    break;
                                case "art":
                                    Game1.artCount.Save(System.IO.Path.Combine(IntroScreen.devicePath, "art-count.xml"));
                                    Game1.artCount.Load(System.IO.Path.Combine(IntroScreen.devicePath, "art-count.xml"));
                                    break;
                                case "books":
                                    Game1.booksCount.Save(System.IO.Path.Combine(IntroScreen.devicePath, "books-count.xml"));
                                    Game1.booksCount.Load(System.IO.Path.Combine(IntroScreen.devicePath, "books-count.xml"));
                                    break;
                                case "geography":
                                    Game1.geographyCount.Save(System.IO.Path.Combine(IntroScreen.devicePath, "geography-count.xml"));
                                    Game1.geographyCount.Load(System.IO.Path.Combine(IntroScreen.devicePath, "geography-count.xml"));
                                    break;
                                case "science":
                                    Game1.scienceCount.Save(System.IO.Path.Combine(IntroScreen.devicePath, "science-count.xml"));
                                    Game1.scienceCount.Load(System.IO.Path.Combine(IntroScreen.devicePath, "science-count.xml"));
                                    break;
                            }

                            Game1.gameSettings.gameContainer.Dispose();
                            IntroScreen.containerOpen = false;
                        }
                    }
                    catch (Exception)
                    {
                        if (IntroScreen.containerOpen)
                        {
                            Game1.gameSettings.gameContainer.Dispose();
                            IntroScreen.containerOpen = false;
                        }
                        deviceError = true;
                    }

                    // The question is wrapped to 30 characters per line and each answer to 24. The
                    // answers are split on \r\n below, so any other kind of break stays inside a
                    // single line entry.
                    q = WordWrap.Wrap(questions[selectedRecord].Question, 30);
                    correct = WordWrap.Wrap(questions[selectedRecord].CorrectAnswer, 24);
                    wrong1 = WordWrap.Wrap(questions[selectedRecord].WrongAnswer1, 24);
                    wrong2 = WordWrap.Wrap(questions[selectedRecord].WrongAnswer2, 24);
                    wrong3 = WordWrap.Wrap(questions[selectedRecord].WrongAnswer3, 24);

                    #region Text Positioning for Questions and Answers
                    // Builds the per-line offsets for each answer. With three or more lines, line
                    // k (counting from 0) gets y = 30 + 18(k+1), so the lines sit at 48, 66, 84
                    // and so on. For three, four or five lines, every line but the last is then
                    // raised by 27, 36 or 45; six or more lines are not raised. Example: three
                    // lines end at y 21, 39 and 84. Answers of one or two lines get the two fixed
                    // entries (0, 30) and (0, 0).
                    for (int i = 0; i <= 4; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                length = questions[selectedRecord].CorrectAnswer.Length;
                                linesCorrect = Regex.Split(correct, "\r\n");
                                correctOffset = new List<Vector2>();

                                if (linesCorrect.Length > 2)
                                {
                                    heightOffset = 30;
                                    widthOffset = 0;
                                    foreach (var line in linesCorrect)
                                    {
                                        heightOffset += 18;
                                        correctOffset.Add(new Vector2(widthOffset, heightOffset));
                                    }
                                    switch (linesCorrect.Length)
                                    {
                                        case 3:
                                            correctOffset[0] = correctOffset[0] + new Vector2(0f, -27);
                                            correctOffset[1] = correctOffset[1] + new Vector2(0f, -27);
                                            break;
                                        case 4:
                                            correctOffset[0] = correctOffset[0] + new Vector2(0f, -36);
                                            correctOffset[1] = correctOffset[1] + new Vector2(0f, -36);
                                            correctOffset[2] = correctOffset[2] + new Vector2(0f, -36);
                                            break;
                                        case 5:
                                            correctOffset[0] = correctOffset[0] + new Vector2(0f, -45);
                                            correctOffset[1] = correctOffset[1] + new Vector2(0f, -45);
                                            correctOffset[2] = correctOffset[2] + new Vector2(0f, -45);
                                            correctOffset[3] = correctOffset[3] + new Vector2(0f, -45);
                                            break;
                                    }
                                }
                                else
                                {
                                    heightOffset = 30;
                                    widthOffset = 0;

                                    correctOffset.Add(new Vector2(widthOffset, heightOffset));
                                    correctOffset.Add(new Vector2(0f, 0f));
                                }
                                break;
                            case 1:
                                length = questions[selectedRecord].WrongAnswer1.Length;
                                // The first wrong answer follows the same line layout rules as the
                                // correct one.
                                linesWrong1 = Regex.Split(wrong1, "\r\n");
                                wrong1Offset = new List<Vector2>();

                                if (linesWrong1.Length > 2)
                                {
                                    heightOffset = 30;
                                    widthOffset = 0;
                                    foreach (var line in linesWrong1)
                                    {
                                        heightOffset += 18;
                                        wrong1Offset.Add(new Vector2(widthOffset, heightOffset));
                                    }
                                    switch (linesWrong1.Length)
                                    {
                                        case 3:
                                            wrong1Offset[0] = wrong1Offset[0] + new Vector2(0f, -27);
                                            wrong1Offset[1] = wrong1Offset[1] + new Vector2(0f, -27);
                                            break;
                                        case 4:
                                            wrong1Offset[0] = wrong1Offset[0] + new Vector2(0f, -36);
                                            wrong1Offset[1] = wrong1Offset[1] + new Vector2(0f, -36);
                                            wrong1Offset[2] = wrong1Offset[2] + new Vector2(0f, -36);
                                            break;
                                        case 5:
                                            wrong1Offset[0] = wrong1Offset[0] + new Vector2(0f, -45);
                                            wrong1Offset[1] = wrong1Offset[1] + new Vector2(0f, -45);
                                            wrong1Offset[2] = wrong1Offset[2] + new Vector2(0f, -45);
                                            wrong1Offset[3] = wrong1Offset[3] + new Vector2(0f, -45);
                                            break;
                                    }
                                }

                                else
                                {
                                    heightOffset = 30;
                                    widthOffset = 0;

                                    wrong1Offset.Add(new Vector2(widthOffset, heightOffset));
                                    wrong1Offset.Add(new Vector2(0f, 0f));
                                }
                                break;
                            case 2:
                                length = questions[selectedRecord].WrongAnswer2.Length;
                                // The second wrong answer follows the same line layout rules.
                                linesWrong2 = Regex.Split(wrong2, "\r\n");
                                wrong2Offset = new List<Vector2>();

                                if (linesWrong2.Length > 2)
                                {
                                    heightOffset = 30;
                                    widthOffset = 0;
                                    foreach (var line in linesWrong2)
                                    {
                                        heightOffset += 18;
                                        wrong2Offset.Add(new Vector2(widthOffset, heightOffset));
                                    }
                                    switch (linesWrong2.Length)
                                    {
                                        case 3:
                                            wrong2Offset[0] = wrong2Offset[0] + new Vector2(0f, -27);
                                            wrong2Offset[1] = wrong2Offset[1] + new Vector2(0f, -27);
                                            break;
                                        case 4:
                                            wrong2Offset[0] = wrong2Offset[0] + new Vector2(0f, -36);
                                            wrong2Offset[1] = wrong2Offset[1] + new Vector2(0f, -36);
                                            wrong2Offset[2] = wrong2Offset[2] + new Vector2(0f, -36);
                                            break;
                                        case 5:
                                            wrong2Offset[0] = wrong2Offset[0] + new Vector2(0f, -45);
                                            wrong2Offset[1] = wrong2Offset[1] + new Vector2(0f, -45);
                                            wrong2Offset[2] = wrong2Offset[2] + new Vector2(0f, -45);
                                            wrong2Offset[3] = wrong2Offset[3] + new Vector2(0f, -45);
                                            break;
                                    }
                                }

                                else
                                {
                                    heightOffset = 30;
                                    widthOffset = 0;

                                    wrong2Offset.Add(new Vector2(widthOffset, heightOffset));
                                    wrong2Offset.Add(new Vector2(0f, 0f));
                                }
                                break;
                            case 3:
                                length = questions[selectedRecord].WrongAnswer3.Length;
                                // The third wrong answer follows the same line layout rules.
                                linesWrong3 = Regex.Split(wrong3, "\r\n");
                                wrong3Offset = new List<Vector2>();

                                if (linesWrong3.Length > 2)
                                {
                                    heightOffset = 30;
                                    widthOffset = 0;
                                    foreach (var line in linesWrong3)
                                    {
                                        heightOffset += 18;
                                        wrong3Offset.Add(new Vector2(widthOffset, heightOffset));
                                    }
                                    switch (linesWrong3.Length)
                                    {
                                        case 3:
                                            wrong3Offset[0] = wrong3Offset[0] + new Vector2(0f, -27);
                                            wrong3Offset[1] = wrong3Offset[1] + new Vector2(0f, -27);
                                            break;
                                        case 4:
                                            wrong3Offset[0] = wrong3Offset[0] + new Vector2(0f, -36);
                                            wrong3Offset[1] = wrong3Offset[1] + new Vector2(0f, -36);
                                            wrong3Offset[2] = wrong3Offset[2] + new Vector2(0f, -36);
                                            break;
                                        case 5:
                                            wrong3Offset[0] = wrong3Offset[0] + new Vector2(0f, -45);
                                            wrong3Offset[1] = wrong3Offset[1] + new Vector2(0f, -45);
                                            wrong3Offset[2] = wrong3Offset[2] + new Vector2(0f, -45);
                                            wrong3Offset[3] = wrong3Offset[3] + new Vector2(0f, -45);
                                            break;
                                    }
                                }

                                else
                                {
                                    heightOffset = 30;
                                    widthOffset = 0;

                                    wrong3Offset.Add(new Vector2(widthOffset, heightOffset));
                                    wrong3Offset.Add(new Vector2(0f, 0f));
                                }
                                break;
                        }
                    }
                    #endregion 

                    // The upper bound is exclusive, so values 0 to 15 are drawn. Values 0-3 put
                    // the correct answer in position 1, 4-7 in position 2, 8-11 in position 3 and
                    // 12-15 in position 4.
                    answersRandom = random.Next(0, 16);

                    // Resets the per-question state. The answer phase is armed at once, with no
                    // buttons marked, no countdown running and the typewriter back at the start.
                    GameScreen.go = false;
                    counterTimer = 0;
                    answered = false;

                    doAnswerTimer = true;

                    missedAnswer1 = false;
                    missedAnswer2 = false;
                    missedAnswer3 = false;
                    missedAnswer4 = false;
                    displayAnswers = true;

                    nooneAnswered = false;
                    noAnswerEntered = false;
                    startQuestionCountdown = false;
                    
                    questionDelay = 0;

                    stopwatchQuestionTimer1 = 0;
                    stopwatchQuestionTimer2 = 0;
                    stopwatchQuestionTimer3 = 0;

                    // Both cards start at their resting offsets, so answerCardOffset.X == 230 holds at once
                    // and buzzing in is possible straight away.
                    answerCardOffset = new Vector2(230, 90);
                    questionCardOffset = new Vector2(-230, -90);

                    power = 650; //The power goes down everytick of the timer
                    points = 500; //The points awarded go down every tick after the //amount is power

                    buzzedIn = false;

                    // answerCardActive starts true and waitForDelay false, so Update's buzz-in
                    // check can fire on the very next frame.
                    answerCardActive = true;
                    waitForDelay = false;

                    lastChanceTimer = 0;

                    questionDrawn = false;

                    // Empty gamer slots are marked eliminated, so they are skipped in turn order
                    // and count as out in the exit checks.
                    if (Game1.gamer[0] == null)
                    {
                        gamer0Invalid = true;
                    }
                    if (Game1.gamer[1] == null)
                    {
                        gamer1Invalid = true;
                    }
                    if (Game1.gamer[2] == null)
                    {
                        gamer2Invalid = true;
                    }
                    if (Game1.gamer[3] == null)
                    {
                        gamer3Invalid = true;
                    }
                    // Moves every entry but the last of each offset list to the resting card
                    // position (230, 90). The last entry stays where it is; for one- or two-line
                    // answers, that is the (0, 0) entry.
                    for (int i = 0; i < correctOffset.Count - 1; i++)
                    {
                        correctOffset[i] = correctOffset[i] + new Vector2(230, 90);
                    }
                    for (int i = 0; i < wrong1Offset.Count - 1; i++)
                    {
                        wrong1Offset[i] = wrong1Offset[i] + new Vector2(230, 90);
                    }
                    for (int i = 0; i < wrong2Offset.Count - 1; i++)
                    {
                        wrong2Offset[i] = wrong2Offset[i] + new Vector2(230, 90);
                    }
                    for (int i = 0; i < wrong3Offset.Count - 1; i++)
                    {
                        wrong3Offset[i] = wrong3Offset[i] + new Vector2(230, 90);
                    }
                }
            }

            // Draws the cards while a question is on screen. The branch depends on whether the
            // answer card is active and whether it has reached its resting offset.
            if (displayAnswers && !GameScreen.go)
            {
                if (answerCardActive)
                {
                    // The card is still sliding toward its resting offset, so it is drawn at its
                    // current offset with the answer hand at angle 0.
                    if (answerCardOffset.X < 230)
                    {
                        spriteBatch.Draw(Game1.answerCard, Game1.questionCardPos + answerCardOffset, Color.White); //Animation 3
                        spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + answerCardOffset, Color.White);
                        spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + answerCardOffset, null, Color.White, 0, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);

                        // Each case sets answerPos and draws all four answers. Within each group
                        // of four codes the correct button stays the same and the three wrong
                        // answers change order over the other buttons.
                        switch (answersRandom)    //Randomize positioning of the questions
                        {
                            case 0: answerPos = 1; //Correct answer is in position 1

                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos1 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                                }

                                break;
                            case 1: answerPos = 1;

                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos1 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos3 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                                }
                                break;
                            case 2: answerPos = 1;

                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos1 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos2 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos4 + wrong1Offset[i], Color.Black);
                                }
                                break;
                            case 3: answerPos = 1;

                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos1 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos3 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos4 + wrong1Offset[i], Color.Black);
                                }
                                break;
                            case 4: answerPos = 2;

                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos1 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos2 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                                }
                                break;
                            case 5: answerPos = 2;

                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos1 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos2 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos3 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                                }
                                break;
                            case 6: answerPos = 2;

                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos2 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos4 + wrong1Offset[i], Color.Black);
                                }
                                break;
                            case 7: answerPos = 2;

                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos2 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos3 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos4 + wrong2Offset[i], Color.Black);
                                }
                                break;
                            case 8: answerPos = 3;

                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos1 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos3 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                                }
                                break;
                            case 9: answerPos = 3;

                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos1 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos3 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                                }
                                break;
                            case 10: answerPos = 3;

                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos3 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos4 + wrong1Offset[i], Color.Black);
                                }
                                break;
                            case 11: answerPos = 3;

                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos3 + correctOffset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos4 + wrong2Offset[i], Color.Black);
                                }
                                break;
                            case 12: answerPos = 4;

                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos1 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos3 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos4 + correctOffset[i], Color.Black);
                                }
                                break;
                            case 13: answerPos = 4;

                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos1 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos3 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos4 + correctOffset[i], Color.Black);
                                }
                                break;
                            case 14: answerPos = 4;

                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos3 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos4 + correctOffset[i], Color.Black);
                                }
                                break;
                            case 15: answerPos = 4;

                                for (int i = 0; i <= linesWrong3.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong1.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesWrong2.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                                }
                                for (int i = 0; i <= linesCorrect.Length - 1; i++)
                                {
                                    spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos4 + correctOffset[i], Color.Black);
                                }
                                break;
                        }

                        //Check the current bonus and adjust the answers as neccessary
                        if (GameScreen.currentPlayer == controllingGamer && GameScreen.currentBonus == "50-50")
                        {
                            if (answerCardOffset.X < 230 && buzzedIn && !missedAnswer1 && !missedAnswer2 && !missedAnswer3 && !missedAnswer4)
                            {
                                if (answerPos != 1)
                                {
                                    missedAnswer1 = true;
                                }
                                else
                                {
                                    missedAnswer2 = true;
                                }

                                if (answerPos != 3)
                                {
                                    missedAnswer3 = true;
                                }
                                else
                                {
                                    missedAnswer4 = true;
                                }

                                GameScreen.currentBonus = "None";
                            }
                        }
                        
                        // The question card is drawn after the answer text, so it lies on top of
                        // the sliding answer card.
                        spriteBatch.Draw(Game1.questionCard, Game1.questionCardPos + questionCardOffset, Color.White); //Animation 4
                        spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + questionCardOffset, Color.White);
                        spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + questionCardOffset, null, Color.White, stopwatchQuestionTimer1, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                        // After an answer the whole question shows. Before that only the first
                        // questionDelay characters show, which produces the typing effect.
                        if (answered)
                        {
                            spriteBatch.DrawString(ScreenManager.spriteFont, q, Game1.questionPos + questionCardOffset, Color.Black);
                        }
                        else
                        {
                            spriteBatch.DrawString(ScreenManager.spriteFont, q.Substring(0, questionDelay), Game1.questionPos + questionCardOffset, Color.Black);
                        }

                        // Reveals one character every three frames (questionTimer must pass 2).
                        // The count freezes while someone is signed out, the guide is open or
                        // storage has failed. Example: a 60-character question takes 180 frames.
                        if (questionDelay < q.Length && !displayAnswers)
                        {
                            if (!loggedOut && !Guide.IsVisible && !deviceError)
                            {
                                questionTimer++;
                            }

                            if (questionTimer > 2)
                            {
                                if (!loggedOut && !Guide.IsVisible && !deviceError)
                                {
                                    questionDelay++;
                                }

                                questionTimer = 0;
                            }
                        }
                        else if (questionDelay < q.Length && displayAnswers)
                        {
                            //If the question comes back up in the correct answer card, show the question the whole time
                            if (missedAnswer1 || missedAnswer2 || missedAnswer3 || missedAnswer4 || noAnswerEntered)
                            {
                                // The full question is drawn at the question card's fixed resting
                                // offset, not at the current one.
                                spriteBatch.DrawString(ScreenManager.spriteFont, q, Game1.questionPos + new Vector2(-230, -90), Color.Black);
                            }
                        }
                        else
                        {
                           // The text is fully revealed, so the question countdown may begin.
                           startQuestionCountdown = true;
                        }
                    }
                    else
                    {
                        // Card at rest. Both cards and stopwatches are drawn, with an X on each
                        // missed button and a check on the correct button once it has been
                        // answered or no one answered.
                        spriteBatch.Draw(Game1.questionCard, Game1.questionCardPos + questionCardOffset, Color.White);
                        spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + questionCardOffset, Color.White);

                        // The question hand turns only while the countdown runs and has not yet
                        // run out; otherwise it rests at angle 0.
                        if (startQuestionCountdown && !nooneAnswered)
                        {
                            spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + questionCardOffset, null, Color.White, stopwatchQuestionTimer1, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f); //FOLLOW THESE TWO, IF CHANGED ALSO CHANGE IN PLAYER DRAW
                        }
                        else
                        {
                            spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + questionCardOffset, null, Color.White, 0, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                        }

                        spriteBatch.Draw(Game1.answerCard, Game1.questionCardPos + answerCardOffset, Color.White);
                        spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + answerCardOffset, Color.White);

                        // Each marked button gets two marks, 60 and 107 pixels to its left. An X
                        // takes priority over the check on the same button.
                        if (missedAnswer1)
                        {
                            spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-60, 20), Color.White);
                            spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-107, 20), Color.White);
                        }
                        else if (answerPos == 1 && answered || nooneAnswered && answerPos == 1)
                        {
                            spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-60, 20), Color.White);
                            spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-107, 20), Color.White);
                        }
                        if (missedAnswer2)
                        {
                            spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-60, 20), Color.White);
                            spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-107, 20), Color.White);
                        }
                        else if (answerPos == 2 && answered || nooneAnswered && answerPos == 2)
                        {
                            spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-60, 20), Color.White);
                            spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-107, 20), Color.White);
                        }
                        if (missedAnswer3)
                        {
                            spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-60, 20), Color.White);
                            spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-107, 20), Color.White);
                        }
                        else if (answerPos == 3 && answered || nooneAnswered && answerPos == 3)
                        {
                            spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-60, 20), Color.White);
                            spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-107, 20), Color.White);
                        }
                        if (missedAnswer4)
                        {
                            spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-60, 20), Color.White);
                            spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-107, 20), Color.White);
                        }
                        else if (answerPos == 4 && answered || nooneAnswered && answerPos == 4)
                        {
                            spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-60, 20), Color.White);
                            spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-107, 20), Color.White);
                        }

                        // The answer hand turns with stopwatchQuestionTimer2 while the answer
                        // timer runs, and rests at 0 otherwise.
                        if (!doAnswerTimer)
                        {
                            spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + answerCardOffset, null, Color.White, 0, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                        }
                        else
                        {
                            spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + answerCardOffset, null, Color.White, stopwatchQuestionTimer2, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                        }
                        // The full question is drawn last so it sits on top of the question card.
                        spriteBatch.DrawString(ScreenManager.spriteFont, q, Game1.questionPos + questionCardOffset, Color.Black);
                    }
                }
                else //Grow card back to position without answer choices
                {
                    spriteBatch.Draw(Game1.answerCard, Game1.questionCardPos + answerCardOffset, Color.White); //Animation 2
                    spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + answerCardOffset, Color.White);

                    // In this inactive-card layout the check appears only after an answer, not
                    // after a time-out.
                    if (missedAnswer1)
                    {
                        spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-60, 20), Color.White);
                        spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-107, 20), Color.White);
                    }
                    else if (answerPos == 1 && answered)
                    {
                        spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-60, 20), Color.White);
                        spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-107, 20), Color.White);
                    }
                    if (missedAnswer2)
                    {
                        spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-60, 20), Color.White);
                        spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-107, 20), Color.White);
                    }
                    else if (answerPos == 2 && answered)
                    {
                        spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-60, 20), Color.White);
                        spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-107, 20), Color.White);
                    }
                    if (missedAnswer3)
                    {
                        spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-60, 20), Color.White);
                        spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-107, 20), Color.White);
                    }
                    else if (answerPos == 3 && answered)
                    {
                        spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-60, 20), Color.White);
                        spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-107, 20), Color.White);
                    }
                    if (missedAnswer4)
                    {
                        spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-60, 20), Color.White);
                        spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-107, 20), Color.White);
                    }
                    else if (answerPos == 4 && answered)
                    {
                        spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-60, 20), Color.White);
                        spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-107, 20), Color.White);
                    }

                    spriteBatch.Draw(Game1.questionCard, Game1.questionCardPos + questionCardOffset, Color.White);
                    spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + questionCardOffset, Color.White);
                    // Same typewriter reveal as in the sliding layout: one character every three
                    // active frames.
                    if (questionDelay < q.Length && !displayAnswers)
                    {
                        if (!loggedOut && !Guide.IsVisible && !deviceError)
                        {
                            questionTimer++;
                        }

                        if (questionTimer > 2)
                        {
                            if (!loggedOut && !Guide.IsVisible && !deviceError)
                            {
                                questionDelay++;
                            }

                            questionTimer = 0;
                        }
                    }
                    else if (questionDelay < q.Length && displayAnswers && !answered)
                    {
                        //If the question comes back up in the correct answer card, show the question the whole time
                        if ((missedAnswer1 || missedAnswer2 || missedAnswer3 || missedAnswer4) && GameScreen.currentBonus != "BonusUsed" || noAnswerEntered)
                        {
                            // questionDrawn keeps the partial text below from being drawn over
                            // this full text.
                            spriteBatch.DrawString(ScreenManager.spriteFont, q, Game1.questionPos + questionCardOffset, Color.Black);
                            questionDrawn = true;
                        }
                    }
                    else
                    {
                        startQuestionCountdown = true;
                    }

                    // After an answer the full question shows; otherwise the partial text shows,
                    // unless the full text was already drawn this frame.
                    if (answered)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont, q, Game1.questionPos + questionCardOffset, Color.Black);
                    }
                    else if (!questionDrawn)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont, q.Substring(0, questionDelay), Game1.questionPos + questionCardOffset, Color.Black);
                    }
                }

                // Answer countdown. It runs only at the resting card and while no new question is
                // pending.
                if (doAnswerTimer && answerCardOffset.X == 230 && !GameScreen.go)
                {
                    if (!answered)
                    {
                        if (points > 0)
                        {
                            // delayTimer is set back to 100 every frame of this phase, which is
                            // the grace period: counterTimer climbs to 100 before any point is
                            // lost. The hand step is 1.01583511557 / 100, about 0.0102 radians per
                            // frame.
                            delayTimer = 100;
                            adjustedStopwatchTimer = 1.01583511557f / delayTimer;

                            if (counterTimer >= delayTimer)
                            {
                                // Fast phase: one point per frame, from 500 down to 199, which
                                // takes 301 frames.
                                if (points >= 200)
                                {
                                    if (!loggedOut && !Guide.IsVisible && !deviceError)
                                    {
                                        points -= 1;
                                    }
                                }
                                else 
                                {                                    
                                    // Slow phase below 200 points: a point goes every third frame
                                    // down to 100, which takes about 297 frames.
                                    if (!loggedOut && !Guide.IsVisible && !deviceError)
                                    {
                                        ticksAnswerTimer++;
                                    }

                                    if (ticksAnswerTimer >= 3)
                                    {
                                        if (points > 100)
                                        {
                                            if (!loggedOut && !Guide.IsVisible && !deviceError)
                                            {
                                                points -= 1;
                                            }
                                        }
                                        else
                                        {
                                            // Last chance at 100 points. lastChanceTimer counts 25
                                            // slow ticks, and the 26th tick, about 78 frames in,
                                            // sets points to zero. The next frame then takes the
                                            // time-out branch below. delayTimer is set back to 100
                                            // on the following frame, so this 25 only matters for
                                            // this comparison.
                                            delayTimer = 25;
                                            if (lastChanceTimer >= delayTimer)
                                            {
                                                points = 0;
                                                playerScore = 0;
                                            }
                                            else
                                            {
                                                if (!loggedOut && !Guide.IsVisible && !deviceError)
                                                {
                                                    lastChanceTimer++; //Ends the answer timer for 0 points
                                                }
                                            }
                                        }
                                        ticksAnswerTimer = 0;
                                    } 
                                }
                            }
                            else
                            {
                                if (!loggedOut && !Guide.IsVisible && !deviceError)
                                {
                                    counterTimer++;
                                }
                            }

                            if (!loggedOut && !Guide.IsVisible && !deviceError)
                            {
                                // The answer hand advances only on active frames, in step with the
                                // points.
                                stopwatchQuestionTimer2 = stopwatchQuestionTimer2 + adjustedStopwatchTimer;
                            }

                            // The points shown are the ones a correct press would earn in this
                            // frame.
                            spriteBatch.DrawString(ScreenManager.spriteFont, "Points: " + points, Game1.pointsPos + new Vector2(-60, -17), Color.White);
                        }
                        else
                        {
                            // Points ran out. This is treated like a wrong answer with score 0, so
                            // the next Update eliminates the slot. No button is marked as missed.
                            waitForDelay = true;
                            playerScore = 0;
                            buzzedIn = false;
                            calcScore = true;
                            delayTimer = 300;
                            answered = true;
                            Game1.soundBank.PlayCue("buzzer02");
                        }
                    }
                    else
                    {
                        // Result wait. counterTimer continues from where the grace counter stopped
                        // until it passes delayTimer, which is 300 after an answer. Example:
                        // answered after the grace period, counterTimer is 100, so the result
                        // shows for 201 frames; answered at frame 40 of the grace period, it shows
                        // for 261 frames.
                        spriteBatch.DrawString(ScreenManager.spriteFont, "Points: " + points, Game1.pointsPos + new Vector2(-60, -17), Color.White);
                        if (!loggedOut && !Guide.IsVisible && !deviceError)
                        {
                            counterTimer++;
                        }

                        // Hands over to the splash for the next player, which is followed by a new
                        // question.
                        if (counterTimer > delayTimer)
                        {
                            waitForDelay = false;
                            switchPlayers = true;
                            GameScreen.go = true;
                        }
                    }
                }

                // Alternative countdown. It deactivates the answer card, drains power by one per
                // frame and turns a hand by 0.0212625 radians per frame. Both hands are drawn at
                // the fixed resting offsets.
                if (doQuestionTimer && !nooneAnswered && !GameScreen.go)
                {
                    answerCardActive = false;

                    if (!loggedOut && !Guide.IsVisible && !deviceError)
                    {
                        power -= 1;
                    }
                    if (!loggedOut && !Guide.IsVisible && !deviceError)
                    {
                        stopwatchQuestionTimer3 = stopwatchQuestionTimer3 + 0.0212625f;
                    }

                    spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + new Vector2(230, 90), null, Color.White, stopwatchQuestionTimer2, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                    spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + new Vector2(-230, -90), null, Color.White, stopwatchQuestionTimer3, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);

                    // Once power is spent, no one has answered. After delayTimer frames, play
                    // moves to the next question while currentQuestion is below
                    // Game1.numberOfQuestions.
                    if (power <= 0)
                    {
                        answerCardActive = true;
                        nooneAnswered = true;
                        if (!loggedOut && !Guide.IsVisible && !deviceError)
                        {
                            counterTimer++;
                        }

                        if (counterTimer > delayTimer)
                        {
                            if (currentQuestion < Game1.numberOfQuestions)
                                {
                                    if (!loggedOut && !Guide.IsVisible && !deviceError)
                                    {
                                        currentQuestion++;
                                    }
                                    switchPlayers = true;
                                    GameScreen.go = true;
                                }

                            else
                            {
                                //Determine the winner and advance to the next round
                                currentQuestion = 1;
                                // Past the last question, the counter is reset and the transition
                                // screen takes over with all four placement flags cleared.
                                GameScreen.stopRespin = false;
                                TransitionScreen.backToGame = true;
                                TransitionScreen.counter = 0;
                                TransitionScreen.placed[0] = false;
                                TransitionScreen.placed[1] = false;
                                TransitionScreen.placed[2] = false;
                                TransitionScreen.placed[3] = false;
                                ScreenManager.gameState = GameState.Transition;
                            }
                        }
                    }
                }

                // Wait after a question time-out. counterTimer was reset to 0 and delayTimer set
                // to 500 by the question countdown, so the answer stays shown for 501 active
                // frames before play moves on as after an answer.
                if (nooneAnswered && !GameScreen.go)
                {
                    answerCardActive = true; 

                    if (!loggedOut && !Guide.IsVisible && !deviceError)
                    {
                        counterTimer++;
                    }

                    if (counterTimer > delayTimer)
                    {
                        waitForDelay = false;
                        switchPlayers = true;
                        GameScreen.go = true;
                    }
                }

                // Slides the answer card toward (230, 90) and the question card toward (-230,
                // -90). This runs only while the correct answer's first offset is left of 230.
                // Each card moves slowly near its ends and twice as fast in between.
                if (answerCardActive && correctOffset[0].X < 230 && !loggedOut)
                {
                    #region Animate the Cards and Questions
                    // The question card's steps mirror the answer card's: half speed above -25 and
                    // below -225, full speed in between.
                    if (questionCardOffset.X > -25)
                    {
                        questionCardStep = new Vector2(-1.25f, -0.5f);
                    }
                    else if (questionCardOffset.X <= -25 && questionCardOffset.X >= -225)
                    {
                        questionCardStep = new Vector2(-2.5f, -1f);
                    }
                    else
                    {
                        questionCardStep = new Vector2(-1.25f, -0.5f);
                    }

                    if (questionCardOffset.X < -230)
                    {
                        questionCardOffset.X = -230;
                    }
                    if (questionCardOffset.Y < -90)
                    {
                        questionCardOffset.Y = -90;
                    }

                    // The steps are exact binary fractions, so from 0 the answer card lands
                    // exactly on 230: 20 steps of 1.25 reach 25, 80 steps of 2.5 reach 225 and 4
                    // steps of 1.25 reach 230, 104 frames in all. Update compares X with 230 using
                    // ==, so other step sizes must still land exactly on 230. The clamps are
                    // applied before the step is added.
                    if (answerCardOffset.X < 25)
                    {
                        answerCardStep = new Vector2(1.25f, 0.5f);
                    }
                    else if (answerCardOffset.X >= 25 && answerCardOffset.X < 225)
                    {
                        answerCardStep = new Vector2(2.5f, 1f);
                    }
                    else
                    {
                        answerCardStep = new Vector2(1.25f, 0.5f);
                    }

                    if (answerCardOffset.X > 230)
                    {
                        answerCardOffset.X = 230;
                    }
                    if (answerCardOffset.Y > 90)
                    {
                        answerCardOffset.Y = 90;
                    }

                    answerCardOffset += answerCardStep; //Animation 1
                    questionCardOffset += questionCardStep;

                    // The text offsets move by the answer card's step, except the last entry of
                    // each list.
                    for (int i = 0; i < correctOffset.Count - 1; i++)
                    {
                        correctOffset[i] = correctOffset[i] + answerCardStep;
                    }
                    for (int i = 0; i < wrong1Offset.Count - 1; i++)
                    {
                        wrong1Offset[i] = wrong1Offset[i] + answerCardStep;
                    }
                    for (int i = 0; i < wrong2Offset.Count - 1; i++)
                    {
                        wrong2Offset[i] = wrong2Offset[i] + answerCardStep;
                    }
                    for (int i = 0; i < wrong3Offset.Count - 1; i++)
                    {
                        wrong3Offset[i] = wrong3Offset[i] + answerCardStep;
                    }
                    #endregion
                }

                // Draws the answer text once the card has reached its resting offset, or while a
                // new question is pending.
                if (answerCardOffset.X >= 230 || GameScreen.go)
                {
                    // Layout codes: 0 puts correct, wrong 1, wrong 2 and wrong 3 on buttons 1 to
                    // 4. Code 1 orders them correct, wrong 2, wrong 1, wrong 3; code 2 correct,
                    // wrong 3, wrong 2, wrong 1; code 3 correct, wrong 2, wrong 3, wrong 1. Codes
                    // 4 to 15 put the correct answer on button 2, 3 or 4, with the wrong answers
                    // arranged in the same way. The answerPos set here is what Update checks
                    // presses against.
                    switch (answersRandom) //Randomize positioning of the questions
                    {
                        case 0: answerPos = 1; //Correct answer is in position 1

                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos1 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                            }

                            break;
                        case 1: answerPos = 1;

                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos1 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos3 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                            }
                            break;
                        case 2: answerPos = 1;

                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos1 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos2 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos4 + wrong1Offset[i], Color.Black);
                            }
                            break;
                        case 3: answerPos = 1;

                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos1 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos3 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos4 + wrong1Offset[i], Color.Black);
                            }
                            break;
                        case 4: answerPos = 2;

                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos1 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos2 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                            }
                            break;
                        case 5: answerPos = 2;

                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos1 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos2 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos3 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                            }
                            break;
                        case 6: answerPos = 2;

                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos2 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos4 + wrong1Offset[i], Color.Black);
                            }
                            break;
                        case 7: answerPos = 2;

                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos2 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos3 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos4 + wrong2Offset[i], Color.Black);
                            }
                            break;
                        case 8: answerPos = 3;

                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos1 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos3 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                            }
                            break;
                        case 9: answerPos = 3;

                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos1 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos3 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos4 + wrong3Offset[i], Color.Black);
                            }
                            break;
                        case 10: answerPos = 3;

                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos3 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos4 + wrong1Offset[i], Color.Black);
                            }
                            break;
                        case 11: answerPos = 3;

                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos3 + correctOffset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos4 + wrong2Offset[i], Color.Black);
                            }
                            break;
                        case 12: answerPos = 4;

                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos1 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos3 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos4 + correctOffset[i], Color.Black);
                            }
                            break;
                        case 13: answerPos = 4;

                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos1 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos3 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos4 + correctOffset[i], Color.Black);
                            }
                            break;
                        case 14: answerPos = 4;

                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos2 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos3 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos4 + correctOffset[i], Color.Black);
                            }
                            break;
                        case 15: answerPos = 4;

                            for (int i = 0; i <= linesWrong3.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong3[i], Game1.answerButtonPos1 + wrong3Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong1.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong1[i], Game1.answerButtonPos2 + wrong1Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesWrong2.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesWrong2[i], Game1.answerButtonPos3 + wrong2Offset[i], Color.Black);
                            }
                            for (int i = 0; i <= linesCorrect.Length - 1; i++)
                            {
                                spriteBatch.DrawString(ScreenManager.spriteFont, linesCorrect[i], Game1.answerButtonPos4 + correctOffset[i], Color.Black);
                            }
                            break;
                    }
                }

                // Question countdown. It drains power by one per frame and turns the question hand
                // 0.00969230676 radians per frame; from 650 that is 650 frames and about 6.3
                // radians. At zero the answers show with the correct one marked, and the 500-frame
                // wait for no answer starts from 0.
                if (startQuestionCountdown && !GameScreen.go)
                {
                    if (!loggedOut && !Guide.IsVisible && !deviceError)
                    {
                        power -= 1;
                    }
                    if (!loggedOut && !Guide.IsVisible && !deviceError)
                    {
                        stopwatchQuestionTimer1 = stopwatchQuestionTimer1 + 0.00969230676f;
                    }

                    if (power <= 0)
                    {
                        displayAnswers = true;
                        counterTimer = 0;
                        delayTimer = 500;
                        nooneAnswered = true;
                    }
                }
            }

            // The category title is drawn over the question card while a question is up or the
            // exit wipe runs. Each title has its own x offset.
            if (!GameScreen.go || TransitionScreen.goExitScreenWipe)
            {
                switch (GameScreen.currentCat)
                {
                    case "history": spriteBatch.DrawString(ScreenManager.spriteFont28, "History & Culture", Game1.questionPos + questionCardOffset + new Vector2(65, -41), Color.White); //Question is 55, questionCardOffset is 35
                        break;                                                                                                          //Category name questionCardOffset is 9
                    case "sports": spriteBatch.DrawString(ScreenManager.spriteFont28, "Sports & Games", Game1.questionPos + questionCardOffset + new Vector2(115, -41), Color.White);
                        break;
                    case "academy": spriteBatch.DrawString(ScreenManager.spriteFont28, "The Academy", Game1.questionPos + questionCardOffset + new Vector2(140, -41), Color.White);
                        break;
                    case "entertainment": spriteBatch.DrawString(ScreenManager.spriteFont28, "Entertainment", Game1.questionPos + questionCardOffset + new Vector2(120, -41), Color.White);
                        break;
                    case "art": spriteBatch.DrawString(ScreenManager.spriteFont28, "Art & Artists", Game1.questionPos + questionCardOffset + new Vector2(120, -41), Color.White);
                        break;
                    case "books": spriteBatch.DrawString(ScreenManager.spriteFont28, "Books & Authors", Game1.questionPos + questionCardOffset + new Vector2(95, -41), Color.White);
                        break;
                    case "geography": spriteBatch.DrawString(ScreenManager.spriteFont28, "Geography", Game1.questionPos + questionCardOffset + new Vector2(160, -41), Color.White);
                        break;
                    case "science": spriteBatch.DrawString(ScreenManager.spriteFont28, "Science", Game1.questionPos + questionCardOffset + new Vector2(190, -41), Color.White);
                        break;
                }
            }

            // Four fixed player cards, one per player number. Player k's card follows gamer slot
            // Game1.playerGamerIndex[k]. The controller's card is lit and gets an arrow while it
            // holds control. An eliminated player's card uses playerCardInvalid, and a player
            // number without a name gets playerCardEmpty.
            if (Game1.playerName[0] != null)
            {
                if (controllingGamer == Game1.playerGamerIndex[0] && buzzedIn)
                {
                    spriteBatch.Draw(Game1.arrow, Game1.playerCardCenter + new Vector2(-354, -15), Color.White); 
                    spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                }
                else if (Game1.playerGamerIndex[0] == 0 && gamer0Invalid || Game1.playerGamerIndex[0] == 1 && gamer1Invalid || Game1.playerGamerIndex[0] == 2 && gamer2Invalid || Game1.playerGamerIndex[0] == 3 && gamer3Invalid)
                {
                    // Right after answering, the controller's card stays normal even if that
                    // answer has just eliminated it.
                    if (!answered || answered && controllingGamer != Game1.playerGamerIndex[0])
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                    }
                }
                else
                {
                    spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                }
                // Shows the name, the rank from the last ranking pass and the running total.
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[0], Game1.playerCardCenter + new Vector2(-347, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[0], Game1.playerCardCenter + new Vector2(-337, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[0]) + " pts", Game1.playerCardCenter + new Vector2(-268, 60), Color.White);
            }
            else
            {
                spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
            }

            // Player 1's card, same rules, at its own x position.
            if (Game1.playerName[1] != null)
            {
                if (controllingGamer == Game1.playerGamerIndex[1] && buzzedIn)
                {
                    spriteBatch.Draw(Game1.arrow, Game1.playerCardCenter + new Vector2(-107, -15), Color.White); 
                    spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                }
                else if (Game1.playerGamerIndex[1] == 0 && gamer0Invalid || Game1.playerGamerIndex[1] == 1 && gamer1Invalid || Game1.playerGamerIndex[1] == 2 && gamer2Invalid || Game1.playerGamerIndex[1] == 3 && gamer3Invalid)
                {
                    if (!answered || answered && controllingGamer != Game1.playerGamerIndex[1])
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                    }
                }
                else
                {
                    spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                }
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[1], Game1.playerCardCenter + new Vector2(-100, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[1], Game1.playerCardCenter + new Vector2(-90, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[1]) + " pts", Game1.playerCardCenter + new Vector2(-18, 60), Color.White);
            }
            else
            {
                spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
            }

            // Player 2's card, same rules.
            if (Game1.playerName[2] != null)
            {
                if (controllingGamer == Game1.playerGamerIndex[2] && buzzedIn)
                {
                    spriteBatch.Draw(Game1.arrow, Game1.playerCardCenter + new Vector2(141, -15), Color.White);
                    spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
                }
                else if (Game1.playerGamerIndex[2] == 0 && gamer0Invalid || Game1.playerGamerIndex[2] == 1 && gamer1Invalid || Game1.playerGamerIndex[2] == 2 && gamer2Invalid || Game1.playerGamerIndex[2] == 3 && gamer3Invalid)
                {
                    if (!answered || answered && controllingGamer != Game1.playerGamerIndex[2])
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
                    }
                }
                else
                {
                    spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
                }
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[2], Game1.playerCardCenter + new Vector2(145, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[2], Game1.playerCardCenter + new Vector2(155, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[2]) + " pts", Game1.playerCardCenter + new Vector2(227, 60), Color.White);
            }
            else
            {
                spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
            }

            // Player 3's card, same rules.
            if (Game1.playerName[3] != null)
            {
                if (controllingGamer == Game1.playerGamerIndex[3] && buzzedIn)
                {
                    spriteBatch.Draw(Game1.arrow, Game1.playerCardCenter + new Vector2(385, -15), Color.White); 
                    spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
                }
                else if (Game1.playerGamerIndex[3] == 0 && gamer0Invalid || Game1.playerGamerIndex[3] == 1 && gamer1Invalid || Game1.playerGamerIndex[3] == 2 && gamer2Invalid || Game1.playerGamerIndex[3] == 3 && gamer3Invalid)
                {
                    if (!answered || answered && controllingGamer != Game1.playerGamerIndex[3])
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
                    }
                }
                else
                {
                    spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
                }
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[3], Game1.playerCardCenter + new Vector2(391, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[3], Game1.playerCardCenter + new Vector2(401, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[3]) + " pts", Game1.playerCardCenter + new Vector2(474, 60), Color.White);
            }
            else
            {
                spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
            }

            // Exit wipe. Bars 1 and 3 slide in from the left and bar 2 from the right, 20 pixels
            // per frame. Bars 1 and 2 stop at x 0. The wipe counts as done on the frame where bar
            // 3 is at x 0 or beyond.
            if (TransitionScreen.goExitScreenWipe)
            {
                if (GameScreen.bar1.X < 0)
                {
                    GameScreen.bar1 = GameScreen.bar1 + new Vector2(20, 0);
                }
                if (GameScreen.bar2.X > 0)
                {
                    GameScreen.bar2 = GameScreen.bar2 + new Vector2(-20, 0);
                }
                if (GameScreen.bar3.X < 0)
                {
                    GameScreen.bar3 = GameScreen.bar3 + new Vector2(20, 0);
                }
                else
                {
                    TransitionScreen.doneExitScreenWipe = true;
                }

                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
                spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
                spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
            }

            // Hands over to the tie breaker. Its flags are reset, continueScreenWipe is set, and
            // both exit-wipe flags are cleared.
            if (TransitionScreen.doneExitScreenWipe)
            {
                TransitionScreen.continueScreenWipe = true;
                TransitionScreen.doneExitScreenWipe = false;
                TransitionScreen.goExitScreenWipe = false;
                TieBreaker.tiedOnce = false;
                TieBreaker.doOnce = true;
                ScreenManager.gameState = GameState.TieBreaker;
            }

            // Draws the sign-out overlay for the gamer slot that left, until the same profile
            // returns or the game goes to the menu.
            if (loggedOut)
            {
                switch (loggedOutPlayer)
                {
                    case 0:
                        spriteBatch.Draw(Game1.logout1, Game1.questionCardPos, Color.White);
                        break;
                    case 1:
                        spriteBatch.Draw(Game1.logout2, Game1.questionCardPos, Color.White);
                        break;
                    case 2:
                        spriteBatch.Draw(Game1.logout3, Game1.questionCardPos, Color.White);
                        break;
                    case 3:
                        spriteBatch.Draw(Game1.logout4, Game1.questionCardPos, Color.White);
                        break;
                }
            }

            // Storage error. The error image shows for 501 frames, then the error is cleared and
            // the game restarts at the intro screen with resetIntro set.
            if (deviceError)
            {
                spriteBatch.Draw(Game1.deviceError2, Game1.questionCardPos, Color.White);
                counterError++;

                if (counterError > 500)
                {
                    deviceError = false;
                    counterError = 0;
                    IntroScreen.resetIntro = true;
                    ScreenManager.gameState = GameState.Intro;
                }
            }
        }
    }
}
