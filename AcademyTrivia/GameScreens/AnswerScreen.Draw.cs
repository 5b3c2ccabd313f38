using System;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace Academy_Trivia.GameScreens
{
    partial class AnswerScreen
    {
        /// <summary>The player cards' offsets from Game1.playerCardCenter, seat by seat.</summary>
        static readonly int[] cardX = { -359, -112, 136, 383 };

        /// <summary>The burst's tints, those of the menu's sparks.</summary>
        static readonly Color[] tints = { new Color(150, 75, 50), new Color(20, 150, 150), new Color(0, 255, 0), new Color(200, 200, 200), new Color(200, 100, 200) };

        /// <summary>
        /// Draws the question and its answers. Like its siblings it also sets up each question,
        /// advances every timer and card, and ends the question, so it must run every frame.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            // Timers and cards hold still while a profile is signed out, the Guide is open or the
            // device has failed.
            bool active = !loggedOut && !Guide.IsVisible && !deviceError;

            // The background changes every 301 frames and cycles through images 1 to 4.
            bgTimer++;
            if (bgTimer > 300)
            {
                bgTimer = 0;
                bgSelect = bgSelect % 4 + 1;
            }
            spriteBatch.Draw(new Texture2D[] { Game1.bg1, Game1.bg2, Game1.bg3, Game1.bg4 }[bgSelect - 1], Vector2.Zero, Color.White);

            #region New_Question

            // GameScreen.go asks for a new question: on entry from the transition screen and after
            // each question of the round.
            if (GameScreen.go)
            {
                XmlDocument countDoc = null;
                switch (GameScreen.currentCat)
                {
                    case "history": questions = Game1.historyQuestions; countDoc = Game1.historyCount; break;
                    case "sports": questions = Game1.sportsQuestions; countDoc = Game1.sportsCount; break;
                    case "academy": questions = Game1.academyQuestions; countDoc = Game1.academyCount; break;
                    case "entertainment": questions = Game1.entertainmentQuestions; countDoc = Game1.entertainmentCount; break;
                    case "art": questions = Game1.artQuestions; countDoc = Game1.artCount; break;
                    case "books": questions = Game1.booksQuestions; countDoc = Game1.booksCount; break;
                    case "geography": questions = Game1.geographyQuestions; countDoc = Game1.geographyCount; break;
                    case "science": questions = Game1.scienceQuestions; countDoc = Game1.scienceCount; break;
                }
                NumberOfTimesUsed = countDoc.GetElementsByTagName("NumberOfTimesUsed");

                // Trial mode draws only from the first 11 questions.
                numberOfQuestions = Guide.IsTrialMode ? 11 : questions.Count;

                // The least used question is picked: min is the lowest usage count among the
                // questions on offer, and the pick is drawn again until it has that count.
                for (int i = 0; i < numberOfQuestions; i++)
                {
                    tempMin = Convert.ToInt32(NumberOfTimesUsed[i].InnerText);
                    if (i == 0 || tempMin < min)
                    {
                        min = tempMin;
                    }
                }
                do
                {
                    selectedRecord = random.Next(0, numberOfQuestions);
                }
                while (Convert.ToInt32(NumberOfTimesUsed[selectedRecord].InnerText) > min);

                // The usage count is raised and saved to the category's count file in the save
                // folder. A failed save shows the device error card.
                count = min + 1;
                NumberOfTimesUsed[selectedRecord].InnerText = Convert.ToString(count);
                try
                {
                    if (IntroScreen.device.IsConnected)
                    {
                        Game1.gameSettings.gameDevice = IntroScreen.device;
                        if (IntroScreen.containerOpen == false)
                        {
                            Game1.gameSettings.gameContainer = IntroScreen.device.OpenContainer(Game1.gameSettings.gameName);
                            IntroScreen.containerOpen = true;
                        }
                        countDoc.Save(System.IO.Path.Combine(IntroScreen.devicePath, GameScreen.currentCat + "-count.xml"));
                        Game1.gameSettings.gameContainer.Dispose();
                        IntroScreen.containerOpen = false;
                    }
                    else
                    {
                        deviceError = true;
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

                // Questions wrap at 30 characters and answers at 24. WordWrap ends every line with
                // "\r\n", so each split leaves an empty last entry that is not drawn.
                q = WordWrap.Wrap(questions[selectedRecord].Question, 30);
                linesCorrect = Regex.Split(WordWrap.Wrap(questions[selectedRecord].CorrectAnswer, 24), "\r\n");
                linesWrong1 = Regex.Split(WordWrap.Wrap(questions[selectedRecord].WrongAnswer1, 24), "\r\n");
                linesWrong2 = Regex.Split(WordWrap.Wrap(questions[selectedRecord].WrongAnswer2, 24), "\r\n");
                linesWrong3 = Regex.Split(WordWrap.Wrap(questions[selectedRecord].WrongAnswer3, 24), "\r\n");

                // The correct answer goes to slot answerPos (1 to 4), and the wrong ones fill the
                // other slots in an order turned round by answersRandom.
                answerPos = random.Next(1, 5);
                answersRandom = random.Next(0, 3);

                // Everything about the last question is cleared.
                answered = buzzedIn = calcScore = nooneAnswered = noAnswerEntered = delayAfterIncorrect = justOnce = false;
                gamer0Invalid = gamer1Invalid = gamer2Invalid = gamer3Invalid = false;
                missedAnswer1 = missedAnswer2 = missedAnswer3 = missedAnswer4 = false;
                displayAnswers = doAnswerTimer = doQuestionTimer = startQuestionCountdown = answerCardActive = false;
                stage2 = stage3 = stage4 = cardsFinished = cardsFinished2 = false;
                controllingGamer = missedCount = counterParticles = delayCounterAfterIncorrect = 0;
                tempHighestScore = playerWithHighestScore = tempLowestScore = playerWithLowestScore = 0;
                questionDelay = questionTimer = points = counterTimer = ticksAnswerTimer = lastChanceTimer = delayFade = 0;
                stopwatchQuestionTimer1 = stopwatchQuestionTimer2 = stopwatchQuestionTimer3 = 0;
                power = 650;

                // The trackers start past any score, so the Thief and Risky bonuses always find
                // another player.
                highestScore = int.MinValue;
                lowestScore = int.MaxValue;

                // Both cards sit at their resting offsets, the question's up left and the answers'
                // down right.
                answerCardOffset = new Vector2(230, 90);
                questionCardOffset = new Vector2(-230, -90);

                GameScreen.go = false;
            }

            #endregion

            #region Fade

            // The cards fade in at the start of each question and out at its end.
            if (fadeIn && active)
            {
                cardAlpha = Math.Min(cardAlpha + 5, 255);
                fadeIn = cardAlpha < 255;
            }
            if (fadeOut && active)
            {
                cardAlpha = Math.Max(cardAlpha - 5, 0);
                if (cardAlpha == 0)
                {
                    fadeOut = false;
                    fadeIn = true;

                    // The next question, or after the round's last one the standings, and the
                    // turn passes to the next player.
                    if (currentQuestion < Game1.numberOfQuestions)
                    {
                        currentQuestion++;
                        GameScreen.go = true;
                    }
                    else
                    {
                        currentQuestion = 1;
                        GameScreen.stopRespin = false;
                        TransitionScreen.backToGame = true;
                        ScreenManager.gameState = GameState.Transition;
                    }
                }
            }
            cardColor1 = Color.White * (cardAlpha / 255f);
            cardColor2 = Color.Black * (cardAlpha / 255f);

            #endregion

            #region Question_Card

            // The question is typed out one letter every third frame once the card has faded in,
            // and shown whole once the answers are up. The stopwatch starts when it is all shown.
            if (displayAnswers)
            {
                questionDelay = q.Length;
            }
            else if (questionDelay < q.Length && !fadeIn && active && ++questionTimer > 2)
            {
                questionTimer = 0;
                questionDelay++;
            }
            startQuestionCountdown = questionDelay == q.Length;

            // The question's time: 650 frames before anyone buzzes, 240 for the others after a
            // wrong answer. When it runs out, nobody has answered and the answers are shown.
            if (((startQuestionCountdown && !displayAnswers) || (doQuestionTimer && cardsFinished2)) && !nooneAnswered && active)
            {
                power--;
                if (doQuestionTimer)
                {
                    stopwatchQuestionTimer3 += MathHelper.TwoPi / 240;
                }
                else
                {
                    stopwatchQuestionTimer1 += MathHelper.TwoPi / 650;
                }
                if (power <= 0)
                {
                    noAnswerEntered = nooneAnswered = displayAnswers = true;
                }
            }

            spriteBatch.Draw(Game1.questionCard, Game1.questionCardPos + questionCardOffset, cardColor1);
            spriteBatch.Draw(Game1.stopwatch, Game1.stopwatchPos + questionCardOffset, cardColor1);
            spriteBatch.Draw(Game1.stopwatchHand, Game1.stopwatchPos + new Vector2(48, 84) + questionCardOffset, null, cardColor1, doAnswerTimer ? stopwatchQuestionTimer2 : doQuestionTimer ? stopwatchQuestionTimer3 : stopwatchQuestionTimer1, new Vector2(Game1.stopwatchHand.Width / 2, Game1.stopwatchHand.Height / 2), 1f, SpriteEffects.None, 0f);
            spriteBatch.DrawString(ScreenManager.spriteFont, q.Substring(0, questionDelay), Game1.questionPos + questionCardOffset, cardColor2);

            #endregion

            #region Answer_Cards

            // After each buzz (or a timeout) the answer cards come in one every 10 frames
            // (stage2). When all four are in, the player may answer (cardsFinished).
            if (displayAnswers && !stage2)
            {
                stage2 = true;
                delayFade = 0;

                // The 50-50 bonus greys one of answers 1 and 2 and one of 3 and 4, never the
                // correct one, for the current player's first buzz before any miss.
                if (buzzedIn && GameScreen.currentPlayer == controllingGamer && GameScreen.currentBonus == "50-50" && missedCount == 0)
                {
                    missedAnswer1 = answerPos != 1;
                    missedAnswer2 = answerPos == 1;
                    missedAnswer3 = answerPos != 3;
                    missedAnswer4 = answerPos == 3;
                    GameScreen.currentBonus = "BonusUsed";
                }
            }
            if (stage2 && !cardsFinished && active && ++delayFade > 40)
            {
                cardsFinished = true;
            }

            // Points on offer: held at 500 for 100 frames, then down one a frame to 200, then one
            // every third frame (sixth under the current player's Time bonus) to 100, then 25 more
            // steps and the player's time is up.
            if (buzzedIn && doAnswerTimer && cardsFinished && !answered && active)
            {
                stopwatchQuestionTimer2 += 0.008128f;
                if (counterTimer < 100)
                {
                    counterTimer++;
                }
                else if (points >= 200)
                {
                    points--;
                }
                else if (++ticksAnswerTimer >= (GameScreen.currentPlayer == controllingGamer && GameScreen.currentBonus == "Time" ? 6 : 3))
                {
                    ticksAnswerTimer = 0;
                    if (points > 100)
                    {
                        points--;
                    }
                    else if (++lastChanceTimer >= 25)
                    {
                        // Out of time: the turn ends as after a wrong answer, without the
                        // penalty, and the question's clock runs on for the others.
                        points = 0;
                        buzzedIn = doAnswerTimer = answerCardActive = false;
                        doQuestionTimer = delayAfterIncorrect = true;
                        power = 240;
                        stopwatchQuestionTimer2 = stopwatchQuestionTimer3 = 0;
                        Game1.soundBank.PlayCue("buzzer02");
                    }
                }
            }

            // After a wrong answer the cards stay for 100 frames before the others may buzz and
            // the question's clock runs on (cardsFinished2).
            if (delayAfterIncorrect && active && ++delayCounterAfterIncorrect > 100)
            {
                delayAfterIncorrect = false;
                delayCounterAfterIncorrect = 0;
                cardsFinished2 = true;
            }

            // The question is over once answered, missed three times, buzzed by everyone or timed
            // out: answering closes (stage3, stage4), the right answer shows for 200 frames and
            // the cards fade out.
            if ((answered || nooneAnswered) && !stage4)
            {
                stage3 = stage4 = true;
                counterTimer = 0;
            }
            if (stage4 && !fadeOut && !fadeIn && active && ++counterTimer > 200)
            {
                fadeOut = true;
            }

            if (stage2)
            {
                spriteBatch.Draw(Game1.answerArrows, Game1.answerArrowsPos, cardColor1);

                Vector2[] buttonPos = { Game1.answerButtonPos1, Game1.answerButtonPos2, Game1.answerButtonPos3, Game1.answerButtonPos4 };
                bool[] missed = { missedAnswer1, missedAnswer2, missedAnswer3, missedAnswer4 };
                string[][] linesWrong = { linesWrong1, linesWrong2, linesWrong3 };

                for (int i = 0, w = 0; i < 4 && delayFade > i * 10; i++)
                {
                    string[] lines = i + 1 == answerPos ? linesCorrect : linesWrong[(answersRandom + w++) % 3];
                    Texture2D button = i + 1 == answerPos && stage4 ? Game1.answerCorrect : missed[i] ? Game1.answerGreyed : Game1.answerButton;

                    spriteBatch.Draw(button, buttonPos[i] + answerCardOffset, cardColor1);

                    // Each line is centred on the button.
                    for (int l = 0; l < lines.Length - 1; l++)
                    {
                        spriteBatch.DrawString(ScreenManager.spriteFont, lines[l], buttonPos[i] + answerCardOffset + new Vector2((button.Width - ScreenManager.spriteFont.MeasureString(lines[l]).X) / 2, (button.Height - (lines.Length - 1 - 2 * l) * ScreenManager.spriteFont.LineSpacing) / 2), cardColor2);
                    }

                    if (i + 1 == answerPos && answered)
                    {
                        spriteBatch.Draw(Game1.correct, buttonPos[i] + answerCardOffset + new Vector2(-60, 20), cardColor1);
                    }
                }
            }

            if (doAnswerTimer || answered)
            {
                spriteBatch.DrawString(ScreenManager.spriteFont, "Points: " + points, Game1.pointsPos + new Vector2(-60, -17), cardColor1);
            }

            #endregion

            #region Player_Cards

            // Lit with an arrow for the player answering, greyed for those who have buzzed this
            // question, except the one who answered it right.
            bool[] invalid = { gamer0Invalid, gamer1Invalid, gamer2Invalid, gamer3Invalid };

            for (int i = 0; i < 4; i++)
            {
                Vector2 cardPos = Game1.playerCardCenter + new Vector2(cardX[i], 20);

                if (Game1.playerName[i] != null)
                {
                    if (buzzedIn && controllingGamer == Game1.playerGamerIndex[i])
                    {
                        spriteBatch.Draw(Game1.arrow, cardPos + new Vector2(5, -35), Color.White);
                        spriteBatch.Draw(Game1.playerCardLit, cardPos, Color.White);
                    }
                    else if (invalid[Game1.playerGamerIndex[i]] && !(answered && controllingGamer == Game1.playerGamerIndex[i]))
                    {
                        spriteBatch.Draw(Game1.playerCardInvalid, cardPos, Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(Game1.playerCard, cardPos, Color.White);
                    }
                    spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[i], cardPos + new Vector2(12, 8), Color.White);
                    spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[i], cardPos + new Vector2(22, 40), Color.White);
                    spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[i]) + " pts", cardPos + new Vector2(91, 40), Color.White);
                }
                else
                {
                    spriteBatch.Draw(Game1.playerCardEmpty, cardPos, Color.White);
                }
            }

            #endregion

            #region Particles_And_Overlays

            // The burst Update starts on a correct answer, in the five tints of the menu's sparks.
            if (ParticlesTwo.existingparticles > 0)
            {
                foreach (Particles p in ParticlesTwo.part)
                {
                    if (p.used)
                    {
                        spriteBatch.Draw(Game1.particletexture, p.xyorg + p.xyoffset, null, tints[p.clr], p.rot, Vector2.Zero, p.size, SpriteEffects.None, 0);
                    }
                }
            }

            if (IntroScreen.tutorial)
            {
                spriteBatch.Draw(Game1.answerInfoShadow, Game1.wheelInfoPos + new Vector2(3, 3), Color.White);
                spriteBatch.Draw(Game1.answerInfo, Game1.wheelInfoPos, Color.White);
            }

            // Shows which player signed out, until that profile returns.
            if (loggedOut)
            {
                spriteBatch.Draw(new Texture2D[] { Game1.logout1, Game1.logout2, Game1.logout3, Game1.logout4 }[playerNumber], Game1.questionCardPos, Color.White);
            }

            // The storage error card shows for about 500 frames, then the intro is shown again.
            if (deviceError)
            {
                spriteBatch.Draw(Game1.deviceError2, Game1.questionCardPos, Color.White);
                if (++counterError > 500)
                {
                    deviceError = false;
                    counterError = 0;
                    IntroScreen.resetIntro = true;
                    ScreenManager.gameState = GameState.Intro;
                }
            }

            #endregion
        }
    }
}
