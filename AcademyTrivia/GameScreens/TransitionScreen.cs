/*
 * Runs the screen shown between turns, in one of three modes picked each frame by static flags. If
 * endGame is set it shows a sudden-death banner and then switches to the SuddenDeath state. If
 * backToGame is set it shows standings and round info and then returns to Play. Otherwise it spins
 * a wheel with a 3-2-1-GO countdown over the player cards and then moves to Answer. Update watches
 * for a gamer who logs out, waits for that gamer to sign back in, and opens the pause screen. Draw
 * both renders the screen and moves it forward: the shared counter goes up once per Draw call, and
 * the GameScreen wipe bars are moved here.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Academy_Trivia.GameScreens
{
	/// <summary>
	/// Most state is static so other screens can read or reset it; the instance fields hold the
	/// rotation, scroll offset and row layout, which last between frames.
	/// </summary>
	class TransitionScreen
	{
		/// <summary>
		/// Row offset for each player slot in the backToGame standings, added to
		/// Game1.answerQuestionPos; rows sit at y 300, 350, 400 or 450.
		/// </summary>
		private Vector2[] offsetPlayerPosition = new Vector2[4];

		/// <summary>
		/// Checked in Draw after endGame, so endGame wins if both are set; when neither is set, the
		/// wheel and countdown mode runs.
		/// </summary>
		public static bool backToGame = false;
		public static bool endGame = false;

		public static bool loggedOut; //determine whether a logout has occurred or not
		/// <summary>
		/// Filled in by Update when a disposed gamer is found: the index into Game1.gamer, the
		/// player slot q whose playerGamerIndex points at it, and that gamer's controller.
		/// </summary>
		int loggedOutPlayer;
		PlayerIndex playerIndex;
		int playerNumber;

		/// <summary>
		/// Thresholds differ per mode: more than 250 ends endGame, more than 150 ends backToGame,
		/// and 300 ends the wheel mode; backToGame and wheel mode reset it to 0 when they exit.
		/// </summary>
		public static int counter = 0; //counter for controling animations and showing information

		/* end of round animations */
		float rot = 0f;
		/// <summary>
		/// Horizontal scroll of the background, moved 3 pixels left per frame in backToGame and set
		/// back to 0 on exit.
		/// </summary>
		int offset = 0;
		/// <summary>
		/// Makes the sudden-death sound cue play only once per visit; it is cleared when the screen
		/// switches to SuddenDeath.
		/// </summary>
		bool doOnce = false;

		/// <summary>
		/// Worked out each backToGame frame to decide whether the turn that just ended also ended
		/// the round.
		/// </summary>
		int tempRound;
		int tempCurrentPlayer;
		/// <summary>
		/// While true the counter is frozen and the three bars slide outward until bar3 passes
		/// 1280; then all three are put back at their start positions and the flag is cleared.
		/// </summary>
		public static bool continueScreenWipe = false; //used to determine when to transision off current screen

		//In situations where players are being written to screen outside of the original placement
		public static bool[] placed = new bool[4];

		public static bool goExitScreenWipe = false; //used determine when to transition off this screen
		public static bool doneExitScreenWipe = false; //used determine when to move on to the next screen

		/// <summary>
		/// Each flag lets one countdown beep play only once, even though its number stays on screen
		/// for about 60 frames.
		/// </summary>
		public static bool playedSound3 = false;
		public static bool playedSound2 = false;
		public static bool playedSound1 = false;
		public static bool playedSoundGo = false;

		/// <summary>
		/// Handles logout and reconnection and opens the pause screen; it changes only flags and
		/// gameState and draws nothing.
		/// </summary>
		public void Update(GameTime gameTime)
		{
			// Scans every gamer slot; if a non-null gamer has been disposed, it finds the player
			// slot mapped to it. If several match, the last one found is the one recorded.
			for (int i = 0; i < 4; i++)
			{
				if (Game1.gamer[i] != null)
				{
					if (Game1.gamer[i].IsDisposed)
					{
						for (int q = 0; q < 4; q++)
						{
							if (Game1.playerGamerIndex[q] == i)
							{
								loggedOutPlayer = i;
								playerNumber = q;
								playerIndex = Game1.gamer[i].PlayerIndex;
								loggedOut = true;
							}
						}
					}
				}
			}

			// While a gamer is logged out, a B press on any of the four controllers leaves for the
			// menu.
			if (loggedOut)
			{
				for (int i = 0; i < 4; i++)
				{
					if (ScreenManager.gamepad[i].BButton)
					{
						ScreenManager.gameState = GameState.Menu;
					}
				}

				// Once the count matches, the code looks for a signed-in gamer on the same
				// controller and puts it in the old slot. If none is found, the slot still holds
				// the disposed gamer, so the check below fails and the game goes to the menu.
				if (Gamer.SignedInGamers.Count == Game1.players + PlayerSelection.playersNotPlaying) //wait until another controller is reconnected before continuing
				{
					for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
					{
						if (Gamer.SignedInGamers[i].PlayerIndex == playerIndex)
						{
							Game1.gamer[loggedOutPlayer] = Gamer.SignedInGamers[i];
						}
					}
					// Play resumes only if the reconnected gamer has the same gamertag as the
					// stored player name and sits on the same controller; anyone else signing in
					// ends the game.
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
            // Controllers are checked in order 0 to 3 and the first PauseOrQuit press wins.
            // Pausing is blocked during a logout or while the Guide is open, and returnTo lets the
            // pause screen come back to this state.
            if (ScreenManager.gamepad[0].PauseOrQuit && !loggedOut && !Guide.IsVisible)
			{
				PauseScreen.returnTo = "transition";
				PauseScreen.controllingPlayer = 0;
				ScreenManager.gameState = GameState.Pause;
			}
			else if (ScreenManager.gamepad[1].PauseOrQuit && !loggedOut && !Guide.IsVisible)
			{
				PauseScreen.returnTo = "transition";
				PauseScreen.controllingPlayer = 1;
				ScreenManager.gameState = GameState.Pause;
			}
			else if (ScreenManager.gamepad[2].PauseOrQuit && !loggedOut && !Guide.IsVisible)
			{
				PauseScreen.returnTo = "transition";
				PauseScreen.controllingPlayer = 2;
				ScreenManager.gameState = GameState.Pause;
			}
			else if (ScreenManager.gamepad[3].PauseOrQuit && !loggedOut && !Guide.IsVisible)
			{
				PauseScreen.returnTo = "transition";
				PauseScreen.controllingPlayer = 3;
				ScreenManager.gameState = GameState.Pause;
			}
		}


		/// <summary>
		/// Draws the mode picked by the static flags, moves counters and wipe bars forward, and
		/// changes gameState when a mode finishes; the logout overlay is drawn last, over any mode.
		/// </summary>
		public void Draw(SpriteBatch spriteBatch)
		{
			if (endGame)
			{
				spriteBatch.Draw(Game1.bg3, new Vector2(offset, 0), Color.White);

				// Picks the banner image for single-player or multiplayer sudden death.
				if (GameScreen.singlePlayer)
				{
					spriteBatch.Draw(Game1.suddenDeathSingle, new Vector2(0f, 0f), Color.White);
				}
				else
				{
					spriteBatch.Draw(Game1.suddenDeath, new Vector2(0f, 0f), Color.White);
				}

				if (!doOnce)
				{
					doOnce = true;
					Game1.soundBank.PlayCue("bongweirdness");
				}

				// Starting from 0, the counter needs 251 unpaused frames to go past 250; while
				// logged out, wiping or with the Guide open, the banner just stays on screen.
				if (counter <= 250) //a small pause with full screen message, giving the effect of a longer animation on other screens until
									//wheel screen is confirmed 
				{
                    if(!loggedOut && !continueScreenWipe && !Guide.IsVisible)
                    {
					    counter++; //increment counter for animation
                    }
				}
				else
				{
					// Exit to sudden death: the first player to act comes from the controller of
					// gamer 0, so PlayerIndex.Three gives nextPlayer 2, and all four invalid flags
					// are cleared.
					offset = 0;

					SuddenDeath.switchPlayers = true;

					if (Game1.gamer[0].PlayerIndex == PlayerIndex.One)
					{
						SuddenDeath.nextPlayer = 0;
					}
					else if (Game1.gamer[0].PlayerIndex == PlayerIndex.Two)
					{
						SuddenDeath.nextPlayer = 1;
					}
					else if (Game1.gamer[0].PlayerIndex == PlayerIndex.Three)
					{
						SuddenDeath.nextPlayer = 2;
					}
					else if (Game1.gamer[0].PlayerIndex == PlayerIndex.Four)
					{
						SuddenDeath.nextPlayer = 3;
					}

					GameScreen.go = true;
					SuddenDeath.gamer0Invalid = false;
					SuddenDeath.gamer1Invalid = false;
					SuddenDeath.gamer2Invalid = false;
					SuddenDeath.gamer3Invalid = false;
					doOnce = false;

					ScreenManager.gameState = GameState.SuddenDeath; //else change the screen to sudden death
				}

				// Wipe-out: bar1 and bar3 move 20 pixels right per frame and bar2 moves 20 left.
				// For example, bar3 starting at x 0 reaches 1280 after 64 frames, and then the
				// bars are put back off screen at (-1280,0), (1280,240) and (-1280,480).
				if (continueScreenWipe)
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
						GameScreen.bar1 = new Vector2(-1280, 0);
						GameScreen.bar2 = new Vector2(1280, 240);
						GameScreen.bar3 = new Vector2(-1280, 480);
						continueScreenWipe = false;
					}
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
					spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
				}
			}
			else if (backToGame)
			{
				// Scrolls only when nothing has paused the screen, so the background stops during
				// a logout, a wipe or the Guide.
				if (!loggedOut && !continueScreenWipe && !Guide.IsVisible)
				{
					offset -= 3;
				}

				spriteBatch.Draw(Game1.gameBackground, new Vector2(offset, 0), Color.White);
				spriteBatch.DrawString(ScreenManager.spriteFontBigger, "Back to Game", Game1.answerQuestionPos + new Vector2(350, 200), Color.White);

				// First row (y 300) goes to the lowest slot whose position is "1st"; this chain
				// does not check placed, so it sets the same slot again every frame.
				if (Game1.playerPosition[0] == "1st")
				{
					offsetPlayerPosition[0] = new Vector2(350, 300);
					placed[0] = true;
				}
				else if (Game1.playerPosition[1] == "1st")
				{
					offsetPlayerPosition[1] = new Vector2(350, 300);
					placed[1] = true;
				}
				else if (Game1.playerPosition[2] == "1st")
				{
					offsetPlayerPosition[2] = new Vector2(350, 300);
					placed[2] = true;
				}
				else if (Game1.playerPosition[3] == "1st")
				{
					offsetPlayerPosition[3] = new Vector2(350, 300);
					placed[3] = true;
				}

				// Second row (y 350) goes first to a later slot tied for "1st", and otherwise to
				// the first "2nd". For example, positions 1st, 1st, 2nd put slot 1 here and slot 2
				// at y 400.
				if (Game1.players >= 2)
				{
					if (Game1.playerPosition[1] == "1st" && !placed[1])
					{
						offsetPlayerPosition[1] = new Vector2(350, 350);
						placed[1] = true;
					}
					else if (Game1.playerPosition[2] == "1st" && !placed[2])
					{
						offsetPlayerPosition[2] = new Vector2(350, 350);
						placed[2] = true;
					}
					else if (Game1.playerPosition[3] == "1st" && !placed[3])
					{
						offsetPlayerPosition[3] = new Vector2(350, 350);
						placed[3] = true;
					}
					else if (Game1.playerPosition[0] == "2nd" && !placed[0])
					{
						offsetPlayerPosition[0] = new Vector2(350, 350);
						placed[0] = true;
					}
					else if (Game1.playerPosition[1] == "2nd" && !placed[1])
					{
						offsetPlayerPosition[1] = new Vector2(350, 350);
						placed[1] = true;
					}
					else if (Game1.playerPosition[2] == "2nd" && !placed[2])
					{
						offsetPlayerPosition[2] = new Vector2(350, 350);
						placed[2] = true;
					}
					else if (Game1.playerPosition[3] == "2nd" && !placed[3])
					{
						offsetPlayerPosition[3] = new Vector2(350, 350);
						placed[3] = true;
					}
				}

				// Third row (y 400) goes to a "2nd" not yet placed, and otherwise to the first
				// "3rd"; placed stays set between frames, so after the first frame these chains
				// match nothing new.
				if (Game1.players >= 3)
				{
					if (Game1.playerPosition[1] == "2nd" && !placed[1])
					{
						offsetPlayerPosition[1] = new Vector2(350, 400);
						placed[1] = true;
					}
					else if (Game1.playerPosition[2] == "2nd" && !placed[2])
					{
						offsetPlayerPosition[2] = new Vector2(350, 400);
						placed[2] = true;
					}
					else if (Game1.playerPosition[3] == "2nd" && !placed[3])
					{
						offsetPlayerPosition[3] = new Vector2(350, 400);
						placed[3] = true;
					}
					else if (Game1.playerPosition[0] == "3rd" && !placed[0])
					{
						offsetPlayerPosition[0] = new Vector2(350, 400);
						placed[0] = true;
					}
					else if (Game1.playerPosition[1] == "3rd" && !placed[1])
					{
						offsetPlayerPosition[1] = new Vector2(350, 400);
						placed[1] = true;
					}
					else if (Game1.playerPosition[2] == "3rd" && !placed[2])
					{
						offsetPlayerPosition[2] = new Vector2(350, 400);
						placed[2] = true;
					}
					else if (Game1.playerPosition[3] == "3rd" && !placed[3])
					{
						offsetPlayerPosition[3] = new Vector2(350, 400);
						placed[3] = true;
					}
				}

				// Any occupied slot the chains did not place is drawn at y 450; these slots are
				// not marked placed.
				if (!placed[0] && Game1.playerGamerIndex[0] != -1)
				{
					offsetPlayerPosition[0] = new Vector2(350, 450);
				}
				if (!placed[1] && Game1.playerGamerIndex[1] != -1)
				{
					offsetPlayerPosition[1] = new Vector2(350, 450);
				}
				if (!placed[2] && Game1.playerGamerIndex[2] != -1)
				{
					offsetPlayerPosition[2] = new Vector2(350, 450);
				}
				if (!placed[3] && Game1.playerGamerIndex[3] != -1)
				{
					offsetPlayerPosition[3] = new Vector2(350, 450);
				}

				// For each occupied slot: position text at the row offset, name 100 pixels right
				// of it, score 400 pixels right.
				if (Game1.playerGamerIndex[0] != -1)
				{
					spriteBatch.DrawString(ScreenManager.spriteFont, Game1.playerPosition[0], Game1.answerQuestionPos + offsetPlayerPosition[0], Color.White);
					spriteBatch.DrawString(ScreenManager.spriteFont, Game1.playerName[0], Game1.answerQuestionPos + offsetPlayerPosition[0] + new Vector2(100, 0), Color.White);
					spriteBatch.DrawString(ScreenManager.spriteFont, Convert.ToString(Game1.playerScore[0]), Game1.answerQuestionPos + offsetPlayerPosition[0] + new Vector2(400, 0), Color.White);
				}

				if (Game1.playerGamerIndex[1] != -1)
				{
					spriteBatch.DrawString(ScreenManager.spriteFont, Game1.playerPosition[1], Game1.answerQuestionPos + offsetPlayerPosition[1], Color.White);
					spriteBatch.DrawString(ScreenManager.spriteFont, Game1.playerName[1], Game1.answerQuestionPos + offsetPlayerPosition[1] + new Vector2(100, 0), Color.White);
					spriteBatch.DrawString(ScreenManager.spriteFont, Convert.ToString(Game1.playerScore[1]), Game1.answerQuestionPos + offsetPlayerPosition[1] + new Vector2(400, 0), Color.White);
				}

				if (Game1.playerGamerIndex[2] != -1)
				{
					spriteBatch.DrawString(ScreenManager.spriteFont, Game1.playerPosition[2], Game1.answerQuestionPos + offsetPlayerPosition[2], Color.White);
					spriteBatch.DrawString(ScreenManager.spriteFont, Game1.playerName[2], Game1.answerQuestionPos + offsetPlayerPosition[2] + new Vector2(100, 0), Color.White);
					spriteBatch.DrawString(ScreenManager.spriteFont, Convert.ToString(Game1.playerScore[2]), Game1.answerQuestionPos + offsetPlayerPosition[2] + new Vector2(400, 0), Color.White);
				}

				if (Game1.playerGamerIndex[3] != -1)
				{
					spriteBatch.DrawString(ScreenManager.spriteFont, Game1.playerPosition[3], Game1.answerQuestionPos + offsetPlayerPosition[3], Color.White);
					spriteBatch.DrawString(ScreenManager.spriteFont, Game1.playerName[3], Game1.answerQuestionPos + offsetPlayerPosition[3] + new Vector2(100, 0), Color.White);
					spriteBatch.DrawString(ScreenManager.spriteFont, Convert.ToString(Game1.playerScore[3]), Game1.answerQuestionPos + offsetPlayerPosition[3] + new Vector2(400, 0), Color.White);
				}

				// The round is over if the next player index would be 4 or that gamer slot is
				// empty. For example, currentPlayer 3 gives 4, so tempRound is currentRound + 1
				// and the label reads "End of Round" with the current round number.
				tempCurrentPlayer = GameScreen.currentPlayer + 1;

				if (tempCurrentPlayer == 4)
				{
					tempRound = Game1.currentRound + 1;
				}
				else if (Game1.gamer[tempCurrentPlayer] == null)
				{
					tempRound = Game1.currentRound + 1;
				}
				else
				{
					tempRound = Game1.currentRound;
				}

				if (tempRound == Game1.currentRound)
				{
					spriteBatch.DrawString(ScreenManager.spriteFont28, "Current Round: " + Convert.ToString(tempRound), Game1.answerQuestionPos + new Vector2(350, 300) + new Vector2(50, 200), Color.White);
				}
				else
				{
					spriteBatch.DrawString(ScreenManager.spriteFont28, "End of Round " + Convert.ToString(tempRound - 1), Game1.answerQuestionPos + new Vector2(350, 300) + new Vector2(70, 200), Color.White);
				}
				


				// After 151 unpaused frames the exit is set off directly, without running the
				// closing wipe.
				if (counter <= 150) //a small pause with full screen message, giving the effect of a longer animation on other screens until
					//wheel screen is confirmed 
				{
                    if(!loggedOut && !continueScreenWipe && !Guide.IsVisible)
                    {
					    counter++; //increment counter for animation
                    }
				}
				else
				{
					doneExitScreenWipe = true;
				}

				if (continueScreenWipe)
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
						GameScreen.bar1 = new Vector2(-1280, 0);
						GameScreen.bar2 = new Vector2(1280, 240);
						GameScreen.bar3 = new Vector2(-1280, 480);
						continueScreenWipe = false;
					}
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
					spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
				}

				// Closing wipe: the bars slide toward x 0 to cover the screen, 20 pixels per
				// frame, and the exit starts once bar3 is no longer below 0; from -1280 that takes
				// 64 frames.
				if (goExitScreenWipe)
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
						doneExitScreenWipe = true;
					}
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
					spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
				}

				// Clears the counter, the placements, the wipe flags and the scroll so the next
				// visit starts fresh, then tells the play screen to move on to the next player and
				// go back to Play.
				if (doneExitScreenWipe)
				{
					counter = 0;
					placed[0] = false;
					placed[1] = false;
					placed[2] = false;
					placed[3] = false;
					continueScreenWipe = false;
					doneExitScreenWipe = false;
					goExitScreenWipe = false;

					offset = 0;

					GameScreen.incrementPlayer = true;
					GameScreen.stopRespin = false;
					ScreenManager.gameState = GameState.Play; //else change the screen back to play
				}
				
			}
			else
			{
				spriteBatch.Draw(Game1.bg1, new Vector2(0, 0), Color.White);

				// The wheel turns 0.005 radians per unpaused frame, so a full turn takes about
				// 1257 frames; the sprite is drawn rotated about its own centre.
				if (!loggedOut && !continueScreenWipe && !Guide.IsVisible)
				{
					rot += 0.005f;
				}

				//Draw the wheel
				spriteBatch.Draw(Game1.countdownCircle, new Rectangle((int)Game1.circlePos.X, (int)Game1.circlePos.Y, Game1.countdownCircle.Width, Game1.countdownCircle.Height),
					new Rectangle(0, 0, Game1.countdownCircle.Width, Game1.countdownCircle.Height), Color.White, rot, new Vector2(Game1.countdownCircle.Width / 2, Game1.countdownCircle.Height / 2), SpriteEffects.None, 0f);

				// In tutorial mode an info panel is drawn, with its shadow offset by 3 pixels.
				if (IntroScreen.tutorial)
				{
					spriteBatch.Draw(Game1.transInfoShadow, Game1.wheelInfoPos + new Vector2(53, 43), Color.White);
					spriteBatch.Draw(Game1.transInfo, Game1.wheelInfoPos + new Vector2(50, 40), Color.White);
				}

				//takes out some error that allowed the game to not find the image when a player answered wrong or white screen for when it did find it
				spriteBatch.Draw(Game1.catCardShadow, Game1.categoryPosTrans + new Vector2(3, 3), Color.White);

				// A currentCat value outside these eight cases draws no card, leaving only the
				// shadow.
				switch (GameScreen.currentCat)
				{
					case "history":
						spriteBatch.Draw(Game1.history, Game1.categoryPosTrans, Color.White);
						break;
					case "sports":
						spriteBatch.Draw(Game1.sports, Game1.categoryPosTrans, Color.White);
						break;
					case "academy":
						spriteBatch.Draw(Game1.academy, Game1.categoryPosTrans, Color.White);
						break;
					case "entertainment":
						spriteBatch.Draw(Game1.entertainment, Game1.categoryPosTrans, Color.White);
						break;
					case "art":
						spriteBatch.Draw(Game1.art, Game1.categoryPosTrans, Color.White);
						break;
					case "books":
						spriteBatch.Draw(Game1.books, Game1.categoryPosTrans, Color.White);
						break;
					case "science":
						spriteBatch.Draw(Game1.science, Game1.categoryPosTrans, Color.White);
						break;
					case "geography":
						spriteBatch.Draw(Game1.geography, Game1.categoryPosTrans, Color.White);
						break;
				}

				// Countdown by counter: 0 to 30 shows nothing, 31 to 90 shows "3", 91 to 150 shows
				// "2", 151 to 210 shows "1", and above that shows "GO" slightly further left so it
				// stays centred.
				if (counter > 30)
				{
					if (counter <= 90)
					{
						spriteBatch.DrawString(ScreenManager.spriteFontHuge, "3", Game1.answerQuestionPos + new Vector2(540, 270), Color.White);
						if (!playedSound3)
						{
							Game1.soundBank.PlayCue("beep_simple_08");
							playedSound3 = true;
						}
					}
					else if (counter > 90 && counter <= 150)
					{
						spriteBatch.DrawString(ScreenManager.spriteFontHuge, "2", Game1.answerQuestionPos + new Vector2(540, 270), Color.White);
						if (!playedSound2)
						{
							Game1.soundBank.PlayCue("beep_simple_08");
							playedSound2 = true;
						}
					}
					else if (counter > 150 && counter <= 210)
					{
						spriteBatch.DrawString(ScreenManager.spriteFontHuge, "1", Game1.answerQuestionPos + new Vector2(540, 270), Color.White);
						if (!playedSound1)
						{
							Game1.soundBank.PlayCue("beep_simple_08");
							playedSound1 = true;
						}
					}
					else
					{
						spriteBatch.DrawString(ScreenManager.spriteFontHuge, "GO", Game1.answerQuestionPos + new Vector2(490, 270), Color.White);
						if (!playedSoundGo)
						{
							Game1.soundBank.PlayCue("beep_simple_08");
							playedSoundGo = true;
						}
					}
				}

				//draw player of far left
				
				if (Game1.playerName[0] != null)
				{
					// Each of the four card slots shows name, position and points when its
					// playerName is set, and an empty card when it is null; cards sit at fixed x
					// offsets from playerCardCenter.
					Game1.spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);

					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[0], Game1.playerCardCenter + new Vector2(-347, 28), Color.White);
					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[0], Game1.playerCardCenter + new Vector2(-337, 60), Color.White);
					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[0]) + " pts", Game1.playerCardCenter + new Vector2(-268, 60), Color.White);
				}
				else
				{
					Game1.spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
				}

				//draw player of middle left

				if (Game1.playerName[1] != null)
				{
					Game1.spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);

					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[1], Game1.playerCardCenter + new Vector2(-100, 28), Color.White);
					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[1], Game1.playerCardCenter + new Vector2(-90, 60), Color.White);
					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[1]) + " pts", Game1.playerCardCenter + new Vector2(-18, 60), Color.White);
				}
				else
				{
					Game1.spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
				}

				//draw player of middle right

				if (Game1.playerName[2] != null)
				{
					Game1.spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(136, 20), Color.White);

					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[2], Game1.playerCardCenter + new Vector2(145, 28), Color.White);
					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[2], Game1.playerCardCenter + new Vector2(155, 60), Color.White);
					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[2]) + " pts", Game1.playerCardCenter + new Vector2(227, 60), Color.White);
				}
				else
				{
					Game1.spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
				}

				//draw player of far right

				if (Game1.playerName[3] != null)
				{
					Game1.spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(383, 20), Color.White);

					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[3], Game1.playerCardCenter + new Vector2(391, 28), Color.White);
					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[3], Game1.playerCardCenter + new Vector2(401, 60), Color.White);
					Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Convert.ToString(Game1.playerScore[3]) + " pts", Game1.playerCardCenter + new Vector2(474, 60), Color.White);
				}
				else
				{
					Game1.spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
				}
				

				// Starting from 0, the wheel mode exits after 300 unpaused frames, so "GO" stays
				// up from frame 211 until the exit.
				if (counter < 300) //a small pause with full screen message, giving the effect of a longer animation on other screens until
					//wheel screen is confirmed 
				{
                    if(!loggedOut && !continueScreenWipe && !Guide.IsVisible)
                    {
					    counter++; //increment counter for animation
                    }
				}
				else
				{
					doneExitScreenWipe = true;
				}

				// Same outward wipe as in the other modes: the bars are reset off screen and the
				// flag is cleared once bar3 passes 1280.
				if (continueScreenWipe)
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
						GameScreen.bar1 = new Vector2(-1280, 0);
						GameScreen.bar2 = new Vector2(1280, 240);
						GameScreen.bar3 = new Vector2(-1280, 480);
						continueScreenWipe = false;
					}
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
					spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
				}

				// Closing wipe toward x 0; once bar3 arrives, the exit to the answer screen
				// starts.
				if (goExitScreenWipe)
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
						doneExitScreenWipe = true;
					}
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar1, Color.White);
					spriteBatch.Draw(Game1.darkBlueHorBar, GameScreen.bar2, Color.White);
					spriteBatch.Draw(Game1.lightBlueHorBar, GameScreen.bar3, Color.White);
				}

				// Resets this screen and sets up the answer screen to fade in from the first
				// question with fully transparent cards.
				if (doneExitScreenWipe)
				{
					counter = 0;
					offset = 0;
					continueScreenWipe = false;
					goExitScreenWipe = false;
					doneExitScreenWipe = false;
					AnswerScreen.bonusRegistered = false;
					AnswerScreen.currentQuestion = 1; //must reset these to draw new information
					AnswerScreen.fadeIn = true;
					AnswerScreen.fadeOut = false;
					AnswerScreen.cardAlpha = 0;
					GameScreen.go = true;
					// Set after cardAlpha becomes 0, so both card colours start transparent; if
					// the order were swapped they would use the old alpha.
					AnswerScreen.cardColor1 = new Color(255, 255, 255, AnswerScreen.cardAlpha);
					AnswerScreen.cardColor2 = new Color(0, 0, 0, AnswerScreen.cardAlpha);

					ScreenManager.gameState = GameState.Answer; //else change the screen to answer
				}
				
			}
			//for when an active gamer logs out
			if (loggedOut)
			{
				// The overlay image is chosen by the logged-out player's slot, and other slot
				// values draw nothing; it is drawn after the mode content so it covers it.
				switch (playerNumber)
				{
				case 0:
					Game1.spriteBatch.Draw(Game1.logout1, Game1.questionCardPos, Color.White);
					break;
				case 1:
					Game1.spriteBatch.Draw(Game1.logout2, Game1.questionCardPos, Color.White);
					break;
				case 2:
					Game1.spriteBatch.Draw(Game1.logout3, Game1.questionCardPos, Color.White);
					break;
				case 3:
					Game1.spriteBatch.Draw(Game1.logout4, Game1.questionCardPos, Color.White);
					break;
				default:
					break;
				}
			}
        }
	}
}
