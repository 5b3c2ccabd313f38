/*
 * Runs the tie-break round of the trivia game. When the tie check finds two player slots with
 * equal scores, it names them in an intro and then deals questions that only those two players can
 * answer, until the check finds no equal pair. Update handles sign-out recovery, adds awarded
 * points, re-runs the tie check and standings whenever the static doOnce flag is raised and no
 * delay is pending, and reads the two tied players' gamepads. Draw both renders and advances the
 * round: it cycles backgrounds, picks and lays out a question whenever GameScreen.go is set, runs
 * the point countdown that ends an unanswered question, and slides the screen-wipe bars. The two
 * methods talk only through fields and static flags, so a correct answer seen in Update is scored
 * on the next Update, and the end of a question in Draw raises doOnce for Update to act on.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework.Media;
using XMLContentShared;
using System.Xml;

namespace Academy_Trivia
{
    namespace GameScreens
    {
        /// <summary>
        /// All round state lives in instance fields and moves one step per Update or Draw call, so
        /// counters such as timer, counterTimer, points and the card offsets count frames, not
        /// elapsed time. The answer countdown and its delays only advance while no gamer is signed
        /// out and the Guide overlay is hidden, but the intro timer and background timer always
        /// advance.
        /// </summary>
        class TieBreaker
        {
            /// <summary>
            /// One tie flag per player slot 0 to 3. The tie check in Update first clears all four,
            /// and every matching branch writes all four, so afterwards exactly zero or exactly two
            /// flags are set.
            /// </summary>
            bool[] tie = new bool[4];
            /// <summary>
            /// Request to re-run the tie check and reset the pairing of the tied players. It is
            /// raised after points are added, after a question ends, and after both tied players
            /// miss. Update only consumes it while waitForDelay is false, and clears it in the same
            /// step.
            /// </summary>
            public static bool doOnce;
            /// <summary>
            /// True when the last tie check found no equal pair. While it is false, Update reads
            /// answers and Draw shows the intro or the questions. Once it is true, Update leaves
            /// for the final screen, either directly or through the exit wipe.
            /// </summary>
            bool proceed;
            /// <summary>
            /// Slot whose picture and name Draw put in the first intro row, so that the second row
            /// can skip it. Update sets it to -1 each time it re-runs the tie check.
            /// </summary>
            int placed;
            /// <summary>
            /// Counts Draw calls since the tie was found and is capped at 201. Update zeroes it,
            /// and Draw increments it before testing it, so the intro shows while it is 1 to 199:
            /// 199 frames before the first question appears at 200.
            /// </summary>
            int timer;

            /// <summary>
            /// Gamepad indexes of the two tied players, or -1 when unassigned. Each is the number
            /// of named slots below the tied slot. For example, slot 2 maps to gamepad 1 when only
            /// slot 0 has a name.
            /// </summary>
            int gamer0=-1, gamer1=-1;
            /// <summary>
            /// Holds the tie check back after a question has been decided, so the result stays on
            /// screen. Draw clears it once counterTimer passes delayTimer.
            /// </summary>
            bool waitForDelay;
            /// <summary>
            /// Threshold that counterTimer is compared with. It is 100 for the grace period before
            /// points start to fall, 300 for the pause after a question is decided, and 25 briefly
            /// as the last-chance limit for lastChanceTimer.
            /// </summary>
            int delayTimer;
            /// <summary>
            /// Points waiting to be added to a tied player's total on the next Update. Set from
            /// points on a correct answer, zeroed when the countdown runs out.
            /// </summary>
            int playerScore;
            /// <summary>
            /// Value of the current question. It starts at 500 and falls during the countdown in
            /// Draw. Reaching 0 ends the question with no award.
            /// </summary>
            int points;
            /// <summary>
            /// Button slot, 1 to 4, that holds the correct answer. Draw sets it from answersRandom,
            /// and Update compares each button press against it.
            /// </summary>
            int answerPos;
            /// <summary>
            /// Random value 0 to 7 that selects GameScreen.currentCat for the next question.
            /// </summary>
            int catSelect;

            /// <summary>
            /// One generator serves the category, question and answer-order picks, so successive
            /// calls give different values.
            /// </summary>
            Random random = new Random();
            /// <summary>
            /// Question list of the chosen category. It is indexed with selectedRecord together
            /// with NumberOfTimesUsed, so both must list the questions in the same order.
            /// </summary>
            List<QuestionData> questions = new List<QuestionData>();
            /// <summary>
            /// Use-count nodes of the chosen category, one per question, read and updated through
            /// InnerText.
            /// </summary>
            XmlNodeList NumberOfTimesUsed;

            /// <summary>
            /// Lowest and highest use counts in the category, gathered so that the question pick
            /// can prefer questions that have been asked the fewest times.
            /// </summary>
            int min, tempMin;
            int max, tempMax;
            /// <summary>
            /// Index of the question being asked. It addresses both the questions list and the
            /// NumberOfTimesUsed nodes.
            /// </summary>
            int selectedRecord;
            /// <summary>
            /// Scratch value for incrementing the chosen question's use count.
            /// </summary>
            int count;
            int counterError;

            /// <summary>
            /// Random value 0 to 15 that sets both the correct slot and the order of the wrong
            /// answers. Integer division by four, plus one, gives answerPos.
            /// </summary>
            int answersRandom;

            /// <summary>
            /// Question text wrapped at 30 columns, drawn on the question card.
            /// </summary>
            string q;
            XmlWriterSettings settings = new XmlWriterSettings();

            /// <summary>
            /// Scratch layout values, overwritten for each answer while its line offsets are built.
            /// </summary>
            int length;
            float heightOffset;
            float widthOffset;
            /// <summary>
            /// Per-line draw offsets for each answer, added to the button position of whichever
            /// slot shows that answer. They are rebuilt for each new question and shifted along
            /// with the answer card while it slides.
            /// </summary>
            List<Vector2> correctOffset = new List<Vector2>();
            List<Vector2> wrong1Offset = new List<Vector2>();
            List<Vector2> wrong2Offset = new List<Vector2>();
            List<Vector2> wrong3Offset = new List<Vector2>();

            /// <summary>
            /// Offsets of the question card and the answer card from Game1.questionCardPos. Each
            /// new question sets them to (-230, -90) and (230, 90), the limits the slide code
            /// clamps to.
            /// </summary>
            Vector2 questionCardOffset = new Vector2(-2.5f, -1);
            Vector2 answerCardOffset = new Vector2(2.5f, 1);
            
            /// <summary>
            /// Answer texts wrapped at 24 columns, before they are split into lines.
            /// </summary>
            string correct;
            string wrong1;
            string wrong2;
            string wrong3;

            /// <summary>
            /// Wrapped answers split into lines. Their lengths decide how many entries of the
            /// matching offset list are read when drawing.
            /// </summary>
            string[] linesCorrect;
            string[] linesWrong1;
            string[] linesWrong2;
            string[] linesWrong3;
            /// <summary>
            /// Frame counter shared by the grace period before the countdown and the pause after a
            /// question is decided. Each new question zeroes it, and it is compared with
            /// delayTimer.
            /// </summary>
            int counterTimer;
            /// <summary>
            /// Set when that tied gamer picks a wrong answer. An invalid gamer's presses are
            /// ignored and the gamer's player card turns to the invalid style. Both flags being set
            /// ends the question.
            /// </summary>
            bool gamer0Invalid=false;
            bool gamer1Invalid=false;
            /// <summary>
            /// Enables the answer countdown in Draw and the ticking clock sound in Update. Each new
            /// question sets it.
            /// </summary>
            bool doAnswerTimer;

            /// <summary>
            /// One flag per answer slot, set when a wrong pick on that slot is first registered.
            /// Both tied players share these flags. A slot that is already marked draws an X and
            /// causes no further buzz or penalty, whichever player presses it.
            /// </summary>
            bool missedAnswer1, missedAnswer2, missedAnswer3, missedAnswer4;
            bool noAnswerEntered;

            /// <summary>
            /// Stopwatch hand rotations in radians. The second follows the answer countdown, the
            /// third follows the question-card timer, and the first is drawn only while
            /// startQuestionCountdown is set.
            /// </summary>
            float stopwatchQuestionTimer1, stopwatchQuestionTimer2, stopwatchQuestionTimer3, adjustedStopwatchTimer;
            /// <summary>
            /// Set when the question-card timer (power) runs out. It shows the correct answer and,
            /// after the delay, deals a new question directly, without re-running the tie check.
            /// </summary>
            bool nooneAnswered;
            bool displayAnswers;

            /// <summary>
            /// While set, and while nooneAnswered is false, the question-card hand is drawn at
            /// stopwatchQuestionTimer1 instead of at rest. Each new question clears it.
            /// </summary>
            bool startQuestionCountdown;

            /// <summary>
            /// Frames left on the question-card timer. Each new question sets it to 650, and the
            /// timer only runs while doQuestionTimer is set.
            /// </summary>
            int power;
            int questionDelay;
            /// <summary>
            /// Per-frame movement of each card during the slide: smaller steps near both ends of
            /// the path, larger steps in the middle.
            /// </summary>
            Vector2 answerCardStep;
            Vector2 questionCardStep;
            /// <summary>
            /// Allows the card slide. The question-card timer clears it while running, and the
            /// timer running out sets it again.
            /// </summary>
            bool answerCardActive;
            /// <summary>
            /// Counts every third frame once points have dropped to 100. At 25 it sets points to 0.
            /// </summary>
            int lastChanceTimer;

            /// <summary>
            /// Set once the current question is decided by a correct answer, a timeout or both
            /// players missing. Later presses are ignored and Draw switches to the closing pause.
            /// </summary>
            bool answered;
            /// <summary>
            /// Pending-award flags for the lower (calcScore) and the higher (calcScore1) tied slot.
            /// Update adds playerScore to that slot on its next pass.
            /// </summary>
            bool calcScore;
            bool calcScore1;

            int questionTimer;
            /// <summary>
            /// Frame counter that spaces out the slow part of the countdown. Below 200 points, the
            /// countdown only acts every third frame.
            /// </summary>
            int ticksAnswerTimer;

            /// <summary>
            /// Scratch count of named slots below a tied slot, used to turn a slot number into a
            /// gamepad index.
            /// </summary>
            int gamerOffset;
            /// <summary>
            /// Slot numbers of the two tied players. Slots are taken in ascending order, so player0
            /// is the lower slot and player1 the higher. Both are -1 until assigned.
            /// </summary>
            int player0;
            int player1;
            /// <summary>
            /// Gates the question-card timer block in Draw.
            /// </summary>
            bool doQuestionTimer;

            /// <summary>
            /// Background image 1 to 4 currently shown, and the frame count toward the next change.
            /// </summary>
            int bgSelect = 1;
            int bgTimer;


            /// <summary>
            /// Public flag, set when a gamer tied to a player slot has been disposed. It pauses the
            /// game logic and shows the sign-out overlay until the same gamer is back on the same
            /// controller.
            /// </summary>
            public static bool loggedOut;
            /// <summary>
            /// Index into Game1.gamer of the disposed gamer. It is also used to choose the sign-out
            /// overlay.
            /// </summary>
            int loggedOutPlayer;
            /// <summary>
            /// Controller index of the disposed gamer. The replacement sign-in must come from this
            /// pad.
            /// </summary>
            PlayerIndex playerIndex;
            /// <summary>
            /// Player slot mapped to the disposed gamer. The replacement's gamertag must match this
            /// slot's playerName.
            /// </summary>
            int playerNumber;
            /// <summary>
            /// Set by Draw once the tie screen has been shown. Update then ends the round with the
            /// exit wipe and a whoosh, instead of jumping straight to the final screen.
            /// </summary>
            public static bool tiedOnce;

            /// <summary>
            /// Per-frame logic: sign-out checks, score application, the tie check, standings,
            /// answer input, pause requests and the clock tick. Nothing past the sign-out handling
            /// runs while a gamer is signed out or the Guide is visible.
            /// </summary>
            public void Update(GameTime gameTime)
            {
                // For every disposed gamer, looks for the player slot that maps to it through
                // playerGamerIndex. If several gamers are disposed, the last match found is the
                // one recorded.
                for (int i = 0; i < 4; i++)
                {
                    if (Game1.gamer[i] != null && Game1.gamer[i].IsDisposed)
                    {
                        for (int u = 0; u < 4; u++)
                        {
                            if (Game1.playerGamerIndex[u] == i)
                            {
                                loggedOutPlayer = i;
                                playerNumber = u;

                                // The controller index is kept so that a later sign-in can be
                                // matched to the same pad.
                                playerIndex = Game1.gamer[i].PlayerIndex;
                                loggedOut = true;
                            }
                        }
                    }
                }

                // While signed out, any pad's B button abandons the game for the menu. Otherwise
                // the code waits for the signed-in count to reach its expected total before it
                // tries to rebind the gamer.
                if (loggedOut)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (ScreenManager.gamepad[i].BButton)
                        {
                            ScreenManager.gameState = GameState.Menu;
                        }
                    }

                    // Rebinding is only tried once the number of signed-in gamers equals
                    // Game1.players plus PlayerSelection.playersNotPlaying.
                    if (Gamer.SignedInGamers.Count == Game1.players + PlayerSelection.playersNotPlaying)
                    {
                        // Takes the signed-in gamer on the recorded controller. If no gamer is on
                        // that pad, the disposed entry stays in place, and the check below sends
                        // the game to the menu.
                        for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                        {
                            if (Gamer.SignedInGamers[i].PlayerIndex == playerIndex)
                            {
                                Game1.gamer[loggedOutPlayer] = Gamer.SignedInGamers[i];
                            }
                        }

                        // The game resumes only if the new gamer is live, has the same gamertag as
                        // the slot's stored name, and is on the same controller. A different gamer
                        // on that pad ends the game at the menu.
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

                // Gameplay runs only while nobody is signed out and the Guide overlay is closed.
                if (!loggedOut && !Guide.IsVisible)
                {
                    // Points from the previous frame's correct answer are added here, then doOnce
                    // is raised. waitForDelay is still set at this point, so the standings update
                    // at once, but the tie check waits until Draw ends the pause.
                    if (calcScore == true)
                    {
                        calcScore = false;
                        Game1.playerScore[player0] += playerScore;
                        TieBreaker.doOnce = true;
                    }
                    if (calcScore1 == true)
                    {
                        calcScore1 = false;
                        Game1.playerScore[player1] += playerScore;
                        TieBreaker.doOnce = true;
                    }

                    // Tie check. It resets the pairing and invalid flags, then compares scores for
                    // every occupied slot. It runs once per raise of doOnce, and only after any
                    // post-question delay has ended.
                    if (TieBreaker.doOnce && !waitForDelay)
                    {
                        tie[0] = false;
                        tie[1] = false;
                        tie[2] = false;
                        tie[3] = false;
                        gamer0 = -1;
                        gamer1 = -1;
                        gamer0Invalid = false;
                        gamer1Invalid = false;
                        gamerOffset = 0;
                        player0 = -1;
                        player1 = -1;
                        waitForDelay = false;
                        // Each occupied slot is compared with the other three in order, and the
                        // first equal score marks that pair. Comparisons use all four playerScore
                        // entries, whether or not the other slot is in play.
                        if (Game1.playerGamerIndex[0] != -1)
                        {
                            if (Game1.playerScore[0] == Game1.playerScore[1])
                            {
                                tie[0] = true;
                                tie[1] = true;
                                tie[2] = false;
                                tie[3] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (Game1.playerScore[0] == Game1.playerScore[2])
                            {
                                tie[0] = true;
                                tie[2] = true;
                                tie[3] = false;
                                tie[1] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (Game1.playerScore[0] == Game1.playerScore[3])
                            {
                                tie[0] = true;
                                tie[3] = true;
                                tie[1] = false;
                                tie[2] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else
                            if (tie[0] == false && tie[1] == false && tie[2] == false && tie[3] == false)
                            {
                                proceed = true;
                            }
                        }

                        // Every branch rewrites all four flags, so a later slot's match replaces
                        // an earlier pair. With all slots in play and scores 10, 10, 5, 5, slots 0
                        // and 1 mark each other, then slot 2 marks slots 2 and 3, and that pair is
                        // the one kept. A three-way tie of 7, 7, 7 in slots 0 to 2 ends with slots
                        // 2 and 0.
                        if (Game1.playerGamerIndex[1] != -1)
                        {
                            if (Game1.playerScore[1] == Game1.playerScore[0])
                            {
                                tie[1] = true;
                                tie[0] = true;
                                tie[2] = false;
                                tie[3] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (Game1.playerScore[1] == Game1.playerScore[2])
                            {
                                tie[1] = true;
                                tie[2] = true;
                                tie[3] = false;
                                tie[0] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (Game1.playerScore[1] == Game1.playerScore[3])
                            {
                                tie[1] = true;
                                tie[3] = true;
                                tie[0] = false;
                                tie[2] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (tie[0] == false && tie[1] == false && tie[2] == false && tie[3] == false)
                            {
                                proceed = true;
                            }
                        }

                        if (Game1.playerGamerIndex[2] != -1)
                        {
                            if (Game1.playerScore[2] == Game1.playerScore[0])
                            {
                                tie[2] = true;
                                tie[0] = true;
                                tie[3] = false;
                                tie[1] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (Game1.playerScore[2] == Game1.playerScore[1])
                            {
                                tie[2] = true;
                                tie[1] = true;
                                tie[0] = false;
                                tie[3] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (Game1.playerScore[2] == Game1.playerScore[3])
                            {
                                tie[2] = true;
                                tie[3] = true;
                                tie[0] = false;
                                tie[1] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (tie[0] == false && tie[1] == false && tie[2] == false && tie[3] == false)
                            {
                                proceed = true;
                            }
                        }

                        if (Game1.playerGamerIndex[3] != -1)
                        {
                            if (Game1.playerScore[3] == Game1.playerScore[0])
                            {
                                tie[3] = true;
                                tie[0] = true;
                                tie[1] = false;
                                tie[2] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (Game1.playerScore[3] == Game1.playerScore[1])
                            {
                                tie[3] = true;
                                tie[1] = true;
                                tie[0] = false;
                                tie[2] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (Game1.playerScore[3] == Game1.playerScore[2])
                            {
                                tie[3] = true;
                                tie[2] = true;
                                tie[0] = false;
                                tie[1] = false;
                                proceed = false;
                                timer = 0;
                            }
                            else if (tie[0] == false && tie[1] == false && tie[2] == false && tie[3] == false)
                            {
                                proceed = true;
                            }
                        }
                        // Final verdict. With no flag set, the round is over.
                        if (tie[0] == false && tie[1] == false && tie[2] == false && tie[3] == false)
                        {
                            proceed = true;
                        }
                        // placed is cleared so that the intro picks its first row again. Setting
                        // GameScreen.go makes Draw deal a fresh question once the intro time has
                        // passed.
                        placed = -1;
                        TieBreaker.doOnce = false;
                        if (proceed == false)
                        {
                            GameScreen.go = true;
                        }
                    }

                    // Standing of each occupied slot, recomputed every frame: 1st when no score is
                    // higher, 2nd when at least as high as two scores and not higher than the
                    // third, 3rd when at least as high as one, and 4th otherwise. Equal scores
                    // satisfy both comparisons, so the better place wins. For example, 10, 10, 5,
                    // 5 gives 1st, 1st, 3rd, 3rd.
                    if (Game1.playerGamerIndex[0] != -1)
                    {
                        // Slot 0 takes 1st when its score is at least every other slot's, ties
                        // included.
                        if (Game1.playerScore[0] >= Game1.playerScore[1] &&
                            Game1.playerScore[0] >= Game1.playerScore[2] &&
                            Game1.playerScore[0] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[0] = "1st";
                        }
                        else
                            if ((Game1.playerScore[0] <= Game1.playerScore[1] &&
                                Game1.playerScore[0] >= Game1.playerScore[2] &&
                                Game1.playerScore[0] >= Game1.playerScore[3]) ||
                                (Game1.playerScore[0] >= Game1.playerScore[1] &&
                                Game1.playerScore[0] <= Game1.playerScore[2] &&
                                Game1.playerScore[0] >= Game1.playerScore[3]) ||
                                (Game1.playerScore[0] >= Game1.playerScore[1] &&
                                Game1.playerScore[0] >= Game1.playerScore[2] &&
                                Game1.playerScore[0] <= Game1.playerScore[3]))
                        {
                            // Each of the three groups lets a different one of the other slots be
                            // at least as high. Matching any one group means exactly one slot is
                            // needed above or level.
                            Game1.playerPosition[0] = "2nd";
                        }
                        else
                            if ((Game1.playerScore[0] >= Game1.playerScore[1] &&
                                Game1.playerScore[0] <= Game1.playerScore[2] &&
                                Game1.playerScore[0] <= Game1.playerScore[3]) ||
                                (Game1.playerScore[0] <= Game1.playerScore[1] &&
                                Game1.playerScore[0] >= Game1.playerScore[2] &&
                                Game1.playerScore[0] <= Game1.playerScore[3]) ||
                                (Game1.playerScore[0] <= Game1.playerScore[1] &&
                                Game1.playerScore[0] <= Game1.playerScore[2] &&
                                Game1.playerScore[0] >= Game1.playerScore[3]))
                        {
                            // The groups for 3rd let two of the other slots be at least as high
                            // while this score still reaches the third.
                            Game1.playerPosition[0] = "3rd";
                        }
                        else
                        {
                            // Reached when no other score is lower than or equal to this one. For
                            // example, 3 against 8, 8, 8 lands here.
                            Game1.playerPosition[0] = "4th";
                        }
                    }

                    // Same ranking rule for slot 1, with its comparisons written against slots 0,
                    // 2 and 3.
                    if (Game1.playerGamerIndex[1] != -1)
                    {
                        if (Game1.playerScore[1] >= Game1.playerScore[0] &&
                            Game1.playerScore[1] >= Game1.playerScore[2] &&
                            Game1.playerScore[1] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[1] = "1st";
                        }
                        else
                            if ((Game1.playerScore[1] <= Game1.playerScore[0] &&
                                Game1.playerScore[1] >= Game1.playerScore[2] &&
                                Game1.playerScore[1] >= Game1.playerScore[3]) ||
                                (Game1.playerScore[1] >= Game1.playerScore[0] &&
                                Game1.playerScore[1] <= Game1.playerScore[2] &&
                                Game1.playerScore[1] >= Game1.playerScore[3]) ||
                                (Game1.playerScore[1] >= Game1.playerScore[0] &&
                                Game1.playerScore[1] >= Game1.playerScore[2] &&
                                Game1.playerScore[1] <= Game1.playerScore[3]))
                        {
                            Game1.playerPosition[1] = "2nd";
                        }
                        else
                            if ((Game1.playerScore[1] >= Game1.playerScore[0] &&
                                Game1.playerScore[1] <= Game1.playerScore[2] &&
                                Game1.playerScore[1] <= Game1.playerScore[3]) ||
                                (Game1.playerScore[1] <= Game1.playerScore[0] &&
                                Game1.playerScore[1] >= Game1.playerScore[2] &&
                                Game1.playerScore[1] <= Game1.playerScore[3]) ||
                                (Game1.playerScore[1] <= Game1.playerScore[0] &&
                                Game1.playerScore[1] <= Game1.playerScore[2] &&
                                Game1.playerScore[1] >= Game1.playerScore[3]))
                        {
                            Game1.playerPosition[1] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[1] = "4th";
                        }
                    }

                    // Same ranking rule for slot 2.
                    if (Game1.playerGamerIndex[2] != -1)
                    {
                        if (Game1.playerScore[2] >= Game1.playerScore[1] &&
                            Game1.playerScore[2] >= Game1.playerScore[0] &&
                            Game1.playerScore[2] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[2] = "1st";
                        }
                        else
                            if ((Game1.playerScore[2] <= Game1.playerScore[1] &&
                                Game1.playerScore[2] >= Game1.playerScore[0] &&
                                Game1.playerScore[2] >= Game1.playerScore[3]) ||
                                (Game1.playerScore[2] >= Game1.playerScore[1] &&
                                Game1.playerScore[2] <= Game1.playerScore[0] &&
                                Game1.playerScore[2] >= Game1.playerScore[3]) ||
                                (Game1.playerScore[2] >= Game1.playerScore[1] &&
                                Game1.playerScore[2] >= Game1.playerScore[0] &&
                                Game1.playerScore[2] <= Game1.playerScore[3]))
                        {
                            Game1.playerPosition[2] = "2nd";
                        }
                        else
                            if ((Game1.playerScore[2] >= Game1.playerScore[1] &&
                                Game1.playerScore[2] <= Game1.playerScore[0] &&
                                Game1.playerScore[2] <= Game1.playerScore[3]) ||
                                (Game1.playerScore[2] <= Game1.playerScore[1] &&
                                Game1.playerScore[2] >= Game1.playerScore[0] &&
                                Game1.playerScore[2] <= Game1.playerScore[3]) ||
                                (Game1.playerScore[2] <= Game1.playerScore[1] &&
                                Game1.playerScore[2] <= Game1.playerScore[0] &&
                                Game1.playerScore[2] >= Game1.playerScore[3]))
                        {
                            Game1.playerPosition[2] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[2] = "4th";
                        }
                    }

                    // Same ranking rule for slot 3.
                    if (Game1.playerGamerIndex[3] != -1)
                    {
                        if (Game1.playerScore[3] >= Game1.playerScore[1] &&
                            Game1.playerScore[3] >= Game1.playerScore[2] &&
                            Game1.playerScore[3] >= Game1.playerScore[0])
                        {
                            Game1.playerPosition[3] = "1st";
                        }
                        else
                            if ((Game1.playerScore[3] <= Game1.playerScore[1] &&
                                Game1.playerScore[3] >= Game1.playerScore[2] &&
                                Game1.playerScore[3] >= Game1.playerScore[0]) ||
                                (Game1.playerScore[3] >= Game1.playerScore[1] &&
                                Game1.playerScore[3] <= Game1.playerScore[2] &&
                                Game1.playerScore[3] >= Game1.playerScore[0]) ||
                                (Game1.playerScore[3] >= Game1.playerScore[1] &&
                                Game1.playerScore[3] >= Game1.playerScore[2] &&
                                Game1.playerScore[3] <= Game1.playerScore[0]))
                        {
                            Game1.playerPosition[3] = "2nd";
                        }
                        else
                            if ((Game1.playerScore[3] >= Game1.playerScore[1] &&
                                Game1.playerScore[3] <= Game1.playerScore[2] &&
                                Game1.playerScore[3] <= Game1.playerScore[0]) ||
                                (Game1.playerScore[3] <= Game1.playerScore[1] &&
                                Game1.playerScore[3] >= Game1.playerScore[2] &&
                                Game1.playerScore[3] <= Game1.playerScore[0]) ||
                                (Game1.playerScore[3] <= Game1.playerScore[1] &&
                                Game1.playerScore[3] <= Game1.playerScore[2] &&
                                Game1.playerScore[3] >= Game1.playerScore[0]))
                        {
                            Game1.playerPosition[3] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[3] = "4th";
                        }
                    }

                    // No tie remains, so the round ends. If the tie screen was shown, the exit
                    // wipe plays first. If not, the game jumps straight to the final screen.
                    if (proceed == true)
                    {
                        if (tiedOnce == true)
                        {
                            // A cue that has finished playing is disposed, and a disposed cue is
                            // replaced by a fresh one from the sound bank, so that a new playback
                            // always starts from a newly fetched cue.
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

                            // Play is reached only while neither wipe flag is set. That holds on
                            // the first frame of this branch, because the branch raises
                            // goExitScreenWipe right after, which limits the whoosh to one play
                            // per exit.
                            if (!Game1.swoosh.IsPlaying && TransitionScreen.goExitScreenWipe == false && TransitionScreen.doneExitScreenWipe == false)
                            {
                                Game1.swoosh.Play();
                            }

                            // Draw picks this flag up, slides the bars in, and switches to the
                            // final screen once the wipe is done.
                            TransitionScreen.goExitScreenWipe = true;
                        }
                        else
                        {
                            // The final screen's save and delay flags are reset before the switch,
                            // matching what Draw does at the end of the exit wipe.
                            FinalScreen.saved = false;
                            FinalScreen.saveStats = false;
                            FinalScreen.doOnce = true;
                            FinalScreen.waitForDelay = false;
                            ScreenManager.gameState = GameState.Final;
                        }
                    }
                    // When both tied players have missed, the question ends as if it were answered
                    // but nobody scores. The 300-frame pause then runs in Draw before the tie
                    // check repeats.
                    if (gamer0Invalid == true && gamer1Invalid == true)
                    {
                        waitForDelay = true;
                        delayTimer = 300;
                        answered = true;
                        TieBreaker.doOnce = true;
                    }
                    // Builds the pairing from the tie flags every frame. Slot 0 always maps to
                    // gamepad 0, because no named slot can come before it.
                    if (tie[0] == true)
                    {

                        gamerOffset = 0;
                        gamer0 = gamerOffset;
                        player0 = 0;
                    }
                    // For slot 1, the gamepad index is 1 if slot 0 has a name and 0 if it does
                    // not. The first free pairing field, checked in gamer0 then gamer1 order,
                    // receives it.
                    if (tie[1])
                    {
                        gamerOffset = 0;
                        if (Game1.playerName[0] != null)
                        {
                            gamerOffset += 1;
                        }
                        // gamer0 is only reset by the tie check, so on later frames it stays
                        // assigned. The lower tied slot then writes gamer1, and the higher slot
                        // overwrites it, which leaves the pairing the same from frame to frame.
                        if (gamer0 == -1)
                        {
                            gamer0 = gamerOffset;
                        }
                        else
                        {
                            gamer1 = gamerOffset;
                        }
                        // player0 and player1 follow the same rule with slot numbers, so player0
                        // ends up as the lower tied slot.
                        if (player0 == -1)
                        {
                            player0 = 1;
                        }
                        else
                        {
                            player1 = 1;
                        }
                    }
                    // For slot 2, the gamepad index counts the named slots among 0 and 1. For
                    // example, with names only in slots 1 and 2 it is 1.
                    if (tie[2])
                    {
                        gamerOffset = 0;
                        if (Game1.playerName[0] != null)
                        {
                            gamerOffset += 1;
                        }
                        if (Game1.playerName[1] != null)
                        {
                            gamerOffset += 1;
                        }
                        if (gamer0 == -1)
                        {
                            gamer0 = gamerOffset;
                        }
                        else
                        {
                            gamer1 = gamerOffset;
                        }
                        if (player0 == -1)
                        {
                            player0 = 2;
                        }
                        else
                        {
                            player1 = 2;
                        }
                    }
                    // For slot 3, the gamepad index counts the named slots among 0, 1 and 2.
                    if (tie[3])
                    {
                        gamerOffset = 0;
                        if (Game1.playerName[0] != null)
                        {
                            gamerOffset += 1;
                        }
                        if (Game1.playerName[1] != null)
                        {
                            gamerOffset += 1;
                        }
                        if (Game1.playerName[2] != null)
                        {
                            gamerOffset += 1;
                        }
                        if (gamer0 == -1)
                        {
                            gamer0 = gamerOffset;
                        }
                        else
                        {
                            gamer1 = gamerOffset;
                        }
                        if (player0 == -1)
                        {
                            player0 = 3;
                        }
                        else
                        {
                            player1 = 3;
                        }
                    }

                    // Answer input from the two tied pads only. The else-if chain takes at most
                    // one press per frame, checking each answer slot for gamer0 before gamer1. Y,
                    // stick up or D-pad up picks slot 1.
                    if (proceed == false)
                    {
                        if ((ScreenManager.gamepad[gamer0].YButton || ScreenManager.gamepad[gamer0].Up || ScreenManager.gamepad[gamer0].DpadUp) && gamer0Invalid == false && answered == false)
                        {
                            // A correct pick stores the question's current points for the next
                            // Update, marks the question as answered, and starts a 300-frame pause
                            // before the tie check repeats.
                            if (answerPos == 1)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                calcScore = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else
                            {
                                // A wrong pick disqualifies gamer0 for this question, but only the
                                // first time that slot is picked. If the slot was already marked,
                                // the press does nothing.
                                if (missedAnswer1 == false)
                                {
                                    missedAnswer1 = true;
                                    gamer0Invalid = true;
                                    Game1.soundBank.PlayCue("buzzer02");
                                }
                            }
                        }
                        else if ((ScreenManager.gamepad[gamer1].YButton || ScreenManager.gamepad[gamer1].Up || ScreenManager.gamepad[gamer1].DpadUp) && gamer1Invalid == false && answered == false)
                        {
                            // Same as gamer0, but the award goes to calcScore1, which is player1's
                            // slot.
                            if (answerPos == 1)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                calcScore1 = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else
                            {
                                // missedAnswer1 is shared, so gamer1 pressing a slot that gamer0
                                // already missed is ignored rather than disqualifying gamer1.
                                if (missedAnswer1 == false)
                                {
                                    missedAnswer1 = true;
                                    gamer1Invalid = true;
                                    Game1.soundBank.PlayCue("buzzer02");
                                }
                            }
                        }
                        else if ((ScreenManager.gamepad[gamer0].XButton || ScreenManager.gamepad[gamer0].Left || ScreenManager.gamepad[gamer0].DpadLeft) && gamer0Invalid == false && answered == false)
                        {
                            // X, stick left or D-pad left picks answer slot 2.
                            if (answerPos == 2)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                calcScore = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else
                            {
                                if (missedAnswer2 == false)
                                {
                                    missedAnswer2 = true;
                                    gamer0Invalid = true;
                                    Game1.soundBank.PlayCue("buzzer02");
                                }
                            }
                        }
                        else if ((ScreenManager.gamepad[gamer1].XButton || ScreenManager.gamepad[gamer1].Left || ScreenManager.gamepad[gamer1].DpadLeft) && gamer1Invalid == false && answered == false)
                        {
                            if (answerPos == 2)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                calcScore1 = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else
                            {
                                if (missedAnswer2 == false)
                                {
                                    missedAnswer2 = true;
                                    gamer1Invalid = true;
                                    Game1.soundBank.PlayCue("buzzer02");
                                }
                            }
                        }
                        else if ((ScreenManager.gamepad[gamer0].BButton || ScreenManager.gamepad[gamer0].Right || ScreenManager.gamepad[gamer0].DpadRight) && gamer0Invalid == false && answered == false)
                        {
                            // B, stick right or D-pad right picks answer slot 3.
                            if (answerPos == 3)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                calcScore = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else
                            {
                                if (missedAnswer3 == false)
                                {
                                    missedAnswer3 = true;
                                    gamer0Invalid = true;
                                    Game1.soundBank.PlayCue("buzzer02");
                                }
                            }
                        }
                        else if ((ScreenManager.gamepad[gamer1].BButton || ScreenManager.gamepad[gamer1].Right || ScreenManager.gamepad[gamer1].DpadRight) && gamer1Invalid == false && answered == false)
                        {
                            if (answerPos == 3)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                calcScore1 = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else
                            {
                                if (missedAnswer3 == false)
                                {
                                    missedAnswer3 = true;
                                    gamer1Invalid = true;
                                    Game1.soundBank.PlayCue("buzzer02");
                                }
                            }
                        }
                        else if ((ScreenManager.gamepad[gamer0].AButton || ScreenManager.gamepad[gamer0].Down || ScreenManager.gamepad[gamer0].DpadDown) && gamer0Invalid == false && answered == false)
                        {
                            // A, stick down or D-pad down picks answer slot 4.
                            if (answerPos == 4)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                calcScore = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else
                            {
                                if (missedAnswer4 == false)
                                {
                                    missedAnswer4 = true;
                                    gamer0Invalid = true;
                                    Game1.soundBank.PlayCue("buzzer02");
                                }
                            }
                        }
                        else if ((ScreenManager.gamepad[gamer1].AButton || ScreenManager.gamepad[gamer1].Down || ScreenManager.gamepad[gamer1].DpadDown) && gamer1Invalid == false && answered == false)
                        {
                            if (answerPos == 4)
                            {
                                waitForDelay = true;
                                delayTimer = 300;
                                playerScore = points;
                                calcScore1 = true;
                                answered = true;

                                Game1.soundBank.PlayCue("game_show_bell_06");
                            }
                            else
                            {
                                if (missedAnswer4 == false)
                                {
                                    missedAnswer4 = true;
                                    gamer1Invalid = true;
                                    Game1.soundBank.PlayCue("buzzer02");
                                }
                            }
                        }
                    }
                    // The lowest-numbered pad asking to pause takes control of the pause screen,
                    // which is told to return to the tie-break.
                    if (ScreenManager.gamepad[0].PauseOrQuit == true)
                    {
                        PauseScreen.returnTo = "tiebreaker";
                        PauseScreen.controllingPlayer = 0;
                        ScreenManager.gameState = GameState.Pause;
                    }
                    else if (ScreenManager.gamepad[1].PauseOrQuit == true)
                    {
                        PauseScreen.returnTo = "tiebreaker";
                        PauseScreen.controllingPlayer = 1;
                        ScreenManager.gameState = GameState.Pause;
                    }
                    else if (ScreenManager.gamepad[2].PauseOrQuit == true)
                    {
                        PauseScreen.returnTo = "tiebreaker";
                        PauseScreen.controllingPlayer = 2;
                        ScreenManager.gameState = GameState.Pause;
                    }
                    else if (ScreenManager.gamepad[3].PauseOrQuit == true)
                    {
                        PauseScreen.returnTo = "tiebreaker";
                        PauseScreen.controllingPlayer = 3;
                        ScreenManager.gameState = GameState.Pause;
                    }
                    // The tick sound plays only while the answer card sits at rest (answerCardOffset.X is
                    // exactly 230) and no one has answered. In every other state it is disposed,
                    // and a fresh cue is fetched the next time it is needed.
                    if (doAnswerTimer == true && answerCardOffset.X == 230 && answered == false)
                    {
                        // A disposed cue is only replaced here and not started. The else branch
                        // plays it on the next frame that still meets the condition.
                        if (Game1.clockFast.IsDisposed == true)
                        {
                            Game1.clockFast = Game1.soundBank.GetCue("clock_tick_antique_01_15");
                        }
                        else
                        {
                            if (Game1.clockFast.IsPlaying == false)
                            {
                                Game1.clockFast.Play();
                            }
                        }
                    }
                    else
                    {
                        if (!Game1.clockFast.IsDisposed)
                        {
                            Game1.clockFast.Dispose();
                        }
                    }
                }
            }
            /// <summary>
            /// Draws the tie screen and also advances most of the round: dealing questions, the
            /// point countdown, the card slide and the screen wipes. Its frame counters therefore
            /// set the pace of the game.
            /// </summary>
            public void Draw(SpriteBatch spriteBatch)
            {
                // Backgrounds rotate 1, 2, 3, 4 and back to 1. The counter resets on the call
                // where it reaches 301, so each image stays for 301 calls.
                bgTimer++;
                if (bgTimer > 300)
                {
                    bgTimer = 0;
                    if (bgSelect == 4)
                    { 
                        bgSelect = 1;
                    }
                    else
                        bgSelect++;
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
                // The tie content is drawn while a tie is live, and also during the exit wipe, so
                // the last question stays under the bars as they close.
                if (proceed == false || TransitionScreen.goExitScreenWipe == true)
                {
                    tiedOnce = true;
                    // Capped at 201 so that it cannot overflow while the round runs.
                    if (timer < 201)
                    {
                        timer++;
                    }
                    // The intro shows for the first 199 frames after a tie is found. It names both
                    // tied players, with picture and name in two rows.
                    if (timer < 200)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, "These Two Players", Game1.answerQuestionPos + new Vector2(230, 50), Color.White);
                        spriteBatch.DrawString(ScreenManager.spriteFontBigger, "Are Currently Tied!", Game1.answerQuestionPos + new Vector2(210, 100), Color.White);
                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, "Get Ready For A Showdown!", Game1.answerQuestionPos + new Vector2(100, 420), Color.White);

                        // The first row takes the lowest tied slot and records it in placed.
                        if (tie[0] == true)
                        {
                            spriteBatch.Draw(Game1.playerProfile[0].GamerPicture, Game1.answerQuestionPos + new Vector2(360, 200), Color.White);
                            Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[0], Game1.answerQuestionPos + new Vector2(450, 200), Color.White);
                            placed = 0;
                        }
                        else
                            if (tie[1] == true)
                            {
                                spriteBatch.Draw(Game1.playerProfile[1].GamerPicture, Game1.answerQuestionPos + new Vector2(360, 200), Color.White);
                                Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[1], Game1.answerQuestionPos + new Vector2(450, 200), Color.White);
                                placed = 1;
                            }
                            else
                                if (tie[2] == true)
                                {
                                    spriteBatch.Draw(Game1.playerProfile[2].GamerPicture, Game1.answerQuestionPos + new Vector2(360, 200), Color.White);
                                    Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[2], Game1.answerQuestionPos + new Vector2(450, 200), Color.White);
                                    placed = 2;
                                } 
                                else
                                    if (tie[3] == true)
                                    {
                                        spriteBatch.Draw(Game1.playerProfile[3].GamerPicture, Game1.answerQuestionPos + new Vector2(360, 200), Color.White);
                                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[3], Game1.answerQuestionPos + new Vector2(450, 200), Color.White);
                                        placed = 3;
                                    }

                        // The second row takes the lowest tied slot other than placed. Exactly two
                        // flags are set, so it shows the other tied player.
                        if (tie[0] == true && placed != 0)
                        {
                            spriteBatch.Draw(Game1.playerProfile[0].GamerPicture, Game1.answerQuestionPos + new Vector2(360, 300), Color.White);
                            Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[0], Game1.answerQuestionPos + new Vector2(450, 300), Color.White);
                        }
                        else
                            if (tie[1] == true && placed != 1)
                            {
                                spriteBatch.Draw(Game1.playerProfile[1].GamerPicture, Game1.answerQuestionPos + new Vector2(360, 300), Color.White);
                                Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[1], Game1.answerQuestionPos + new Vector2(450, 300), Color.White);
                            }
                            else
                                if (tie[2] == true && placed != 2)
                                {
                                    spriteBatch.Draw(Game1.playerProfile[2].GamerPicture, Game1.answerQuestionPos + new Vector2(360, 300), Color.White);
                                    Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[2], Game1.answerQuestionPos + new Vector2(450, 300), Color.White);
                                }
                                else
                                    if (tie[3] == true && placed != 3)
                                    {
                                        spriteBatch.Draw(Game1.playerProfile[3].GamerPicture, Game1.answerQuestionPos + new Vector2(360, 300), Color.White);
                                        Game1.spriteBatch.DrawString(ScreenManager.spriteFontBigger, Game1.playerName[3], Game1.answerQuestionPos + new Vector2(450, 300), Color.White);
                                    }

                    }
                    else
                    {
                        // Deals a new question when GameScreen.go is set, either by a new tie
                        // check or by the question-card timer running out. It resets the
                        // per-question state and clears go, so this runs once per question.
                        if (GameScreen.go == true)
                        {
                            // Every category has the same chance, one in eight.
                            catSelect = random.Next(8);
                            switch (catSelect)
                            {
                                case 0:
                                    GameScreen.currentCat = "history";
                                    break;
                                case 1:
                                    GameScreen.currentCat = "sports";
                                    break;
                                case 2:
                                    GameScreen.currentCat = "academy";
                                    break;
                                case 3:
                                    GameScreen.currentCat = "entertainment";
                                    break;
                                case 4:
                                    GameScreen.currentCat = "art";
                                    break;
                                case 5:
                                    GameScreen.currentCat = "books";
                                    break;
                                case 6:
                                    GameScreen.currentCat = "geography";
                                    break;
                                case 7:
                                    GameScreen.currentCat = "science";
                                    break;
                            }

                            // Switches to the chosen category's question list and its use-count
                            // nodes. The two are indexed in parallel from here on.
                            switch (GameScreen.currentCat)
                            {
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

                            // The first node sets both min and max, and each later node can widen
                            // them. For example, counts 3, 1, 4 give min 1 and max 4.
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

                            // First pick is uniform over the category's questions.
                            selectedRecord = random.Next(questions.Count);

                            // If the pick has been asked more often than the least-used question,
                            // the pick is redrawn up to max - min + 1 times, stopping at the first
                            // question found at min. With min 2 and max 4 that is three redraws,
                            // and if none lands on min, the last redraw is kept.
                            if (Convert.ToInt32(NumberOfTimesUsed[selectedRecord].InnerText) > min)
                            {
                                for (int i = min; i <= max; i++)
                                {
                                    selectedRecord = random.Next(questions.Count);
                                    if (Convert.ToInt32(NumberOfTimesUsed[selectedRecord].InnerText) == min)
                                    {
                                        break;
                                    }
                                }
                            }

                            settings.Indent = true;
                            // The chosen question's use count is raised by one in the in-memory
                            // XML, which lowers its chance of being chosen again through the min
                            // check above.
                            count = Convert.ToInt32(NumberOfTimesUsed[selectedRecord].InnerText);
                            count += 1;
                            NumberOfTimesUsed[selectedRecord].InnerText = Convert.ToString(count);

                            // The question wraps at 30 columns and the answers at 24. The splits
                            // below break only on CRLF pairs, so the wrapped text must use those
                            // as line breaks.
                            q = WordWrap.Wrap(questions[selectedRecord].Question, 30);

                            correct = WordWrap.Wrap(questions[selectedRecord].CorrectAnswer, 24);
                            wrong1 = WordWrap.Wrap(questions[selectedRecord].WrongAnswer1, 24);
                            wrong2 = WordWrap.Wrap(questions[selectedRecord].WrongAnswer2, 24);
                            wrong3 = WordWrap.Wrap(questions[selectedRecord].WrongAnswer3, 24);

                            // Builds a line-offset list for each answer: case 0 for the correct
                            // answer, cases 1 to 3 for the wrong ones.
                            for (int i = 0; i <= 4; i++)
                            {
                                switch (i)
                                {
                                    case 0:
                                        length = questions[selectedRecord].CorrectAnswer.Length;
                                        linesCorrect = Regex.Split(correct, "\r\n");
                                        correctOffset = new List<Vector2>();
                                        // Answers of one or two lines get a fixed pair of offsets:
                                        // (0, 30) for the first line and (0, 0) for a possible
                                        // second line. A one-line answer only reads the first.
                                        if (linesCorrect.Length <= 2)
                                        {
                                            heightOffset = 30f;
                                            widthOffset = 0f;
                                            correctOffset.Add(new Vector2(widthOffset, heightOffset));
                                            // This entry is never moved by the later shifts, which
                                            // all stop before the last entry of each list.
                                            correctOffset.Add(new Vector2(0, 0));
                                        }
                                        else
                                        {
                                            heightOffset = 30f;
                                            widthOffset = 0f;
                                            // Three or more lines are placed 18 pixels apart,
                                            // starting at a height of 48 for the first line.
                                            foreach (string line in linesCorrect)
                                            {
                                                heightOffset += 18;
                                                correctOffset.Add(new Vector2(widthOffset, heightOffset));
                                            }
                                            // All lines but the last are raised by 9 pixels per
                                            // line. For 3 lines, 48, 66, 84 become 21, 39, 84. For
                                            // 4 lines, 48, 66, 84, 102 become 12, 30, 48, 102. For
                                            // 5 lines, the first four become 3, 21, 39, 57 and the
                                            // last stays at 120. Six or more lines are not raised.
                                            switch (linesCorrect.Length)
                                            {
                                                case 3:
                                                    correctOffset[0] += new Vector2(0, -27);
                                                    correctOffset[1] += new Vector2(0, -27);
                                                    break;
                                                case 4:
                                                    correctOffset[0] += new Vector2(0, -36);
                                                    correctOffset[1] += new Vector2(0, -36);
                                                    correctOffset[2] += new Vector2(0, -36);
                                                    break;
                                                case 5:
                                                    correctOffset[0] += new Vector2(0, -45);
                                                    correctOffset[1] += new Vector2(0, -45);
                                                    correctOffset[2] += new Vector2(0, -45);
                                                    correctOffset[3] += new Vector2(0, -45);
                                                    break;
                                            }
                                        }
                                        break;
                                    // Same layout for the first wrong answer.
                                    case 1:
                                        length = questions[selectedRecord].WrongAnswer1.Length;
                                        linesWrong1 = Regex.Split(wrong1, "\r\n");
                                        wrong1Offset = new List<Vector2>();
                                        if (linesWrong1.Length <= 2)
                                        {
                                            heightOffset = 30f;
                                            widthOffset = 0f;
                                            wrong1Offset.Add(new Vector2(widthOffset, heightOffset));
                                            wrong1Offset.Add(new Vector2(0, 0));
                                        }
                                        else
                                        {
                                            heightOffset = 30f;
                                            widthOffset = 0f;
                                            foreach (string line in linesWrong1)
                                            {
                                                heightOffset += 18;
                                                wrong1Offset.Add(new Vector2(widthOffset, heightOffset));
                                            }
                                            switch (linesWrong1.Length)
                                            {
                                                case 3:
                                                    wrong1Offset[0] += new Vector2(0, -27);
                                                    wrong1Offset[1] += new Vector2(0, -27);
                                                    break;
                                                case 4:
                                                    wrong1Offset[0] += new Vector2(0, -36);
                                                    wrong1Offset[1] += new Vector2(0, -36);
                                                    wrong1Offset[2] += new Vector2(0, -36);
                                                    break;
                                                case 5:
                                                    wrong1Offset[0] += new Vector2(0, -45);
                                                    wrong1Offset[1] += new Vector2(0, -45);
                                                    wrong1Offset[2] += new Vector2(0, -45);
                                                    wrong1Offset[3] += new Vector2(0, -45);
                                                    break;
                                            }
                                        }
                                        break;
                                    // Same layout for the second wrong answer.
                                    case 2:
                                        length = questions[selectedRecord].WrongAnswer2.Length;
                                        linesWrong2 = Regex.Split(wrong2, "\r\n");
                                        wrong2Offset = new List<Vector2>();
                                        if (linesWrong2.Length <= 2)
                                        {
                                            heightOffset = 30f;
                                            widthOffset = 0f;
                                            wrong2Offset.Add(new Vector2(widthOffset, heightOffset));
                                            wrong2Offset.Add(new Vector2(0, 0));
                                        }
                                        else
                                        {
                                            heightOffset = 30f;
                                            widthOffset = 0f;
                                            foreach (string line in linesWrong2)
                                            {
                                                heightOffset += 18;
                                                wrong2Offset.Add(new Vector2(widthOffset, heightOffset));
                                            }
                                            switch (linesWrong2.Length)
                                            {
                                                case 3:
                                                    wrong2Offset[0] += new Vector2(0, -27);
                                                    wrong2Offset[1] += new Vector2(0, -27);
                                                    break;
                                                case 4:
                                                    wrong2Offset[0] += new Vector2(0, -36);
                                                    wrong2Offset[1] += new Vector2(0, -36);
                                                    wrong2Offset[2] += new Vector2(0, -36);
                                                    break;
                                                case 5:
                                                    wrong2Offset[0] += new Vector2(0, -45);
                                                    wrong2Offset[1] += new Vector2(0, -45);
                                                    wrong2Offset[2] += new Vector2(0, -45);
                                                    wrong2Offset[3] += new Vector2(0, -45);
                                                    break;
                                            }
                                        }
                                        break;
                                    // Same layout for the third wrong answer.
                                    case 3:
                                        length = questions[selectedRecord].WrongAnswer3.Length;
                                        linesWrong3 = Regex.Split(wrong3, "\r\n");
                                        wrong3Offset = new List<Vector2>();
                                        if (linesWrong3.Length <= 2)
                                        {
                                            heightOffset = 30f;
                                            widthOffset = 0f;
                                            wrong3Offset.Add(new Vector2(widthOffset, heightOffset));
                                            wrong3Offset.Add(new Vector2(0, 0));
                                        }
                                        else
                                        {
                                            heightOffset = 30f;
                                            widthOffset = 0f;
                                            foreach (string line in linesWrong3)
                                            {
                                                heightOffset += 18;
                                                wrong3Offset.Add(new Vector2(widthOffset, heightOffset));
                                            }
                                            switch (linesWrong3.Length)
                                            {
                                                case 3:
                                                    wrong3Offset[0] += new Vector2(0, -27);
                                                    wrong3Offset[1] += new Vector2(0, -27);
                                                    break;
                                                case 4:
                                                    wrong3Offset[0] += new Vector2(0, -36);
                                                    wrong3Offset[1] += new Vector2(0, -36);
                                                    wrong3Offset[2] += new Vector2(0, -36);
                                                    break;
                                                case 5:
                                                    wrong3Offset[0] += new Vector2(0, -45);
                                                    wrong3Offset[1] += new Vector2(0, -45);
                                                    wrong3Offset[2] += new Vector2(0, -45);
                                                    wrong3Offset[3] += new Vector2(0, -45);
                                                    break;
                                            }
                                        }
                                        break;
                                }
                            }

                            // Sixteen layouts: four positions for the correct answer, each with
                            // one of four orderings of the wrong answers.
                            answersRandom = random.Next(0, 16);
                            // Clearing go makes this block run once per question. The flags and
                            // counters below start the new question with its countdown armed and
                            // no answers or misses recorded.
                            GameScreen.go = false;
                            counterTimer = 0;
                            doAnswerTimer = true;
                            missedAnswer1 = false;
                            missedAnswer2 = false;
                            missedAnswer3 = false;
                            missedAnswer4 = false;
                            displayAnswers = true;
                            nooneAnswered = false;
                            noAnswerEntered = false;
                            startQuestionCountdown = false;
                            answered = false;
                            questionDelay = 0;
                            stopwatchQuestionTimer1 = 0;
                            stopwatchQuestionTimer2 = 0;
                            stopwatchQuestionTimer3 = 0;

                            // Both cards start at their rest positions, so the answer countdown,
                            // which needs answerCardOffset.X to be exactly 230, starts on the
                            // first frame.
                            answerCardOffset = new Vector2(230, 90);
                            questionCardOffset = new Vector2(-230, -90);
                            // Each question starts with 650 frames on the question-card timer and
                            // 500 points at stake.
                            power = 650;
                            points = 500;
                            answerCardActive = true;
                            waitForDelay = false;
                            lastChanceTimer = 0;

                            // The lines move with the answer card's rest offset, all except the
                            // last entry of each list, which stays at its layout value.
                            for (int i = 0; i < correctOffset.Count - 1; i++)
                            {
                                correctOffset[i] += new Vector2(230, 90);
                            }
                            for (int i = 0; i < wrong1Offset.Count - 1; i++)
                            {
                                wrong1Offset[i] += new Vector2(230, 90);
                            }
                            for (int i = 0; i < wrong2Offset.Count - 1; i++)
                            {
                                wrong2Offset[i] += new Vector2(230, 90);
                            }
                            for (int i = 0; i < wrong3Offset.Count - 1; i++)
                            {
                                wrong3Offset[i] += new Vector2(230, 90);
                            }
                        }
                        // Renders the current question while no new one is pending: question card
                        // and stopwatch, answer card and stopwatch, marks on the answer slots, and
                        // the question text.
                        if (GameScreen.go == false)
                        {
                            spriteBatch.Draw(Game1.questionCard, Game1.questionCardPos + questionCardOffset, Color.White);
                            spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + questionCardOffset, Color.White);
                            // The question-card hand turns only while its countdown is flagged and
                            // has not run out. Otherwise it is drawn upright at rotation 0.
                            if (startQuestionCountdown && !nooneAnswered)
                            {
                                spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + questionCardOffset, null, Color.White, stopwatchQuestionTimer1, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                            }
                            else
                            {
                                spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + questionCardOffset, null, Color.White, 0f, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                            }

                            spriteBatch.Draw(Game1.answerCard, Game1.questionCardPos + answerCardOffset, Color.White);
                            spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + answerCardOffset, Color.White);
                            // Two X marks per slot show that a wrong pick was registered there.
                            if (missedAnswer1)
                            {
                                spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-60, 20), Color.White);
                                spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-107, 20), Color.White);
                            }
                            else
                            {
                                // Check marks show the correct slot once the question is answered,
                                // or after the question-card timer has run out. A slot that
                                // already carries an X never shows a check.
                                if ((answerPos == 1 && answered == true) || (nooneAnswered == true && answerPos == 1))
                                {
                                    spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-60, 20), Color.White);
                                    spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos1 + answerCardOffset + new Vector2(-107, 20), Color.White);
                                }
                            }
                            if (missedAnswer2)
                            {
                                spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-60, 20), Color.White);
                                spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-107, 20), Color.White);
                            }
                            else
                            {
                                if ((answerPos == 2 && answered == true) || (nooneAnswered == true && answerPos == 2))
                                {
                                    spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-60, 20), Color.White);
                                    spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos2 + answerCardOffset + new Vector2(-107, 20), Color.White);
                                }
                            }
                            if (missedAnswer3)
                            {
                                spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-60, 20), Color.White);
                                spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-107, 20), Color.White);
                            }
                            else
                            {
                                if ((answerPos == 3 && answered == true) || (nooneAnswered == true && answerPos == 3))
                                {
                                    spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-60, 20), Color.White);
                                    spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos3 + answerCardOffset + new Vector2(-107, 20), Color.White);
                                }
                            }
                            if (missedAnswer4)
                            {
                                spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-60, 20), Color.White);
                                spriteBatch.Draw(Game1.xMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-107, 20), Color.White);
                            }
                            else
                            {
                                if ((answerPos == 4 && answered == true) || (nooneAnswered == true && answerPos == 4))
                                {
                                    spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-60, 20), Color.White);
                                    spriteBatch.Draw(Game1.checkMark, Game1.answerButtonPos4 + answerCardOffset + new Vector2(-107, 20), Color.White);
                                }
                            }
                            // The answer-card hand follows stopwatchQuestionTimer2 while the
                            // countdown is enabled, and is drawn at rest otherwise.
                            if (doAnswerTimer == false)
                            {
                                spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + answerCardOffset, null, Color.White, 0f, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                            }
                            else
                            {
                                spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + answerCardOffset, null, Color.White, stopwatchQuestionTimer2, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                            }
                            spriteBatch.DrawString(ScreenManager.spriteFont, q, Game1.questionPos + questionCardOffset, Color.Black);

                            // Answer countdown. It runs only with the answer card at rest and no
                            // new question pending. While unanswered, points fall. Once the
                            // question is decided, the closing pause runs.
                            if (doAnswerTimer == true && answerCardOffset.X == 230 && GameScreen.go == false)
                            {
                                if (answered == false)
                                {
                                    // While points remain, the countdown goes through four phases:
                                    // a grace period, a fast drop, a slow drop and a last-chance
                                    // hold.
                                    if (points > 0)
                                    {
                                        // Set on every unanswered frame, so the grace period is
                                        // always 100 frames. The last-chance branch briefly lowers
                                        // it to 25 before the next frame restores it.
                                        delayTimer = 100;
                                        adjustedStopwatchTimer = 0.008128f;

                                        // Once counterTimer reaches 100, points drop by 1 per
                                        // frame from 500 until they fall below 200, which takes
                                        // 301 frames.
                                        if (counterTimer >= delayTimer)
                                        {
                                            if (points >= 200)
                                            {
                                                if (loggedOut == false && Guide.IsVisible == false) { points -= 1; }
                                            }
                                            else
                                            {
                                                // Below 200, points drop by 1 every third frame
                                                // until they reach 100, which takes about 297
                                                // frames.
                                                if (loggedOut == false && Guide.IsVisible == false) { ticksAnswerTimer += 1; }
                                                if (ticksAnswerTimer >= 3)
                                                {
                                                    if (points > 100)
                                                    {
                                                        if (loggedOut == false && Guide.IsVisible == false) { points -= 1; }
                                                    }
                                                    else
                                                    {
                                                        // At 100 points, lastChanceTimer counts up on every
                                                        // third frame. The check after it reaches 25 sets
                                                        // points to 0, about 78 frames later, and the next
                                                        // frame ends the question.
                                                        delayTimer = 25;
                                                        if (lastChanceTimer >= delayTimer)
                                                        {
                                                            points = 0;
                                                            playerScore = 0;
                                                        }
                                                        else
                                                        {
                                                            if (loggedOut == false && Guide.IsVisible == false) { lastChanceTimer += 1; }
                                                        }
                                                    }
                                                    // The three-frame spacing restarts after each slow
                                                    // step.
                                                    ticksAnswerTimer = 0;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Grace period: the counter rises until it reaches
                                            // delayTimer.
                                            if (loggedOut == false && Guide.IsVisible == false) { counterTimer += 1; }
                                        }
                                        // About 0.0081 radians per frame is roughly one full turn
                                        // over the roughly 777 frames of a complete countdown.
                                        if (loggedOut == false && Guide.IsVisible == false) { stopwatchQuestionTimer2 += adjustedStopwatchTimer; }
                                        spriteBatch.DrawString(ScreenManager.spriteFont, "Points: " + points, Game1.pointsPos + new Vector2(-60, -17), Color.White);
                                    }
                                    else
                                    {
                                        // Points have run out: the question ends with a buzz and
                                        // no award. A 300-frame pause, measured by counterTimer,
                                        // which is already at least 100, runs before the tie check
                                        // repeats.
                                        waitForDelay = true;
                                        delayTimer = 300;
                                        answered = true;
                                        TieBreaker.doOnce = true;

                                        Game1.soundBank.PlayCue("buzzer02");
                                    }
                                }
                                else
                                {
                                    // Closing pause after the question is decided. Once
                                    // counterTimer passes delayTimer, the hold is released and the
                                    // tie check is requested, which either deals a new question or
                                    // ends the round.
                                    spriteBatch.DrawString(ScreenManager.spriteFont, "Points: " + points, Game1.pointsPos + new Vector2(-60, -17), Color.White);
                                    if (loggedOut == false && Guide.IsVisible == false) { counterTimer += 1; }
                                    if (counterTimer > delayTimer)
                                    {
                                        waitForDelay = false;
                                        TieBreaker.doOnce = true;
                                    }
                                }
                            }

                            // Question-card timer. It freezes the card slide, counts power down by
                            // one per frame, and draws both hands at the cards' rest positions.
                            if (doQuestionTimer == true && nooneAnswered == false && GameScreen.go == false)
                            {
                                answerCardActive = false;
                                if (loggedOut == false && Guide.IsVisible == false) { power -= 1; }
                                if (loggedOut == false && Guide.IsVisible == false) { stopwatchQuestionTimer3 += 0.02625f; }
                                spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + new Vector2(230, 90), null, Color.White, stopwatchQuestionTimer2, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                                spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + new Vector2(-230, -90), null, Color.White, stopwatchQuestionTimer3, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
                                // When power runs out, the correct answer is revealed through
                                // nooneAnswered, and the slide is allowed again.
                                if (power <= 0)
                                {
                                    answerCardActive = true;
                                    nooneAnswered = true;
                                    if (loggedOut == false && Guide.IsVisible == false) { counterTimer += 1; }
                                    if (counterTimer > delayTimer)
                                    {
                                        TieBreaker.doOnce = true;
                                    }
                                }
                            }

                            // After a timeout, the new question is dealt directly through
                            // GameScreen.go once counterTimer passes delayTimer. The tie check is
                            // not repeated.
                            if (nooneAnswered == true && GameScreen.go == false)
                            {
                                answerCardActive = true;
                                if (loggedOut == false && Guide.IsVisible == false) { counterTimer += 1; }
                                if (counterTimer > delayTimer)
                                {
                                    waitForDelay = false;
                                    GameScreen.go = true;
                                }
                            }

                            // Card slide. It runs only while the first correct-answer line is left
                            // of X 230, and never while a gamer is signed out. The question card
                            // moves toward (-230, -90) and the answer card toward (230, 90).
                            if (answerCardActive == true && correctOffset[0].X < 230 && loggedOut == false)
                            {
                                // The step is half size within 25 pixels of either end of the
                                // path, and full size in between.
                                if (questionCardOffset.X > -25)
                                {
                                    questionCardStep = new Vector2(-1.25f, -.5f);
                                }
                                else
                                {
                                    if (questionCardOffset.X <= -25 && questionCardOffset.X >= -225)
                                    {
                                        questionCardStep = new Vector2(-2.5f, -1);
                                    }
                                    else
                                    {
                                        questionCardStep = new Vector2(-1.25f, -.5f);
                                    }
                                }
                                // The clamp runs before the step is added, so a card can pass its
                                // limit by one step before the next frame pulls it back.
                                if (questionCardOffset.X < -230)
                                {
                                    questionCardOffset.X = -230;
                                }
                                if (questionCardOffset.Y < -90)
                                {
                                    questionCardOffset.Y = -90;
                                }
                                // From offset 0, the answer card takes 20 half steps to reach 25,
                                // 80 full steps to reach 225, and 4 half steps to reach 230: 104
                                // frames in all.
                                if (answerCardOffset.X < 25)
                                {
                                    answerCardStep = new Vector2(1.25f, .5f);
                                }
                                else
                                {
                                    if (answerCardOffset.X >= 25 && answerCardOffset.X < 225)
                                    {
                                        answerCardStep = new Vector2(2.5f, 1);
                                    }
                                    else
                                    {
                                        answerCardStep = new Vector2(1.25f, .5f);
                                    }
                                }
                                if (answerCardOffset.X > 230)
                                {
                                    answerCardOffset.X = 230;
                                }
                                if (answerCardOffset.Y > 90)
                                {
                                    answerCardOffset.Y = 90;
                                }

                                // The answer lines move by the same step as the answer card, again
                                // all except the last entry of each list, so the text travels with
                                // the card.
                                answerCardOffset += answerCardStep;
                                questionCardOffset += questionCardStep;

                                for (int i = 0; i < correctOffset.Count - 1; i++)
                                {
                                    correctOffset[i] += answerCardStep;
                                }
                                for (int i = 0; i < wrong1Offset.Count - 1; i++)
                                {
                                    wrong1Offset[i] += answerCardStep;
                                }
                                for (int i = 0; i < wrong2Offset.Count - 1; i++)
                                {
                                    wrong2Offset[i] += answerCardStep;
                                }
                                for (int i = 0; i < wrong3Offset.Count - 1; i++)
                                {
                                    wrong3Offset[i] += answerCardStep;
                                }
                            }

                            // Answer text is drawn once the answer card is at rest. Each case also
                            // sets answerPos, which Update uses to judge presses.
                            if (answerCardOffset.X >= 230 || GameScreen.go == true)
                            {
                                switch (answersRandom)
                                {
                                    // Cases 0 to 3 put the correct answer on slot 1. The wrong
                                    // answers take slots 2 to 4 in the orders 1-2-3, 2-1-3, 3-2-1
                                    // and 2-3-1.
                                    case 0:
                                        answerPos = 1;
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
                                    case 1:
                                        answerPos = 1;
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
                                    case 2:
                                        answerPos = 1;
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
                                    case 3:
                                        answerPos = 1;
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
                                    case 4:
                                        // Cases 4 to 7 put the correct answer on slot 2, with a
                                        // different arrangement of wrong answers on slots 1, 3 and
                                        // 4 in each case.
                                        answerPos = 2;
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
                                    case 5:
                                        answerPos = 2;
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
                                    case 6:
                                        answerPos = 2;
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
                                    case 7:
                                        answerPos = 2;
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
                                    case 8:
                                        // Cases 8 to 11 put the correct answer on slot 3. For
                                        // example, case 9 shows the second wrong answer, the first
                                        // wrong answer, the correct answer and then the third
                                        // wrong answer.
                                        answerPos = 3;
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
                                    case 9:
                                        answerPos = 3;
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
                                    case 10:
                                        answerPos = 3;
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
                                    case 11:
                                        answerPos = 3;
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
                                    case 12:
                                        // Cases 12 to 15 put the correct answer on slot 4, with
                                        // the three wrong answers on slots 1 to 3 in four
                                        // different orders.
                                        answerPos = 4;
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
                                    case 13:
                                        answerPos = 4;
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
                                    case 14:
                                        answerPos = 4;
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
                                    case 15:
                                        answerPos = 4;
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
                        }
                        // The category title sits above the question text and moves with the
                        // question card. Each title has its own hand-set X offset.
                        if (GameScreen.go == false)
                        {
                            switch (GameScreen.currentCat)
                            {
                                case "history":
                                    spriteBatch.DrawString(ScreenManager.spriteFont28, "History & Culture", Game1.questionPos + questionCardOffset + new Vector2(65, -41), Color.White);
                                    break;
                                case "sports":
                                    spriteBatch.DrawString(ScreenManager.spriteFont28, "Sports & Games", Game1.questionPos + questionCardOffset + new Vector2(115, -41), Color.White);
                                    break;
                                case "academy":
                                    spriteBatch.DrawString(ScreenManager.spriteFont28, "The Academy", Game1.questionPos + questionCardOffset + new Vector2(140, -41), Color.White);
                                    break;
                                case "entertainment":
                                    spriteBatch.DrawString(ScreenManager.spriteFont28, "Entertainment", Game1.questionPos + questionCardOffset + new Vector2(120, -41), Color.White);
                                    break;
                                case "art":
                                    spriteBatch.DrawString(ScreenManager.spriteFont28, "Art & Artists", Game1.questionPos + questionCardOffset + new Vector2(120, -41), Color.White);
                                    break;
                                case "books":
                                    spriteBatch.DrawString(ScreenManager.spriteFont28, "Books & Authors", Game1.questionPos + questionCardOffset + new Vector2(95, -41), Color.White);
                                    break;
                                case "geography":
                                    spriteBatch.DrawString(ScreenManager.spriteFont28, "Geography", Game1.questionPos + questionCardOffset + new Vector2(160, -41), Color.White);
                                    break;
                                case "science":
                                    spriteBatch.DrawString(ScreenManager.spriteFont28, "Science", Game1.questionPos + questionCardOffset + new Vector2(190, -41), Color.White);
                                    break;
                            }
                        }
                    }
                }
                // Player card for each slot. A named slot shows its name, standing and score, and
                // an unnamed slot shows an empty card.
                if (Game1.playerName[0] != null)
                {
                    // The arrow and lit card mark a tied player who has not missed. The highlight
                    // depends on gamer0 or gamer1 matching the slot's entry in
                    // Game1.playerGamerIndex, and on the slot being player0 or player1.
                    if (gamer0 == Game1.playerGamerIndex[0] || gamer1 == Game1.playerGamerIndex[0])
                    {
                        if ((player0 == 0 && gamer0Invalid == false) || (player1 == 0 && gamer1Invalid == false))
                        {
                            spriteBatch.Draw(Game1.arrow, Game1.playerCardCenter + new Vector2(-354, -15), Color.White);
                            spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                        }
                    }
                    // A tied player who has missed this question gets the invalid card style, and
                    // everyone else gets the normal one.
                    if ((Game1.playerGamerIndex[0] == gamer0 && gamer0Invalid == true) || (Game1.playerGamerIndex[0] == gamer1 && gamer1Invalid == true))
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                    }
                    // The standing string comes from the ranking that Update recomputes every
                    // frame.
                    Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[0], Game1.playerCardCenter + new Vector2(-347, 28), Color.White);
                    Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[0], Game1.playerCardCenter + new Vector2(-337, 60), Color.White);
                    Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[0]) + " pts", Game1.playerCardCenter + new Vector2(-268, 60), Color.White);
                }
                else
                {
                    spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                }
                // Same card layout for slot 1, 247 pixels to the right.
                if (Game1.playerName[1] != null)
                {
                    if (gamer0 == Game1.playerGamerIndex[1] || gamer1 == Game1.playerGamerIndex[1])
                    {
                        if ((player0 == 1 && gamer0Invalid == false) || (player1 == 1 && gamer1Invalid == false))
                        {
                            spriteBatch.Draw(Game1.arrow, Game1.playerCardCenter + new Vector2(-107, -15), Color.White);
                            spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                        }
                    }
                    if ((Game1.playerGamerIndex[1] == gamer0 && gamer0Invalid == true) || (Game1.playerGamerIndex[1] == gamer1 && gamer1Invalid == true))
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                    }
                    Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[1], Game1.playerCardCenter + new Vector2(-100, 28), Color.White);
                    Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[1], Game1.playerCardCenter + new Vector2(-90, 60), Color.White);
                    Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[1]) + " pts", Game1.playerCardCenter + new Vector2(-17, 60), Color.White);
                }
                else
                {
                    spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                }
                // Same card layout for slot 2.
                if (Game1.playerName[2] != null)
                {
                    if (gamer0 == Game1.playerGamerIndex[2] || gamer1 == Game1.playerGamerIndex[2])
                    {
                        if ((player0 == 2 && gamer0Invalid == false) || (player1 == 2 && gamer1Invalid == false))
                        {
                            spriteBatch.Draw(Game1.arrow, Game1.playerCardCenter + new Vector2(141, -15), Color.White);
                            spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
                        }
                    }
                    if ((Game1.playerGamerIndex[2] == gamer0 && gamer0Invalid == true) || (Game1.playerGamerIndex[2] == gamer1 && gamer1Invalid == true))
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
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
                // Same card layout for slot 3.
                if (Game1.playerName[3] != null)
                {
                    if (gamer0 == Game1.playerGamerIndex[3] || gamer1 == Game1.playerGamerIndex[3])
                    {
                        if ((player0 == 3 && gamer0Invalid == false) || (player1 == 3 && gamer1Invalid == false))
                        {
                            spriteBatch.Draw(Game1.arrow, Game1.playerCardCenter + new Vector2(385, -15), Color.White);
                            spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
                        }
                    }
                    if ((Game1.playerGamerIndex[3] == gamer0 && gamer0Invalid == true) || (Game1.playerGamerIndex[3] == gamer1 && gamer1Invalid == true))
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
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

                // Reveal half of the wipe: the outer bars slide right and the middle bar slides
                // left, 20 pixels per frame. Bar 3 decides when the reveal is finished.
                if (TransitionScreen.continueScreenWipe == true)
                {
                    if (GameScreen.bar1.X < 1280)
                    {
                        GameScreen.bar1 += new Vector2(20, 0);
                    }
                    if (GameScreen.bar2.X > -1280)
                    {
                        GameScreen.bar2 += new Vector2(-20, 0);
                    }
                    if (GameScreen.bar3.X < 1280)
                    {
                        GameScreen.bar3 += new Vector2(20, 0);
                    }
                    else
                    {
                        // Once bar 3 reaches X 1280, which takes 64 frames from 0, all bars go
                        // back to their off-screen start positions at heights 0, 240 and 480,
                        // ready for the next exit wipe.
                        GameScreen.bar1 = new Vector2(-1280, 0);
                        GameScreen.bar2 = new Vector2(1280, 240);
                        GameScreen.bar3 = new Vector2(-1280, 480);

                        TransitionScreen.continueScreenWipe = false;
                    }
                    spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
                    spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
                    spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
                }

                // Exit half: the bars slide in from their off-screen positions until bar 3 reaches
                // X 0. From -1280, that takes 64 frames.
                if (TransitionScreen.goExitScreenWipe == true)
                {
                    if (GameScreen.bar1.X < 0)
                    {
                        GameScreen.bar1 += new Vector2(20, 0);
                    }
                    if (GameScreen.bar2.X > 0)
                    {
                        GameScreen.bar2 += new Vector2(-20, 0);
                    }
                    if (GameScreen.bar3.X < 0)
                    {
                        GameScreen.bar3 += new Vector2(20, 0);
                    }
                    else
                    {
                        TransitionScreen.doneExitScreenWipe = true;
                    }
                    spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
                    spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
                    spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
                }

                // Once the bars cover the screen, the reveal flag is raised, the exit flags are
                // cleared, and the final screen's flags are reset before the switch, the same
                // reset as the direct path in Update.
                if (TransitionScreen.doneExitScreenWipe == true)
                {
                    TransitionScreen.continueScreenWipe = true;
                    TransitionScreen.doneExitScreenWipe = false;
                    TransitionScreen.goExitScreenWipe = false;

                    FinalScreen.saved = false;
                    FinalScreen.saveStats = false;
                    FinalScreen.doOnce = true;
                    FinalScreen.waitForDelay = false;
                    ScreenManager.gameState = GameState.Final;
                }

                // The sign-out overlay is drawn over the question-card area for as long as the
                // game is paused by a sign-out.
                if (loggedOut == true)
                {

                    // The overlay is chosen by the disposed gamer's index into Game1.gamer, not by
                    // player slot.
                    switch(loggedOutPlayer)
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
            }
        }
    }
}
