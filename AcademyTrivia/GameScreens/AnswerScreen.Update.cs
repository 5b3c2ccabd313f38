/*
 * Runs one frame of the answer round of a trivia game for up to four local players, reading and
 * writing shared static state on Game1, ScreenManager, GameScreen, PauseScreen and ParticlesTwo.
 * Each frame it first handles a signed-out profile and silences the clock sounds while the Guide
 * is open. The round logic runs only when neither of those blocks play, there is no device error
 * and the screen wipe has finished. Inside it the steps run in order: score and save statistics
 * from an earlier answer, buzz-ins, answer buttons, pause, clock sounds, then the check for nobody
 * left to answer. Answer handlers only set playerScore and calcScore, and the scoring step applies
 * them on the next gated frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Audio;
using System.IO.IsolatedStorage;

namespace Academy_Trivia.GameScreens
{
    partial class AnswerScreen
    {
        /// <summary>
        /// Allows the game component to update itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        public void Update(GameTime gameTime)
        {
            #region Player_Logout_Check

            // Treats a profile that is non-null but disposed as signed out. For each such gamer
            // slot, the inner loop finds the player number that maps to it through
            // Game1.playerGamerIndex.
            for (int loopNum = 0; loopNum < 4; loopNum++)
            {
                if (!(Game1.gamer[loopNum] == null))
                {
                    if (Game1.gamer[loopNum].IsDisposed == true)
                    {
                        for (int loopNum2 = 0; loopNum2 < 4; loopNum2++)
                        {
                            if (Game1.playerGamerIndex[loopNum2] == loopNum)
                            {
                                // Records the gamer slot, the player number and the controller
                                // index of the signed-out profile. If several player numbers point
                                // at the same slot, or several slots are disposed, the last match
                                // found wins.
                                loggedOutPlayer = loopNum;
                                playerNumber = loopNum2;
                                playerIndex = Game1.gamer[loopNum].PlayerIndex;
                                loggedOut = true;
                            }
                        }
                    }
                }
            }

            // While a sign-out is pending, the gated round logic below is skipped entirely. This
            // block silences both clocks, lets any pad quit to the menu and waits for the profile
            // to return.
            if (loggedOut == true)
            {
                #region Stop_Sounds

                // Both tick cues are disposed rather than stopped. The clock-sound sections later
                // fetch fresh cues whenever they find a disposed one, so nothing else is needed to
                // restore them.
                if (!Game1.clockSlow.IsDisposed)
                {
                    Game1.clockSlow.Dispose();
                }

                if (!Game1.clockFast.IsDisposed)
                {
                    Game1.clockFast.Dispose();
                }

                #endregion

                // Every pad is checked, not only the signed-out player's, so any player pressing B
                // abandons the game while the sign-out is pending.
                for (int loopNum = 0; loopNum < 4; loopNum++)
                {
                    if (ScreenManager.gamepad[loopNum].BButton == true)
                    {
                        ScreenManager.gameState = GameState.Menu;
                    }
                }

                // Reattaching is tried only once the number of signed-in profiles equals the
                // playing count plus the non-playing count. Until then the frame just keeps
                // waiting.
                if (Gamer.SignedInGamers.Count == Game1.players + PlayerSelection.playersNotPlaying)
                {
                    // Puts the signed-in profile on the same controller back into the vacated
                    // gamer slot. If no signed-in profile uses that controller, the slot keeps the
                    // disposed profile.
                    for (int loopNum = 0; loopNum < Gamer.SignedInGamers.Count; loopNum++)
                    {
                        if (Gamer.SignedInGamers[loopNum].PlayerIndex == playerIndex)
                        {
                            Game1.gamer[loggedOutPlayer] = Gamer.SignedInGamers[loopNum];
                        }
                    }

                    // Play resumes only if the slot now holds a live profile with the gamertag
                    // stored for that player number, on the original controller. A different
                    // profile on that controller, or none at all (the disposed one is still in the
                    // slot), sends the game to the menu instead.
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

            #endregion

            #region Pause_Sounds_When_Guide_Is_Open

            // The Guide overlay only silences the clocks here. The gate below also stops the round
            // logic while the Guide is visible.
            if (Guide.IsVisible == true)
            {
                if (!Game1.clockSlow.IsDisposed)
                {
                    Game1.clockSlow.Dispose();
                }

                if (!Game1.clockFast.IsDisposed)
                {
                    Game1.clockFast.Dispose();
                }
            }

            #endregion

            #region Start_All_Game_Checks

            // All round logic requires no pending sign-out, a hidden Guide, no device error and a
            // finished transition wipe. Otherwise timers, input and scoring are frozen for the
            // frame, though the particle section at the end still runs.
            if (loggedOut == false && Guide.IsVisible == false && deviceError == false && TransitionScreen.continueScreenWipe == false)
            {
                #region Check_For_Missed_Answers
                
                // missedCount is rebuilt from the four per-option flags on every frame, so it
                // never carries over.
                missedCount = 0;
                
                if (missedAnswer1 == true)
                {
                    missedCount++;
                }
                
                if (missedAnswer2 == true)
                {
                    missedCount++;
                }

                if (missedAnswer3 == true)
                {
                    missedCount++;
                }

                if (missedAnswer4 == true)
                {
                    missedCount++;
                }

                // Three missed options with no correct answer close the round as unanswered: the
                // question timer stops and the answer card is forced active. For example, options
                // 1, 2 and 4 marked missed gives missedCount 3.
                if (missedCount >= 3 && answered == false)
                {
                    nooneAnswered = true;
                    doQuestionTimer = false;
                    answerCardActive = true;
                }

                #endregion
                
                #region Calculate_Score

                // calcScore is raised by an answer handler on an earlier frame, with playerScore
                // already holding the points value or -200. This block applies any turn bonus,
                // adds the result to the right player, re-ranks everyone and updates that player's
                // save statistics.
                if (calcScore == true)
                {
                    // A bonus changes scores only when the gamer who buzzed in is the current
                    // turn's player. At most one bonus case below can match, since each compares
                    // currentBonus with a different string.
                    if (GameScreen.currentPlayer == controllingGamer)
                    {
                        // Double affects only gains, so 500 becomes 1000 while a -200 penalty
                        // stays -200.
                        if (GameScreen.currentBonus == "Double" && playerScore > 0)
                        {
                            playerScore *= 2;
                        }

                        // Half also affects only gains, so a 500 gain becomes 250.
                        if (GameScreen.currentBonus == "Half" && playerScore > 0)
                        {
                            playerScore /= 2;
                        }

                        // Thief leaves the player's own gain untouched and takes half of it from
                        // the leading opponent. A 500 gain therefore still adds 500 to the player
                        // and takes 250 from the opponent with the highest score.
                        if (GameScreen.currentBonus == "Thief" && playerScore > 0)
                        {
                            #region Calculate_Highest_Score

                            // Walks the four player numbers, skipping unused entries (-1) and the
                            // one whose gamer slot is controllingGamer. It keeps the highest score
                            // and its player number in highestScore and playerWithHighestScore.
                            for (int loopNum = 0; loopNum < 4; loopNum++)
                            {
                                // tempHighestScore is refreshed only for eligible players. The
                                // next test repeats the same filters, so a value left over from a
                                // skipped player is never taken.
                                if (Game1.playerGamerIndex[loopNum] != controllingGamer && Game1.playerGamerIndex[loopNum] != -1)
                                {
                                    tempHighestScore = Game1.playerScore[loopNum];
                                }

                                if (Game1.playerGamerIndex[loopNum] != controllingGamer && tempHighestScore > highestScore && Game1.playerGamerIndex[loopNum] != -1)
                                {
                                    highestScore = tempHighestScore;
                                    playerWithHighestScore = loopNum;
                                }
                            }

                            // The deduction is playerScore / 2 after any earlier bonus step. If no
                            // opponent beat highestScore, playerWithHighestScore keeps whatever it
                            // held before.
                            Game1.playerScore[playerWithHighestScore] = Game1.playerScore[playerWithHighestScore] - (playerScore / 2);

                            #endregion
                        }

                        // Risky acts only on losses and hands the penalty to the trailing
                        // opponent. A -200 result adds 200 to the lowest opponent's score, because
                        // subtracting a negative raises it, while the player still loses 200
                        // below.
                        if (GameScreen.currentBonus == "Risky" && playerScore < 0)
                        {
                            #region Calculate_Lowest_Score

                            // Mirrors the Thief search but keeps the lowest score among the other
                            // active players in lowestScore and playerWithLowestScore.
                            for (int loopNum = 0; loopNum < 4; loopNum++)
                            {
                                if (Game1.playerGamerIndex[loopNum] != controllingGamer && Game1.playerGamerIndex[loopNum] != -1)
                                {
                                    tempLowestScore = Game1.playerScore[loopNum];
                                }

                                if (Game1.playerGamerIndex[loopNum] != controllingGamer && tempLowestScore < lowestScore && Game1.playerGamerIndex[loopNum] != -1)
                                {
                                    lowestScore = tempLowestScore;
                                    playerWithLowestScore = loopNum;
                                }
                            }

                            // Subtracting the negative playerScore raises the chosen opponent's
                            // total, for example 100 minus -200 gives 300.
                            Game1.playerScore[playerWithLowestScore] = Game1.playerScore[playerWithLowestScore] - playerScore;

                            #endregion
                        }
                    }

                    // Finds the player number whose gamer slot is controllingGamer, adds the
                    // possibly adjusted score and selects that player's save document. calcScore
                    // is cleared only when one of the four entries matches. With no match, this
                    // block runs again on the next gated frame and tempDoc keeps its previous
                    // document.
                    if (controllingGamer == Game1.playerGamerIndex[0])
                    {
                        Game1.playerScore[0] += playerScore;
                        tempDoc = Game1.gamer0Data;
                        calcScore = false;
                    }
                    else if (controllingGamer == Game1.playerGamerIndex[1])
                    {
                        Game1.playerScore[1] += playerScore;
                        tempDoc = Game1.gamer1Data;
                        calcScore = false;
                    }
                    else if (controllingGamer == Game1.playerGamerIndex[2])
                    {
                        Game1.playerScore[2] += playerScore;
                        tempDoc = Game1.gamer2Data;
                        calcScore = false;
                    }
                    else if (controllingGamer == Game1.playerGamerIndex[3])
                    {
                        Game1.playerScore[3] += playerScore;
                        tempDoc = Game1.gamer3Data;
                        calcScore = false;
                    }

                    #region Calculate_Player_Positions
                    
                    // Ranks each active player by comparing their score with the other three
                    // entries in Game1.playerScore. Unused entries are not filtered out of the
                    // comparisons, so their scores still take part. First place means no other
                    // score is higher, second means exactly one comparison goes against the
                    // player, third means two, and fourth covers the rest.
                    if (Game1.playerGamerIndex[0] != -1)
                    {
                        // Ties resolve upward because every test uses >= or <=. With scores 500,
                        // 200, 200 and -200, player 0 is 1st, players 1 and 2 both pass the
                        // 2nd-place test since each is >= the other, and player 3 falls through to
                        // 4th.
                        if (Game1.playerScore[0] >= Game1.playerScore[1] && Game1.playerScore[0] >= Game1.playerScore[2] && Game1.playerScore[0] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[0] = "1st";
                        }
                        else if (Game1.playerScore[0] <= Game1.playerScore[1] && Game1.playerScore[0] >= Game1.playerScore[2] && Game1.playerScore[0] >= Game1.playerScore[3] || Game1.playerScore[0] >= Game1.playerScore[1] && Game1.playerScore[0] <= Game1.playerScore[2] && Game1.playerScore[0] >= Game1.playerScore[3] || Game1.playerScore[0] >= Game1.playerScore[1] && Game1.playerScore[0] >= Game1.playerScore[2] && Game1.playerScore[0] <= Game1.playerScore[3])
                        {
                            Game1.playerPosition[0] = "2nd";
                        }
                        else if (Game1.playerScore[0] >= Game1.playerScore[1] && Game1.playerScore[0] <= Game1.playerScore[2] && Game1.playerScore[0] <= Game1.playerScore[3] || Game1.playerScore[0] <= Game1.playerScore[1] && Game1.playerScore[0] >= Game1.playerScore[2] && Game1.playerScore[0] <= Game1.playerScore[3] || Game1.playerScore[0] <= Game1.playerScore[1] && Game1.playerScore[0] <= Game1.playerScore[2] && Game1.playerScore[0] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[0] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[0] = "4th";
                        }
                    }

                    // Same ranking for player 1, compared against entries 0, 2 and 3.
                    if (Game1.playerGamerIndex[1] != -1)
                    {
                        if (Game1.playerScore[1] >= Game1.playerScore[0] && Game1.playerScore[1] >= Game1.playerScore[2] && Game1.playerScore[1] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[1] = "1st";
                        }
                        else if (Game1.playerScore[1] <= Game1.playerScore[0] && Game1.playerScore[1] >= Game1.playerScore[2] && Game1.playerScore[1] >= Game1.playerScore[3] || Game1.playerScore[1] >= Game1.playerScore[0] && Game1.playerScore[1] <= Game1.playerScore[2] && Game1.playerScore[1] >= Game1.playerScore[3] || Game1.playerScore[1] >= Game1.playerScore[0] && Game1.playerScore[1] >= Game1.playerScore[2] && Game1.playerScore[1] <= Game1.playerScore[3])
                        {
                            Game1.playerPosition[1] = "2nd";
                        }
                        else if (Game1.playerScore[1] >= Game1.playerScore[0] && Game1.playerScore[1] <= Game1.playerScore[2] && Game1.playerScore[1] <= Game1.playerScore[3] || Game1.playerScore[1] <= Game1.playerScore[0] && Game1.playerScore[1] >= Game1.playerScore[2] && Game1.playerScore[1] <= Game1.playerScore[3] || Game1.playerScore[1] <= Game1.playerScore[0] && Game1.playerScore[1] <= Game1.playerScore[2] && Game1.playerScore[1] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[1] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[1] = "4th";
                        }
                    }

                    // Same ranking for player 2, compared against entries 1, 0 and 3.
                    if (Game1.playerGamerIndex[2] != -1)
                    {
                        if (Game1.playerScore[2] >= Game1.playerScore[1] && Game1.playerScore[2] >= Game1.playerScore[0] && Game1.playerScore[2] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[2] = "1st";
                        }
                        else if (Game1.playerScore[2] <= Game1.playerScore[1] && Game1.playerScore[2] >= Game1.playerScore[0] && Game1.playerScore[2] >= Game1.playerScore[3] || Game1.playerScore[2] >= Game1.playerScore[1] && Game1.playerScore[2] <= Game1.playerScore[0] && Game1.playerScore[2] >= Game1.playerScore[3] || Game1.playerScore[2] >= Game1.playerScore[1] && Game1.playerScore[2] >= Game1.playerScore[0] && Game1.playerScore[2] <= Game1.playerScore[3])
                        {
                            Game1.playerPosition[2] = "2nd";
                        }
                        else if (Game1.playerScore[2] >= Game1.playerScore[1] && Game1.playerScore[2] <= Game1.playerScore[0] && Game1.playerScore[2] <= Game1.playerScore[3] || Game1.playerScore[2] <= Game1.playerScore[1] && Game1.playerScore[2] >= Game1.playerScore[0] && Game1.playerScore[2] <= Game1.playerScore[3] || Game1.playerScore[2] <= Game1.playerScore[1] && Game1.playerScore[2] <= Game1.playerScore[0] && Game1.playerScore[2] >= Game1.playerScore[3])
                        {
                            Game1.playerPosition[2] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[2] = "4th";
                        }
                    }

                    // Same ranking for player 3, compared against entries 1, 2 and 0.
                    if (Game1.playerGamerIndex[3] != -1)
                    {
                        if (Game1.playerScore[3] >= Game1.playerScore[1] && Game1.playerScore[3] >= Game1.playerScore[2] && Game1.playerScore[3] >= Game1.playerScore[0])
                        {
                            Game1.playerPosition[3] = "1st";
                        }
                        else if (Game1.playerScore[3] <= Game1.playerScore[1] && Game1.playerScore[3] >= Game1.playerScore[2] && Game1.playerScore[3] >= Game1.playerScore[0] || Game1.playerScore[3] >= Game1.playerScore[1] && Game1.playerScore[3] <= Game1.playerScore[2] && Game1.playerScore[3] >= Game1.playerScore[0] || Game1.playerScore[3] >= Game1.playerScore[1] && Game1.playerScore[3] >= Game1.playerScore[2] && Game1.playerScore[3] <= Game1.playerScore[0])
                        {
                            Game1.playerPosition[3] = "2nd";
                        }
                        else if (Game1.playerScore[3] >= Game1.playerScore[1] && Game1.playerScore[3] <= Game1.playerScore[2] && Game1.playerScore[3] <= Game1.playerScore[0] || Game1.playerScore[3] <= Game1.playerScore[1] && Game1.playerScore[3] >= Game1.playerScore[2] && Game1.playerScore[3] <= Game1.playerScore[0] || Game1.playerScore[3] <= Game1.playerScore[1] && Game1.playerScore[3] <= Game1.playerScore[2] && Game1.playerScore[3] >= Game1.playerScore[0])
                        {
                            Game1.playerPosition[3] = "3rd";
                        }
                        else
                        {
                            Game1.playerPosition[3] = "4th";
                        }
                    }
                    
                    #endregion

                    #region Increment_Save_Data

                    // Updates per-category statistics in the selected player's save document. Each
                    // scored answer bumps the category's Questions counter, then a positive
                    // playerScore bumps its Correctly counter and anything else bumps Incorrectly.
                    // A category string not listed here leaves the document unchanged.
                    switch (GameScreen.currentCat)
                    {
                        case "history":

                            #region Total_Questions

                            // Each counter is the text of the first element with that tag, parsed
                            // as an integer, increased and written back, so "12" becomes "13". A
                            // missing element or non-numeric text makes this step throw.
                            temp = tempDoc.GetElementsByTagName("HistoryQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            #endregion

                            // The correct/incorrect split uses the score after any bonus. A gain
                            // halved to 250 still counts as correct, while the -200 penalty counts
                            // as incorrect.
                            if (playerScore > 0)
                            {
                                #region Correct_Answers

                                temp = tempDoc.GetElementsByTagName("HistoryCorrectly");
                                
                                #endregion
                            }
                            else
                            {
                                #region Incorrect_Answers

                                temp = tempDoc.GetElementsByTagName("HistoryIncorrectly");
                                
                                #endregion
                            }

                            // temp now refers to whichever of the two counters was chosen, and the
                            // shared increment below updates only that one.
                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        // The remaining cases repeat the history pattern with their own tag
                        // prefixes.
                        case "sports":
                            
                            #region Total_Questions

                            temp = tempDoc.GetElementsByTagName("SportsQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            #endregion

                            if (playerScore > 0)
                            {
                                #region Correct_Answers

                                temp = tempDoc.GetElementsByTagName("SportsCorrectly");
                                
                                #endregion
                            }
                            else
                            {
                                #region Incorrect_Answers

                                temp = tempDoc.GetElementsByTagName("SportsIncorrectly");
                                
                                #endregion
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "academy":
                            
                            #region Total_Questions

                            temp = tempDoc.GetElementsByTagName("AcademyQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            #endregion

                            if (playerScore > 0)
                            {
                                #region Correct_Answers

                                temp = tempDoc.GetElementsByTagName("AcademyCorrectly");
                                
                                #endregion
                            }
                            else
                            {
                                #region Incorrect_Answers

                                temp = tempDoc.GetElementsByTagName("AcademyIncorrectly");
                                
                                #endregion
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "entertainment":

                            #region Total_Questions

                            temp = tempDoc.GetElementsByTagName("EntertainmentQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            #endregion

                            if (playerScore > 0)
                            {
                                #region Correct_Answers

                                temp = tempDoc.GetElementsByTagName("EntertainmentCorrectly");
                                
                                #endregion
                            }
                            else
                            {
                                #region Incorrect_Answers

                                temp = tempDoc.GetElementsByTagName("EntertainmentIncorrectly");
                                
                                #endregion
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "art":

                            #region Total_Questions

                            temp = tempDoc.GetElementsByTagName("ArtQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            #endregion

                            if (playerScore > 0)
                            {
                                #region Correct_Answers

                                temp = tempDoc.GetElementsByTagName("ArtCorrectly");
                                
                                #endregion
                            }
                            else
                            {
                                #region Incorrect_Answers

                                temp = tempDoc.GetElementsByTagName("ArtIncorrectly");
                                
                                #endregion
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "books":

                            #region Total_Questions

                            temp = tempDoc.GetElementsByTagName("BooksQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            #endregion

                            if (playerScore > 0)
                            {
                                #region Correct_Answers

                                temp = tempDoc.GetElementsByTagName("BooksCorrectly");
                                
                                #endregion
                            }
                            else
                            {
                                #region Incorrect_Answers

                                temp = tempDoc.GetElementsByTagName("BooksIncorrectly");
                                
                                #endregion
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "geography":

                            #region Total_Questions

                            temp = tempDoc.GetElementsByTagName("GeographyQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            #endregion

                            if (playerScore > 0)
                            {
                                #region Correct_Answers

                                temp = tempDoc.GetElementsByTagName("GeographyCorrectly");
                                
                                #endregion
                            }
                            else
                            {
                                #region Incorrect_Answers

                                temp = tempDoc.GetElementsByTagName("GeographyIncorrectly");
                                
                                #endregion
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;

                        case "science":

                            #region Total_Questions

                            temp = tempDoc.GetElementsByTagName("ScienceQuestions");

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            #endregion

                            if (playerScore > 0)
                            {
                                #region Correct_Answers

                                temp = tempDoc.GetElementsByTagName("ScienceCorrectly");
                                
                                #endregion
                            }
                            else
                            {
                                #region Incorrect_Answers

                                temp = tempDoc.GetElementsByTagName("ScienceIncorrectly");
                                
                                #endregion
                            }

                            tempInt = Convert.ToInt32(temp[0].InnerText);

                            tempInt++;

                            temp[0].InnerText = Convert.ToString(tempInt);

                            break;
                    }
                    #endregion

                    #region Increment_Bonus_Save_Data
                    
                    // Records bonus statistics in the same document. Half and Risky count as
                    // penalties and every other named bonus counts as a bonus. bonusRegistered
                    // keeps each usage count from rising more than once while it stays set, even
                    // if one question produces several scored answers.
                    if (GameScreen.currentBonus != "none")
                    {
                        if (GameScreen.currentBonus == "Half" || GameScreen.currentBonus == "Risky")
                        {
                            // The flag is set before the counter is touched, so a later scored
                            // answer on the same question skips the count.
                            if (bonusRegistered == false)
                            {
                                bonusRegistered = true;
                                temp = tempDoc.GetElementsByTagName("TotalPenalties");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                tempInt++;
                                temp[0].InnerText = Convert.ToString(tempInt); 
                            }

                            // Half records what halving removed as a negative amount by
                            // subtracting playerScore after the bonus step. A 500 gain halved to
                            // 250 lowers TotalPenaltyPoints by 250.
                            if (GameScreen.currentBonus == "Half" && playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("TotalPenaltyPoints");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                tempInt -= playerScore;
                                temp[0].InnerText = Convert.ToString(tempInt);
                            }
                            else if (GameScreen.currentBonus == "Risky" && playerScore < 0)
                            {
                                // Risky adds the negative score directly, so a -200 result lowers
                                // TotalPenaltyPoints by 200.
                                temp = tempDoc.GetElementsByTagName("TotalPenaltyPoints");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                tempInt += playerScore;
                                temp[0].InnerText = Convert.ToString(tempInt);
                            }
                        }
                        else
                        {
                            if (bonusRegistered == false)
                            {
                                // BonusUsed is turned back into none and the missed options are
                                // recounted. Because this comes before the usage count, BonusUsed
                                // still adds one to TotalBonuses.
                                if (GameScreen.currentBonus == "BonusUsed")
                                {
                                    GameScreen.currentBonus = "none";
                                    missedCounter = 0;
                                    
                                    if (missedAnswer1 == true)
                                    {
                                        missedCounter++;
                                    }
                                    
                                    if (missedAnswer2 == true)
                                    {
                                        missedCounter++;
                                    }

                                    if (missedAnswer3 == true)
                                    {
                                        missedCounter++;
                                    }

                                    if (missedAnswer4 == true)
                                    {
                                        missedCounter++;
                                    }

                                    // Three missed options close the round here as well. The
                                    // answers are shown, counterTimer restarts at 0, delayTimer is
                                    // set to 200 and the round is marked unanswered.
                                    if (missedCounter >= 3)
                                    {
                                        displayAnswers = true;
                                        counterTimer = 0;
                                        delayTimer = 200;
                                        nooneAnswered = true;
                                    }
                                }

                                // TotalBonuses rises once per registration for any bonus other
                                // than Half and Risky.
                                bonusRegistered = true;
                                temp = tempDoc.GetElementsByTagName("TotalBonuses");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                tempInt++;
                                temp[0].InnerText = Convert.ToString(tempInt); 
                            }

                            // Every positive result while a non-penalty bonus is set is added to
                            // TotalBonusPoints, so a doubled 1000 adds 1000. Losses are not
                            // recorded here.
                            if (playerScore > 0)
                            {
                                temp = tempDoc.GetElementsByTagName("TotalBonusPoints");
                                tempInt = Convert.ToInt32(temp[0].InnerText);
                                tempInt += playerScore;
                                temp[0].InnerText = Convert.ToString(tempInt);
                            }
                        }
                    }
                    
                    #endregion
                }

                #endregion
                
                #region Player_Buzzing
                
                // Buzzing is open only while nobody holds the buzz and the question is neither
                // answered nor closed. In addition, either no option is missed yet, or some pad
                // has already buzzed and cardsFinished2 is set. When noAnswerEntered is set,
                // cardsFinished2 must also be set.
                if (buzzedIn == false && answered == false && nooneAnswered == false && (((gamer0Invalid == true || gamer1Invalid == true || gamer2Invalid == true || gamer3Invalid == true) && cardsFinished2 == true) || missedAnswer1 == false && missedAnswer2 == false && missedAnswer3 == false && missedAnswer4 == false) && ((noAnswerEntered == true && cardsFinished2 == true) || noAnswerEntered == false))
                {
                    // Pads are tested in order 0 to 3, so if two press Buzz on the same frame the
                    // lower index wins. The invalid flag blocks that pad from buzzing again while
                    // it stays set, and controllingGamer becomes the pad's index.
                    if (ScreenManager.gamepad[0].Buzz == true && gamer0Invalid == false)
                    {
                        gamer0Invalid = true;
                        controllingGamer = 0;
                        Game1.soundBank.PlayCue("game_show_bell_03");
                        buzzedIn = true;
                        // If the options are already on screen, the stage and card flags are
                        // cleared. The answer-button checks then refuse input until cardsFinished
                        // or cardsFinished2 is set again.
                        if (displayAnswers == true)
                        {
                            stage2 = false;
                            stage3 = false;
                            cardsFinished = false;
                            cardsFinished2 = false;
                        }
                    }
                    else if (ScreenManager.gamepad[1].Buzz == true && gamer1Invalid == false)
                    {
                        gamer1Invalid = true;
                        controllingGamer = 1;
                        Game1.soundBank.PlayCue("game_show_bell_03");
                        buzzedIn = true;
                        if (displayAnswers == true)
                        {
                            stage2 = false;
                            stage3 = false;
                            cardsFinished = false;
                            cardsFinished2 = false;
                        }
                    }
                    else if (ScreenManager.gamepad[2].Buzz == true && gamer2Invalid == false)
                    {
                        gamer2Invalid = true;
                        controllingGamer = 2;
                        Game1.soundBank.PlayCue("game_show_bell_03");
                        buzzedIn = true;
                        if (displayAnswers == true)
                        {
                            stage2 = false;
                            stage3 = false;
                            cardsFinished = false;
                            cardsFinished2 = false;
                        }
                    }
                    else if (ScreenManager.gamepad[3].Buzz == true && gamer3Invalid == false)
                    {
                        gamer3Invalid = true;
                        controllingGamer = 3;
                        Game1.soundBank.PlayCue("game_show_bell_03");
                        buzzedIn = true;
                        if (displayAnswers == true)
                        {
                            stage2 = false;
                            stage3 = false;
                            cardsFinished = false;
                            cardsFinished2 = false;
                        }
                    }
                }

                // In the same frame as a buzz, the answer card opens: the question timer pauses,
                // the answer timer and counters restart from zero, and points resets to 500. That
                // value is what a correct pick scores. Both branches assign identical values.
                if (buzzedIn == true && answerCardActive == false && nooneAnswered == false && answered == false)
                {
                    if (displayAnswers == true)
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

                #endregion

                #region Check_Answer_Buttons

                // Answer input is read only from the controlling pad while the answer timer runs.
                // Option 1 takes D-pad up, Y or Up; option 2 left, X or Left; option 3 right, B or
                // Right; option 4 down, A or Down. Input is ignored until the cards have finished
                // and the matching stage flag is clear.
                if (doAnswerTimer == true)
                {
                    if (buzzedIn == true && (ScreenManager.gamepad[controllingGamer].DpadUp || ScreenManager.gamepad[controllingGamer].YButton || ScreenManager.gamepad[controllingGamer].Up) && ((cardsFinished == true && stage3 == false) || (cardsFinished2 == true && stage4 == false)))
                    {
                        // answerPos is the correct option number, 1 to 4. Picking a wrong option
                        // already marked missed does nothing and leaves the answer timer running.
                        if (answerPos != 1)
                        {
                            if (missedAnswer1 != true)
                            {
                                stopwatchQuestionTimer2 = 0.0f;
                                stopwatchQuestionTimer3 = 0.0f;
                                answerCardActive = false;
                                missedAnswer1 = true;
                                doAnswerTimer = false;
                                doQuestionTimer = true;
                                power = 240;
                                counterTimer = 0;
                                delayTimer = 200;
                                // A wrong pick closes the card, marks the option missed, restarts
                                // the question clock and releases the buzz for others. The -200
                                // and an incorrect-answer statistic are applied by the scoring
                                // block on the next gated frame.
                                playerScore = -200;
                                calcScore = true;
                                buzzedIn = false;
                                // delayAfterIncorrect is raised only if some present gamer can
                                // still buzz, and it holds back the question clock sound. If
                                // nobody is left, the no-one-answered check closes the round
                                // instead.
                                if ((Game1.gamer[0] != null && gamer0Invalid == false) || (Game1.gamer[1] != null && gamer1Invalid == false) || (Game1.gamer[2] != null && gamer2Invalid == false) || (Game1.gamer[3] != null && gamer3Invalid == false))
                                {
                                    delayAfterIncorrect = true;
                                }

                                Game1.soundBank.PlayCue("buzzer02");
                            }
                        }
                        else
                        {
                            // A correct pick scores the current points value, 500 when the card
                            // opened, and ends the question. This also starts the particle burst
                            // at the end of Update.
                            buzzedIn = false;
                            playerScore = points;
                            calcScore = true;
                            counterTimer = 0;
                            delayTimer = 200;
                            answered = true;
                            Game1.soundBank.PlayCue("game_show_bell_06");
                        }
                    }
                    else if (buzzedIn == true && (ScreenManager.gamepad[controllingGamer].DpadLeft || ScreenManager.gamepad[controllingGamer].XButton || ScreenManager.gamepad[controllingGamer].Left) && ((cardsFinished == true && stage3 == false) || (cardsFinished2 == true && stage4 == false)))
                    {
                        // Same handling as option 1, for option 2 and missedAnswer2.
                        if (answerPos != 2)
                        {
                            if (missedAnswer2 != true)
                            {
                                stopwatchQuestionTimer2 = 0.0f;
                                stopwatchQuestionTimer3 = 0.0f;
                                answerCardActive = false;
                                missedAnswer2 = true;
                                doAnswerTimer = false;
                                doQuestionTimer = true;
                                power = 240;
                                counterTimer = 0;
                                delayTimer = 200;
                                playerScore = -200;
                                calcScore = true;
                                buzzedIn = false;
                                if ((Game1.gamer[0] != null && gamer0Invalid == false) || (Game1.gamer[1] != null && gamer1Invalid == false) || (Game1.gamer[2] != null && gamer2Invalid == false) || (Game1.gamer[3] != null && gamer3Invalid == false))
                                {
                                    delayAfterIncorrect = true;
                                }

                                Game1.soundBank.PlayCue("buzzer02");
                            }
                        }
                        else
                        {
                            buzzedIn = false;
                            playerScore = points;
                            calcScore = true;
                            counterTimer = 0;
                            delayTimer = 200;
                            answered = true;
                            Game1.soundBank.PlayCue("game_show_bell_06");
                        }
                    }
                    else if (buzzedIn == true && (ScreenManager.gamepad[controllingGamer].DpadRight || ScreenManager.gamepad[controllingGamer].BButton || ScreenManager.gamepad[controllingGamer].Right) && ((cardsFinished == true && stage3 == false) || (cardsFinished2 == true && stage4 == false)))
                    {
                        // Same handling as option 1, for option 3 and missedAnswer3.
                        if (answerPos != 3)
                        {
                            if (missedAnswer3 != true)
                            {
                                stopwatchQuestionTimer2 = 0.0f;
                                stopwatchQuestionTimer3 = 0.0f;
                                answerCardActive = false;
                                missedAnswer3 = true;
                                doAnswerTimer = false;
                                doQuestionTimer = true;
                                power = 240;
                                counterTimer = 0;
                                delayTimer = 200;
                                playerScore = -200;
                                calcScore = true;
                                buzzedIn = false;
                                if ((Game1.gamer[0] != null && gamer0Invalid == false) || (Game1.gamer[1] != null && gamer1Invalid == false) || (Game1.gamer[2] != null && gamer2Invalid == false) || (Game1.gamer[3] != null && gamer3Invalid == false))
                                {
                                    delayAfterIncorrect = true;
                                }

                                Game1.soundBank.PlayCue("buzzer02");
                            }
                        }
                        else
                        {
                            buzzedIn = false;
                            playerScore = points;
                            calcScore = true;
                            counterTimer = 0;
                            delayTimer = 200;
                            answered = true;
                            Game1.soundBank.PlayCue("game_show_bell_06");
                        }
                    }
                    else if (buzzedIn == true && (ScreenManager.gamepad[controllingGamer].DpadDown || ScreenManager.gamepad[controllingGamer].AButton || ScreenManager.gamepad[controllingGamer].Down) && ((cardsFinished == true && stage3 == false) || (cardsFinished2 == true && stage4 == false)))
                    {
                        // Same handling as option 1, for option 4 and missedAnswer4.
                        if (answerPos != 4)
                        {
                            if (missedAnswer4 != true)
                            {
                                stopwatchQuestionTimer2 = 0.0f;
                                stopwatchQuestionTimer3 = 0.0f;
                                answerCardActive = false;
                                missedAnswer4 = true;
                                doAnswerTimer = false;
                                doQuestionTimer = true;
                                power = 240;
                                counterTimer = 0;
                                delayTimer = 200;
                                playerScore = -200;
                                buzzedIn = false;
                                calcScore = true;
                                if ((Game1.gamer[0] != null && gamer0Invalid == false) || (Game1.gamer[1] != null && gamer1Invalid == false) || (Game1.gamer[2] != null && gamer2Invalid == false) || (Game1.gamer[3] != null && gamer3Invalid == false))
                                {
                                    delayAfterIncorrect = true;
                                }
                                Game1.soundBank.PlayCue("buzzer02");
                            }
                        }
                        else
                        {
                            buzzedIn = false;
                            playerScore = points;
                            calcScore = true;
                            counterTimer = 0;
                            delayTimer = 200;
                            answered = true;
                            Game1.soundBank.PlayCue("game_show_bell_06");
                        }
                    }
                }

                #endregion

                #region Pause_Check

                // Any pad can pause, lowest index first. PauseScreen is told to return to this
                // screen and which pad controls it. Because this is inside the gate, pausing is
                // unavailable during a sign-out, while the Guide is open or during a wipe.
                if (ScreenManager.gamepad[0].PauseOrQuit == true)
                {
                    PauseScreen.returnTo = "answer";
                    PauseScreen.controllingPlayer = 0;
                    ScreenManager.gameState = GameState.Pause;
                }
                else if (ScreenManager.gamepad[1].PauseOrQuit == true)
                {
                    PauseScreen.returnTo = "answer";
                    PauseScreen.controllingPlayer = 1;
                    ScreenManager.gameState = GameState.Pause;
                }
                else if (ScreenManager.gamepad[2].PauseOrQuit == true)
                {
                    PauseScreen.returnTo = "answer";
                    PauseScreen.controllingPlayer = 2;
                    ScreenManager.gameState = GameState.Pause;
                }
                else if (ScreenManager.gamepad[3].PauseOrQuit == true)
                {
                    PauseScreen.returnTo = "answer";
                    PauseScreen.controllingPlayer = 3;
                    ScreenManager.gameState = GameState.Pause;
                }

                #endregion

                #region Question_Count_Down_Clock_Sound
                
                // The slow tick plays while the question clock runs, unless the answers are shown
                // with the card active or a post-miss delay is pending. It also uses the same
                // buzz-eligibility test as the buzz block. In every other case the cue is
                // disposed.
                if (startQuestionCountdown == true || doQuestionTimer == true)
                {
                    if ((displayAnswers == false || answerCardActive == false) && delayAfterIncorrect == false && (((gamer0Invalid == true || gamer1Invalid == true || gamer2Invalid == true || gamer3Invalid == true) && cardsFinished2 == true) || missedAnswer1 == false && missedAnswer2 == false && missedAnswer3 == false && missedAnswer4 == false) && ((noAnswerEntered == true && cardsFinished2 == true) || noAnswerEntered == false))
                    {
                        // A disposed cue is replaced but not started. On the next frame it is
                        // found not playing, replaced again and played, so each Play call gets a
                        // fresh cue. When a cue ends, the same path fetches and plays a new one,
                        // which keeps the tick looping.
                        if (Game1.clockSlow.IsDisposed)
                        {
                            Game1.clockSlow = Game1.soundBank.GetCue("clocktick06");
                        }
                        else if (!Game1.clockSlow.IsPlaying)
                        {
                            if (!Game1.clockSlow.IsDisposed)
                            {
                                Game1.clockSlow.Dispose();
                                Game1.clockSlow = Game1.soundBank.GetCue("clocktick06");
                            }
                            Game1.clockSlow.Play();
                        }
                    }
                    else if (!Game1.clockSlow.IsDisposed)
                    {
                        Game1.clockSlow.Dispose();
                    }
                }
                else if (!Game1.clockSlow.IsDisposed)
                {
                    Game1.clockSlow.Dispose();
                }

                #endregion

                #region Answer_Count_Down_Clock_Sound
                
                // The fast tick runs only while the answer timer counts, the cards have finished,
                // nothing is answered and no post-miss delay is active. Otherwise it is disposed.
                if (doAnswerTimer == true && cardsFinished == true && answered == false && delayAfterIncorrect == false)
                {
                    // With the Time bonus on the current player's own turn, the fast tick is
                    // disposed once when points falls below 195. The lines below then fetch and
                    // restart it, and justOnce stops the restart from repeating.
                    if (GameScreen.currentPlayer == controllingGamer && GameScreen.currentBonus == "Time" && points < 195 && justOnce == false)
                    {
                        Game1.clockFast.Dispose();
                        justOnce = true;
                    }

                    // Same fetch-then-play cycle as the slow tick: a disposed cue is replaced on
                    // one frame and replaced again and played on the next.
                    if (Game1.clockFast.IsDisposed)
                    {
                        Game1.clockFast = Game1.soundBank.GetCue("clock_tick_antique_01_15");
                    }
                    else if (!Game1.clockFast.IsPlaying)
                    {
                        if (!Game1.clockFast.IsDisposed)
                        {
                            Game1.clockFast.Dispose();
                            Game1.clockFast = Game1.soundBank.GetCue("clock_tick_antique_01_15");
                        }
                        Game1.clockFast.Play();
                    }
                }
                else if (!Game1.clockFast.IsDisposed)
                {
                    Game1.clockFast.Dispose();
                }

                #endregion

                #region Check_No_One_Answered
                
                // Closes the round when no buzz is pending and every present gamer has used their
                // buzz. The walk starts at gamer 0 and treats the first null slot as the end of
                // the list. For example, with slot 2 null, gamers 0 and 1 both being invalid is
                // enough. Slots after an empty one are not checked.
                if (buzzedIn == false && gamer0Invalid == true)
                {
                    if (Game1.gamer[1] != null)
                    {
                        if (gamer1Invalid == true)
                        {
                            if (Game1.gamer[2] != null)
                            {
                                if (gamer2Invalid == true)
                                {
                                    if (Game1.gamer[3] != null)
                                    {
                                        if (gamer3Invalid == true)
                                        {
                                            nooneAnswered = true;
                                            doQuestionTimer = false;
                                            answerCardActive = true;
                                        }
                                    }
                                    else
                                    {
                                        nooneAnswered = true;
                                        doQuestionTimer = false;
                                        answerCardActive = true;
                                    }
                                }
                            }
                            else
                            {
                                nooneAnswered = true;
                                doQuestionTimer = false;
                                answerCardActive = true;
                            }
                        }
                    }
                    else
                    {
                        nooneAnswered = true;
                        doQuestionTimer = false;
                        answerCardActive = true;
                    }
                }

                #endregion
            }

            #endregion

            #region Activate_Particles_On_Correct_Answer

            // Runs outside the gate, so the burst keeps going during a sign-out or while the Guide
            // is open. counterParticles rises every frame after a correct answer, and emission is
            // 50 only while it is below 5 and 0 afterwards. Later frames therefore only move
            // existing particles.
            if (answered == true)
            {
                counterParticles++;
                ParticlesTwo.decidetype = 1;

                if (counterParticles < 5)
                {
                    ParticlesTwo.ppemitter = 50;
                }
                else
                {
                    ParticlesTwo.ppemitter = 0;
                }

                // Places the emitter on the correct option's button plus the answer card's offset,
                // shifted 60 left and 60 up. A button at (400, 300) with zero offset gives (340,
                // 240). Each part is cast to int separately before adding.
                switch (answerPos)
                {
                    case 1:
                        ParticlesTwo.emitx = (int)Game1.answerButtonPos1.X + (int)answerCardOffset.X - 60;
                        ParticlesTwo.emity = (int)Game1.answerButtonPos1.Y + (int)answerCardOffset.Y - 60;
                        break;
                    case 2:
                        ParticlesTwo.emitx = (int)Game1.answerButtonPos2.X + (int)answerCardOffset.X - 60;
                        ParticlesTwo.emity = (int)Game1.answerButtonPos2.Y + (int)answerCardOffset.Y - 60;
                        break;
                    case 3:
                        ParticlesTwo.emitx = (int)Game1.answerButtonPos3.X + (int)answerCardOffset.X - 60;
                        ParticlesTwo.emity = (int)Game1.answerButtonPos3.Y + (int)answerCardOffset.Y - 60;
                        break;
                    case 4:
                        ParticlesTwo.emitx = (int)Game1.answerButtonPos4.X + (int)answerCardOffset.X - 60;
                        ParticlesTwo.emity = (int)Game1.answerButtonPos4.Y + (int)answerCardOffset.Y - 60;
                        break;
                }

                ParticlesTwo.particlecreate();
                ParticlesTwo.particleupdate();
            }

            #endregion
        }
    }
}
