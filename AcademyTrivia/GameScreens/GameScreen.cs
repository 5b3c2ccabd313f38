/*
 * Runs the spin-the-wheel phase of a trivia turn. Update reads the current player's gamepad to
 * charge and launch two wheels that turn in opposite directions, then slows them a little each
 * frame. Draw turns the resulting angles into a category and a bonus while it renders the power
 * bar, player cards, round counter and 3D room. Control passes between the two methods through
 * static flags: Update sets startTimer when the outer wheel stops and goScreenWipe when a 1.5
 * second wait ends, Draw slides the wipe bars in and sets doneScreenWipe, and Update then switches
 * ScreenManager.gameState to the bonus or transition screen depending on the currentBonus Draw
 * chose. Many fields are public static, so their values persist across screen changes and other
 * classes can see them. Update also halts play while a signed-in gamer's profile has been
 * disposed, until the same gamertag returns on the same controller or someone presses B.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// Instance fields hold per-spin details such as the pointers and timers, while the public
    /// static fields carry turn, wheel and wipe state that outlives any one instance and is visible
    /// to other screens.
    /// </summary>
    class GameScreen
    {
        /*DECLARING VARIABLES*/

        //wheel draw stuff
        float scaleFactor = 16f;
        /// <summary>
        /// Launch speed, in degrees per millisecond, that wheelRotate jumps to on the first frame
        /// the charge button is held; Draw also uses it as the zero point of the power bar.
        /// </summary>
        float wheelPowerMin = .75f;
        /// <summary>
        /// Width of one power bar band: twelve units span from 0.75 to 0.75 + 12 × 0.12916666 =
        /// 2.3, the same cap Update applies while charging, so the last light comes on at full
        /// charge.
        /// </summary>
        float wheelPowerUnit = .12916666f; //(Max-Min)/12
        /// <summary>
        /// One generator feeds both the random launch bonus in Update and the random bonus picks in
        /// Draw.
        /// </summary>
        Random random = new Random();
        /// <summary>
        /// Set on the frame the charge is released; while true, the charge button is ignored, so
        /// each turn gets a single launch. Nothing in this class sets it back to false.
        /// </summary>
        public static bool stopRespin = false;
        public static int totalSpins = 1;
        /// <summary>
        /// Set by Update when the entry wipe finishes and the game leaves for the bonus or
        /// transition screen.
        /// </summary>
        public static bool go = false;
        /// <summary>
        /// True while the current player holds charge. It starts true, so the release handling in
        /// Update runs on the first frame the button is not held.
        /// </summary>
        public static bool chargingWheel = true;
        /// <summary>
        /// True while the outer wheel still has speed; it blocks recharging and is required before
        /// Draw plays the tick sound.
        /// </summary>
        public static bool spinning = false;
        /// <summary>
        /// Index into Game1.gamer and ScreenManager.gamepad for whose turn it is; Draw lights the
        /// player card whose playerGamerIndex equals it.
        /// </summary>
        public static int currentPlayer = 0;
        Vector3 wheelPosition = Vector3.Zero;
        Vector3 innerWheelPosition = Vector3.Zero;
        Vector3 cameraPosition = new Vector3(0f, 1000f, -1300);//0, 1000 is down/closer than 1300
        Vector3 cameraTarget = new Vector3(0f, 0f, -250f);
        /// <summary>
        /// Accumulated outer wheel angle in radians, never wrapped; Draw applies it as a Y
        /// rotation, and pointer is its wrapped form.
        /// </summary>
        public static float wheelRotation = 0f;
        /// <summary>
        /// Inner wheel angle in radians; it moves the opposite way to wheelRotation because
        /// innerWheelRotate is kept at or below zero.
        /// </summary>
        public static float innerWheelRotation = 0f;
        /// <summary>
        /// Outer wheel angle measured in slots of about π/8 radians and wrapped to at most 16, so
        /// each whole-number step is one of the 16 category slots Draw reads.
        /// </summary>
        float pointer = 0;
        /// <summary>
        /// Inner wheel angle in the same slot units, negative and wrapped to no lower than -16;
        /// Draw maps ranges of it to bonus names.
        /// </summary>
        float pointerInnerWheel = 0;

        //power bar lights
        static int green1Alpha = 100;
        static int green2Alpha = 100;
        static int green3Alpha = 100;
        static int green4Alpha = 100;
        static int yellow1Alpha = 100;
        static int yellow2Alpha = 100;
        static int yellow3Alpha = 100;
        static int yellow4Alpha = 100;
        static int red1Alpha = 100;
        static int red2Alpha = 100;
        static int red3Alpha = 100;
        static int red4Alpha = 100;
        /// <summary>
        /// Twelve power bar lights drawn in white with these alphas: 100 is dim and 255 is lit.
        /// Draw rebuilds every color from its alpha each frame, since a Color is a value copy and
        /// does not follow later changes to the alpha fields.
        /// </summary>
        Color green1Color = new Color(255, 255, 255, green1Alpha);
        Color green2Color = new Color(255, 255, 255, green2Alpha);
        Color green3Color = new Color(255, 255, 255, green3Alpha);
        Color green4Color = new Color(255, 255, 255, green4Alpha);
        Color yellow1Color = new Color(255, 255, 255, yellow1Alpha);
        Color yellow2Color = new Color(255, 255, 255, yellow2Alpha);
        Color yellow3Color = new Color(255, 255, 255, yellow3Alpha);
        Color yellow4Color = new Color(255, 255, 255, yellow4Alpha);
        Color red1Color = new Color(255, 255, 255, red1Alpha);
        Color red2Color = new Color(255, 255, 255, red2Alpha);
        Color red3Color = new Color(255, 255, 255, red3Alpha);
        Color red4Color = new Color(255, 255, 255, red4Alpha);

        //wheel sound stuff
        public static bool newSpin;
        /// <summary>
        /// Latest TotalGameTime tick count, compared against setTimer during the post-spin wait.
        /// </summary>
        float timer;
        /// <summary>
        /// Tick count at which the post-spin wait ends, fixed on the first frame the outer wheel is
        /// found stopped.
        /// </summary>
        float setTimer;
        /// <summary>
        /// True from the frame the outer wheel stops until the wait ends; while set, Draw keeps the
        /// power bar lit and hides the tutorial card.
        /// </summary>
        public static bool startTimer = false;

        //w/l lights and pointer & bonuses
        public static float wheelRotate = 0;
        /// <summary>
        /// Inner wheel speed in degrees per millisecond, kept at or below zero. It is charged
        /// alongside wheelRotate at a quarter of its rate (minimum, per-frame step and random bonus
        /// are each a quarter) and decays toward zero by innerWheelScaling.
        /// </summary>
        public static float innerWheelRotate = 0;
        /// <summary>
        /// Category under the outer pointer, rewritten by Draw every frame, so once the wheel stops
        /// it holds the landing category.
        /// </summary>
        public static string currentCat;
        /// <summary>
        /// Bonus name Draw derives from the inner pointer each frame; the exact value "none" sends
        /// Update to the transition screen, and any other value to the bonus screen.
        /// </summary>
        public static string currentBonus;
        /// <summary>
        /// Scratch roll for the two inner wheel ranges that pick a bonus at random.
        /// </summary>
        int randomBonus;
        /// <summary>
        /// Request flag consumed by Update: on the next frame it is cleared and currentPlayer
        /// advances by one seat.
        /// </summary>
        public static bool incrementPlayer = false;
        public static bool grabPreviousRotation;
        public static float onePass = 0;
        public static float previousRotation = 0;

        //spins remaining
        float randomize;

        //player logged out
        public static bool loggedOut = false;
        /// <summary>
        /// Index into Game1.gamer of the gamer whose profile was disposed.
        /// </summary>
        int loggedOutPlayer;
        /// <summary>
        /// Controller the departed gamer used; a returning gamer must sign in on this same one.
        /// </summary>
        PlayerIndex playerIndex;
        /// <summary>
        /// Player slot whose playerGamerIndex pointed at the departed gamer; it selects the name
        /// that must match and which logout card Draw shows.
        /// </summary>
        int playerNumber;

        //solo player
        public static bool singlePlayer = false;
        /// <summary>
        /// Set once a solo player presses A on the single player card; until then the charge button
        /// is ignored.
        /// </summary>
        public static bool singleConfirmed = false;

        //wheel spin
        float wheelScaling;
        /// <summary>
        /// Per-frame drop in inner wheel speed, set in the same speed tier as the outer step at a
        /// quarter of its size. The outer stop does not reset it, so the inner wheel keeps decaying
        /// at whatever step the outer wheel last set.
        /// </summary>
        float innerWheelScaling;

        //screen wipe
        public static bool goScreenWipe = false;
        /// <summary>
        /// Three wipe bars stacked at heights 0, 240 and 480; bars 1 and 3 enter from the left and
        /// bar 2 from the right. Being static, their positions persist between the entry slide and
        /// the exit slide.
        /// </summary>
        public static Vector2 bar1 = new Vector2(-1280, 0);
        public static Vector2 bar2 = new Vector2(1280, 240);
        public static Vector2 bar3 = new Vector2(-1280, 480);
        /// <summary>
        /// Set by Draw when the entry wipe has covered the screen; Update reacts by leaving this
        /// screen.
        /// </summary>
        public static bool doneScreenWipe = false;
        bool runningSlowly = false;

        //sound dup
        string played;
        /// <summary>
        /// Flips every frame while wheelRotate is above 0.5, so at high speed the tick sound may
        /// only start on alternate frames.
        /// </summary>
        bool delayOne;
        






        /// <summary>
        /// Per-frame logic: it first checks for departed gamers, then handles turn order, round end
        /// and solo confirmation, then charge, spin and pause input, and last the timers that hand
        /// off to the next screen. Everything after the departure check is skipped while a gamer is
        /// missing or the system guide is open, and the spin, pause and hand-off block is also
        /// skipped while continueScreenWipe is set.
        /// </summary>
        public void Update(GameTime gameTime)
        {
            //determining if a player leaves the game
            for (int i = 0; i < 4; i++)
            {
                // Scans all four gamer slots for a profile that has been disposed.
                if (Game1.gamer[i] != null)
                {
                    if (Game1.gamer[i].IsDisposed)
                    {
                        // Finds which player slot maps to gamer i, so the right name and logout
                        // card are used later.
                        for (int q = 0; q < 4; q++)
                        {
                            if (Game1.playerGamerIndex[q] == i)
                            {
                                loggedOutPlayer = i;
                                playerNumber = q;
                                // Remembers the controller so a later sign-in can be matched to
                                // it.
                                playerIndex = Game1.gamer[i].PlayerIndex;
                                loggedOut = true;
                            }
                        }
                    }
                }
            }

            //if a player has left
            if (loggedOut)
            {
                //to return to menu
                for (int i = 0; i < 4; i++)
                {
                    // While waiting for the gamer to return, the B button on any controller
                    // abandons the game.
                    if (ScreenManager.gamepad[i].BButton)
                    {
                        ScreenManager.gameState = GameState.Menu;
                    }
                }

                //if the number of signed in gamers - PlayerSelection.playersNotPlaying == the number of players you said you wanted playing, then see if the player you need has the same index as one of the siged in gamers
                if (Gamer.SignedInGamers.Count == Game1.players + PlayerSelection.playersNotPlaying)
                {
                    // Once the signed-in count is back to the expected total, rebinds the gamer
                    // slot to whichever signed-in gamer uses the remembered controller.
                    for (int i = 0; i < Gamer.SignedInGamers.Count; i++)
                    {
                        if (Gamer.SignedInGamers[i].PlayerIndex == playerIndex)
                        {
                            Game1.gamer[loggedOutPlayer] = Gamer.SignedInGamers[i];
                        }
                    }

                    //if the returning gamer has the gamertag and player index of the player who left, the loggedOut variable = false
                    //else, return to menu
                    if (!Game1.gamer[loggedOutPlayer].IsDisposed && Game1.gamer[loggedOutPlayer].Gamertag == Game1.playerName[playerNumber] && Game1.gamer[loggedOutPlayer].PlayerIndex == playerIndex)
                    {
                        loggedOut = false;
                    }
                    else
                    {
                        // A different gamertag, or a slot still holding the disposed gamer because
                        // no signed-in gamer used that controller, ends the game and returns to
                        // the menu.
                        ScreenManager.gameState = GameState.Menu;
                    }
                }
            }

            
            

            // Turn order and the solo check run even while the exit wipe is still sliding, unlike
            // the spin block below.
            if (!loggedOut && !Guide.IsVisible)
            {
                /*DECIDING WHOS TURN IT IS*/
                if (incrementPlayer == true)
                {
                    // Clearing the flag first makes each request advance exactly one seat.
                    incrementPlayer = false;

                    // Moving past slot 3, or onto an empty gamer slot, wraps to player 0 and
                    // starts a new round, so gamers are expected to fill slots from 0 without
                    // gaps. Example with gamers in slots 0 and 1: from 1 it steps to 2, finds
                    // gamer[2] null, and returns to 0 with currentRound raised by one.
                    currentPlayer++;
                    if (currentPlayer == 4)
                    {
                        currentPlayer = 0;
                        Game1.currentRound++;
                    }
                    else if (Game1.gamer[currentPlayer] == null)
                    {
                        currentPlayer = 0;
                        Game1.currentRound++;
                    }
                }

                // Checked every frame, so the game ends as soon as the round count passes
                // numberOfRounds; endGame and switchPlayers are raised and the transition counter
                // is reset before the state changes.
                if (Game1.currentRound > Game1.numberOfRounds)
                {
                    TransitionScreen.counter = 0;
                    TransitionScreen.endGame = true;
                    SuddenDeath.switchPlayers = true;
                    ScreenManager.gameState = GameState.Transition;
                }




                /*SINGLE PLAYER GAME VERSION*/
                
                if (Game1.players == 1 && !(singleConfirmed == true))
                {
                    // A one-player game enters solo mode and shows the single player card until it
                    // is confirmed.
                    singlePlayer = true;
                }

                // The A button on any controller confirms; presses are ignored while the exit wipe
                // is still sliding.
                if (singlePlayer == true && singleConfirmed == false && !TransitionScreen.continueScreenWipe)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (ScreenManager.gamepad[i].AButton)
                        {
                            singleConfirmed = true;
                        }
                    }
                }


            }




            
            // Spin, pause and hand-off logic waits until continueScreenWipe clears, which Draw
            // does once the bars have slid off the screen.
            if (!loggedOut && !Guide.IsVisible && !TransitionScreen.continueScreenWipe)
            {
                /*Screen doing weird shit*/
                if (gameTime.IsRunningSlowly)
                {
                    runningSlowly = true;
                }


                /*CONTROLLING THE BUILD UP POWERBAR*/

                //if nobody is pressing buttons, or hasn't recieved a single question
                if (!spinning && !stopRespin && (singlePlayer == true && singleConfirmed == true || singlePlayer != true))
                {
                    // Charging is allowed only between spins, before this turn's launch, and in
                    // solo mode only after confirmation. Only the current player's controller is
                    // read.
                    if (ScreenManager.gamepad[currentPlayer].Charge == true)
                    {
                        // The first held frame jumps straight to the minimum launch speed, and the
                        // inner wheel starts at a quarter of it, -0.1875.
                        if (wheelRotate == 0)
                        {
                            wheelRotate = wheelPowerMin;
                            innerWheelRotate -= wheelPowerMin / 4;
                        }
                        else if (wheelRotate >= 2.3f)
                        {

                        }
                        else
                        {
                            // Each further held frame adds 0.01 until the 2.3 cap, which takes
                            // about 155 frames from 0.75, while the inner speed falls by a quarter
                            // as much.
                            wheelRotate += 0.01f;
                            innerWheelRotate -= .0025f;
                        }
                        chargingWheel = true;

                    }
                    else
                    {
                        // Release: the first frame without charge after holding launches the wheel
                        // once. It adds a random 0 up to 0.5 to the outer speed and 0 up to 0.125
                        // to the inner speed, so equal charges do not always land on the same
                        // slot.
                        if (chargingWheel == true)
                        {
                            newSpin = true;
                            stopRespin = true;
                            randomize = (float)random.NextDouble();
                            wheelRotate += (randomize / 2);
                            innerWheelRotate -= (randomize / 8);
                        }
                        chargingWheel = false;
                    }
                }



                /*CONTROLLING THE SPIN POWER AND FINAL LAND POSITION OF THE WHEEL*/
                if (!chargingWheel)
                {
                    // This block runs only after release. While wheelRotate is positive, the outer
                    // wheel slows by a step chosen from its current speed and its angle advances.
                    if (wheelRotate > 0)
                    {
                        spinning = true;

                        
                        // Deceleration is tiered by speed, so a fast wheel loses speed quickly and
                        // a slow one creeps. Example: a launch at 1.2 drops by 0.005 per frame for
                        // 40 frames to reach 1.0, then by 0.004 for 125 frames to reach 0.5, and
                        // so on down to steps of 0.001 below 0.2.
                        if (wheelRotate > 1f)
                        {
                            wheelScaling = 0.005f;
                            innerWheelScaling = .00125f;
                        }
                        else if (wheelRotate <= 1.0f && wheelRotate > 0.5f)
                        {
                            wheelScaling = .004f;
                            innerWheelScaling = .0010f;
                        }
                        else if (wheelRotate <= 0.5f && wheelRotate > 0.3f)
                        {
                            wheelScaling = .003f;
                            innerWheelScaling = .00075f;
                        }
                        else if (wheelRotate <= 0.3f && wheelRotate > 0.2f)
                        {
                            wheelScaling = .002f;
                            innerWheelScaling = .0005f;
                        }
                        else
                        {
                            wheelScaling = .001f;
                            innerWheelScaling = .00025f;
                        }
                        // Speed is reduced before it is applied, and the angle step scales with
                        // elapsed milliseconds. So the distance per frame follows frame time,
                        // while the slowdown per frame does not; at about 16.7 ms per frame, a
                        // speed of 0.75 turns the wheel 12.5 degrees.
                        wheelRotate -= wheelScaling;
                        wheelRotation += ((float)gameTime.ElapsedGameTime.TotalMilliseconds * MathHelper.ToRadians(wheelRotate));
                        // Rounding to five decimals keeps repeated float subtraction of these
                        // steps from leaving residue in the value that the tier checks compare.
                        wheelRotate = (float)Math.Round(wheelRotate, 5);

                        // 0.39269987 radians is close to π/8, so 16 slots make one full turn.
                        // Subtracting 16 keeps a positive angle in (0, 16]. Example: wheelRotation
                        // 7.0 gives 17.83, which wraps to 1.83 and lands in slot 1.
                        pointer = wheelRotation / 0.39269987f;
                        while (pointer > 16)
                        {
                            pointer -= 16;
                        }


                    }
                    else
                    {
                        // Stopped: clamp to zero any small negative left by the last step, mark
                        // the spin over, and refresh pointer.
                        wheelRotate = 0;
                        spinning = false;

                        wheelRotation += ((float)gameTime.ElapsedGameTime.TotalMilliseconds * MathHelper.ToRadians(wheelRotate));

                        pointer = wheelRotation / 0.39269987f;
                        while (pointer > 16)
                        {
                            pointer -= 16;
                        }

                        // newSpin makes this run once per launch. The first stopped frame arms the
                        // wait before the screen wipe and sets startTimer.
                        if (newSpin == true)
                        {
                            // TotalGameTime ticks are 100 ns each, so 15,000,000 ticks is a 1.5
                            // second pause after the wheel stops before the wipe starts.
                            setTimer = gameTime.TotalGameTime.Ticks + 15000000f;
                            startTimer = true;
                            newSpin = false;
                        }

                    }





                    //inner wheel
                    if (innerWheelRotate < 0)
                    {
                        // The inner wheel decays toward zero by adding innerWheelScaling, and its
                        // angle falls, so it turns against the outer wheel.
                        innerWheelRotate += innerWheelScaling;
                        innerWheelRotation += ((float)gameTime.ElapsedGameTime.TotalMilliseconds * MathHelper.ToRadians(innerWheelRotate));
                        innerWheelRotate = (float)Math.Round(innerWheelRotate, 5);

                        // Same slot units as pointer but negative; adding 16 keeps it at or above
                        // -16. Example: innerWheelRotation -5.0 gives -12.73, which Draw reads as
                        // Half.
                        pointerInnerWheel = innerWheelRotation / 0.39269987f;
                        while (pointerInnerWheel < -16)
                        {
                            pointerInnerWheel += 16;
                        }

                    }
                    else
                    {
                        // Stopped or never started: hold the speed at zero. This branch also runs
                        // while the outer wheel spins if the inner one has already stopped.
                        innerWheelRotate = 0;

                        innerWheelRotation += ((float)gameTime.ElapsedGameTime.TotalMilliseconds * MathHelper.ToRadians(innerWheelRotate));

                        pointerInnerWheel = innerWheelRotation / 0.39269987f;
                        while (pointerInnerWheel < -16)
                        {
                            pointerInnerWheel += 16;
                        }


                    }

                }




                /*QUIT PROMT*/
                if (ScreenManager.gamepad[0].PauseOrQuit)
                {
                    // Controllers are checked in order 0 to 3, and the first one pressing pause
                    // becomes the pause screen's controlling player, with returnTo set to "game"
                    // before the state switches.
                    PauseScreen.returnTo = "game";
                    PauseScreen.controllingPlayer = 0;
                    ScreenManager.gameState = GameState.Pause;
                }

                else if (ScreenManager.gamepad[1].PauseOrQuit)
                {
                    PauseScreen.returnTo = "game";
                    PauseScreen.controllingPlayer = 1;
                    ScreenManager.gameState = GameState.Pause;
                }

                else if (ScreenManager.gamepad[2].PauseOrQuit)
                {
                    PauseScreen.returnTo = "game";
                    PauseScreen.controllingPlayer = 2;
                    ScreenManager.gameState = GameState.Pause;
                }

                else if (ScreenManager.gamepad[3].PauseOrQuit)
                {
                    PauseScreen.returnTo = "game";
                    PauseScreen.controllingPlayer = 3;
                    ScreenManager.gameState = GameState.Pause;
                }



                /*STARTING TIMER TO ONCE ENDED START SCREEN WIPE*/
                if (startTimer == true) //there is increased time after a spin finishes
                {
                    // Compares the current tick count with the deadline set when the wheel
                    // stopped.
                    timer = gameTime.TotalGameTime.Ticks;
                    if (timer > setTimer)
                    {
                        // The wait is over: play the whoosh and start the entry wipe, once per
                        // launch, since startTimer is cleared here.
                        startTimer = false;
                        timer = 0;
                        // An XACT cue can only be played once, so a finished cue is disposed and a
                        // fresh one is fetched from the sound bank; a cue still playing is left
                        // alone and not restarted.
                        if (!Game1.swoosh.IsDisposed)
                        {
                            if (!Game1.swoosh.IsPlaying)
                            {
                                Game1.swoosh.Dispose();
                             }
                        }
                        if (Game1.swoosh.IsDisposed == true)
                        {
                            Game1.swoosh = Game1.soundBank.GetCue("organic_whoosh_37");
                        }
                        if (!Game1.swoosh.IsPlaying && goScreenWipe == false)
                        {
                            Game1.swoosh.Play();
                        }
                        // Draw begins sliding the wipe bars in from its next call.
                        goScreenWipe = true;
                    }
                }




                /*CONTROLLING SCREEN WIPE*/
                if (doneScreenWipe == true)
                {
                    // The entry wipe is complete: clear the timer, reset the next screen's
                    // counter, and switch screens. Both branches clear this screen's wipe flags
                    // and set continueScreenWipe so the bars slide off after the switch.
                    startTimer = false;
                    timer = 0;
                    GameScreen.go = true;
                    TransitionScreen.counter = 0;
                    TransitionScreen.backToGame = false;
                    // Any bonus other than "none" goes to the bonus screen, whose sound and exit
                    // wipe flags are reset first; with "none", the transition screen's playedSound
                    // and exit wipe flags are reset instead.
                    if (currentBonus != "none")
                    {
                        GameScreen.goScreenWipe = false;
                        GameScreen.doneScreenWipe = false;
                        BonusScreen.playedSound = false;
                        TransitionScreen.continueScreenWipe = true;
                        BonusScreen.doneExitScreenWipe = false;
                        BonusScreen.goExitScreenWipe = false;
                        ScreenManager.gameState = GameState.Bonus;
                    }
                    else
                    {
                        GameScreen.goScreenWipe = false;
                        GameScreen.doneScreenWipe = false;
                        TransitionScreen.playedSound1 = false;
                        TransitionScreen.playedSound2 = false;
                        TransitionScreen.playedSound3 = false;
                        TransitionScreen.playedSoundGo = false;
                        TransitionScreen.continueScreenWipe = true;
                        TransitionScreen.doneExitScreenWipe = false;
                        TransitionScreen.goExitScreenWipe = false;

                        ScreenManager.gameState = GameState.Transition;
                    }
                }

            }

        }








        /// <summary>
        /// Draws the power bar, player cards, round counter, 3D room and wheels, category card,
        /// overlay cards, and last the wipe bars on top. It also sets game state each call:
        /// currentCat and currentBonus are chosen here from the pointers, the tick sound is played
        /// here, and the wipe bars move here 20 pixels per call.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            /*Controlling how the lights illuminate*/
            if (chargingWheel)
            {
                // While charging, the light for the current band turns on, and earlier ones stay
                // on because nothing dims them until the spin ends, so the bar fills from green to
                // red. The first light spans two units and each later one spans one. Example:
                // wheelRotate 1.3 is 0.55 above the minimum, or 4.26 units, so green4 lights.
                if (wheelRotate >= wheelPowerMin && wheelRotate - wheelPowerMin < wheelPowerUnit * 2)
                {
                    green1Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 2 && wheelRotate - wheelPowerMin < wheelPowerUnit * 3)
                {
                    green2Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 3 && wheelRotate - wheelPowerMin < wheelPowerUnit * 4)
                {
                    green3Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 4 && wheelRotate - wheelPowerMin < wheelPowerUnit * 5)
                {
                    green4Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 5 && wheelRotate - wheelPowerMin < wheelPowerUnit * 6)
                {                                                                 
                    yellow1Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 6 && wheelRotate - wheelPowerMin < wheelPowerUnit * 7)
                {
                    yellow2Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 7 && wheelRotate - wheelPowerMin < wheelPowerUnit * 8)
                {
                    yellow3Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 8 && wheelRotate - wheelPowerMin < wheelPowerUnit * 9)
                {
                    yellow4Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 9 && wheelRotate - wheelPowerMin < wheelPowerUnit * 10)
                {
                    red1Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 10 && wheelRotate - wheelPowerMin < wheelPowerUnit * 11)
                {
                    red2Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 11 && wheelRotate - wheelPowerMin < wheelPowerUnit * 12)
                {
                    red3Alpha = 255;
                }
                else if (wheelRotate - wheelPowerMin >= wheelPowerUnit * 12)
                {
                    red4Alpha = 255;
                }
            }
            else
            {
                // Lights go back to dim only when the wheel is not charging, not spinning and not
                // in the post-spin wait, so the final power level stays visible through the spin.
                if (!spinning)
                {
                    if (!startTimer)
                    {
                        green1Alpha = 100;
                        green2Alpha = 100;
                        green3Alpha = 100;
                        green4Alpha = 100;
                        yellow1Alpha = 100;
                        yellow2Alpha = 100;
                        yellow3Alpha = 100;
                        yellow4Alpha = 100;
                        red1Alpha = 100;
                        red2Alpha = 100;
                        red3Alpha = 100;
                        red4Alpha = 100;
                    }
                }
            }


            /*DRAWING THE LIGHTING PER FRAME */
            green1Color = new Color(255, 255, 255, green1Alpha);
            green2Color = new Color(255, 255, 255, green2Alpha);
            green3Color = new Color(255, 255, 255, green3Alpha);
            green4Color = new Color(255, 255, 255, green4Alpha);
            yellow1Color = new Color(255, 255, 255, yellow1Alpha);
            yellow2Color = new Color(255, 255, 255, yellow2Alpha);
            yellow3Color = new Color(255, 255, 255, yellow3Alpha);
            yellow4Color = new Color(255, 255, 255, yellow4Alpha);
            red1Color = new Color(255, 255, 255, red1Alpha);
            red2Color = new Color(255, 255, 255, red2Alpha);
            red3Color = new Color(255, 255, 255, red3Alpha);
            red4Color = new Color(255, 255, 255, red4Alpha);

            // Each light sits 20 pixels right of the last and a few pixels higher, forming a
            // rising bar from powerbarPos.
            spriteBatch.Draw(Game1.green1, Game1.powerbarPos + new Vector2(0, 75), green1Color);
            spriteBatch.Draw(Game1.green2, Game1.powerbarPos + new Vector2(20, 70), green2Color);
            spriteBatch.Draw(Game1.green3, Game1.powerbarPos + new Vector2(40, 63), green3Color);
            spriteBatch.Draw(Game1.green4, Game1.powerbarPos + new Vector2(60, 57), green4Color);

            spriteBatch.Draw(Game1.yellow1, Game1.powerbarPos + new Vector2(80, 50), yellow1Color);
            spriteBatch.Draw(Game1.yellow2, Game1.powerbarPos + new Vector2(100, 43), yellow2Color);
            spriteBatch.Draw(Game1.yellow3, Game1.powerbarPos + new Vector2(120, 35), yellow3Color);
            spriteBatch.Draw(Game1.yellow4, Game1.powerbarPos + new Vector2(140, 28), yellow4Color);

            spriteBatch.Draw(Game1.red1, Game1.powerbarPos + new Vector2(160, 21), red1Color);
            spriteBatch.Draw(Game1.red2, Game1.powerbarPos + new Vector2(180, 14), red2Color);
            spriteBatch.Draw(Game1.red3, Game1.powerbarPos + new Vector2(200, 7), red3Color);
            spriteBatch.Draw(Game1.red4, Game1.powerbarPos + new Vector2(220, 0), red4Color);




            /*DRAWING PLAYER CARDS*/

            if (Game1.playerName[0] != null)
            {
                // A player's card is lit when currentPlayer equals that slot's gamer index, and
                // the name, position and score are drawn over it. A slot without a name shows the
                // empty card; the four slots differ only in their x offsets.
                if (currentPlayer == Game1.playerGamerIndex[0])
                {
                    Game1.spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                }
                else
                {
                    Game1.spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
                }
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[0], Game1.playerCardCenter + new Vector2(-347, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[0], Game1.playerCardCenter + new Vector2(-337, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, System.Convert.ToString(Game1.playerScore[0]) + " pts", Game1.playerCardCenter + new Vector2(-268, 60), Color.White);
            }
            else
            {
                Game1.spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(-359, 20), Color.White);
            }

            if (Game1.playerName[1] != null)
            {
                if (currentPlayer == Game1.playerGamerIndex[1])
                {
                    Game1.spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                }
                else
                {
                    Game1.spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
                }
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[1], Game1.playerCardCenter + new Vector2(-100, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[1], Game1.playerCardCenter + new Vector2(-90, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, System.Convert.ToString(Game1.playerScore[1]) + " pts", Game1.playerCardCenter + new Vector2(-18, 60), Color.White);
            }
            else
            {
                Game1.spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(-112, 20), Color.White);
            }

            if (Game1.playerName[2] != null)
            {
                if (currentPlayer == Game1.playerGamerIndex[2])
                {
                    Game1.spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
                }
                else
                {
                    Game1.spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(136, 20), Color.White);
                }
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[2], Game1.playerCardCenter + new Vector2(145, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[2], Game1.playerCardCenter + new Vector2(155, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, System.Convert.ToString(Game1.playerScore[2]) + " pts", Game1.playerCardCenter + new Vector2(227, 60), Color.White);
            }
            else
            {
                Game1.spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(136, 20), Color.White);

            }

            if (Game1.playerName[3] != null)
            {
                if (currentPlayer == Game1.playerGamerIndex[3])
                {
                    Game1.spriteBatch.Draw(Game1.playerCardLit, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
                }
                else
                {
                    Game1.spriteBatch.Draw(Game1.playerCard, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
                }
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerName[3], Game1.playerCardCenter + new Vector2(391, 28), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, Game1.playerPosition[3], Game1.playerCardCenter + new Vector2(401, 60), Color.White);
                Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmallest, System.Convert.ToString(Game1.playerScore[3]) + " pts", Game1.playerCardCenter + new Vector2(474, 60), Color.White);
            }
            else
            {
                Game1.spriteBatch.Draw(Game1.playerCardEmpty, Game1.playerCardCenter + new Vector2(383, 20), Color.White);
            }

            //rounds cardboard
            spriteBatch.Draw(Game1.gameBackgroundRounds, Game1.roundsPos, Color.White);

            // Shows the round as current over total, for example 2/5.
            Game1.spriteBatch.DrawString(ScreenManager.spriteFontSmaller, Convert.ToString(Game1.currentRound) + "/" + Convert.ToString(Game1.numberOfRounds), Game1.roundsPos + new Vector2(17, 11), Color.Black);




            /*to determine what bonus wheel to call up*/
            if (Game1.players == 1)
            {
                // Solo games use only four inner wheel ranges, and any other position, including
                // the gaps between them, gives "none". Example: pointerInnerWheel -10.4 gives
                // Time, while -9.5 gives none.
                if (pointerInnerWheel <= -2 && pointerInnerWheel > -3)
                {
                    currentBonus = "Double";
                }
                else if (pointerInnerWheel <= -10 && pointerInnerWheel >= -11)
                {
                    currentBonus = "Time";
                }
                else if (pointerInnerWheel <= -12 && pointerInnerWheel > -13)
                {
                    currentBonus = "Half";
                }
                else if (pointerInnerWheel <= -14 && pointerInnerWheel >= -15)
                {
                    currentBonus = "50-50";
                }
                else
                {
                    currentBonus = "none";
                }
            }
            else
            {
                // With several players the inner wheel adds Risky, Thief and two random ranges:
                // [-9, -8] picks Risky or Half, and anything from -1 up picks one of four bonuses.
                // Random picks are redrawn on every call, so currentBonus can change from frame to
                // frame while the pointer rests there; Update uses whatever value is current when
                // the wipe completes. Gaps such as -3.5 give none.
                if (pointerInnerWheel <= -2 && pointerInnerWheel > -3)
                {
                    currentBonus = "Double";
                }
                else if (pointerInnerWheel <= -4 && pointerInnerWheel > -5)
                {
                    currentBonus = "Risky";
                }
                else if (pointerInnerWheel <= -6 && pointerInnerWheel >= -7)
                {
                    currentBonus = "Thief";
                }
                else if (pointerInnerWheel <= -8 && pointerInnerWheel >= -9)
                {
                    randomBonus = random.Next(2);
                    if (randomBonus == 0)
                    {
                        currentBonus = "Risky";
                    }
                    else
                    {
                        currentBonus = "Half";
                    }
                }
                else if (pointerInnerWheel <= -10 && pointerInnerWheel >= -11)
                {
                    currentBonus = "Time";
                }
                else if (pointerInnerWheel <= -12 && pointerInnerWheel > -13)
                {
                    currentBonus = "Half";
                }
                else if (pointerInnerWheel <= -14 && pointerInnerWheel >= -15)
                {
                    currentBonus = "50-50";
                }
                else if (pointerInnerWheel >= -1)
                {
                    randomBonus = random.Next(4);
                    if (randomBonus == 0)
                    {
                        currentBonus = "Double";
                    }
                    else if (randomBonus == 1)
                    {
                        currentBonus = "Time";
                    }
                    else if (randomBonus == 2)
                    {
                        currentBonus = "50-50";
                    }
                    else
                    {
                        currentBonus = "Thief";
                    }
                }
                else
                {
                    currentBonus = "none";
                }
            }




            


            //drawing all 3d objects in the game
            Matrix[] transforms = new Matrix[Game1.wheel.Bones.Count];
            // One transforms array, sized from the wheel's bone count, is reused for every model,
            // so no model drawn below may have more bones than the wheel.
            Game1.floor.CopyAbsoluteBoneTransformsTo(transforms);
            foreach (ModelMesh mesh in Game1.floor.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true; //gives it a clearer hi-res look
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                    effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                    effect.AmbientLightColor = new Vector3(0.5f, 0.5f, 0.5f);
                    // Static scenery is placed by its bone transforms alone, with a 0.5 ambient
                    // level.
                    effect.World = transforms[mesh.ParentBone.Index];
                    // Every model shares this camera, looking from cameraPosition toward
                    // cameraTarget with Y up, with a 45 degree field of view, a near plane of 1
                    // and a far plane of 10000.
                    effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                    effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                }
                // mesh.Draw renders with the effect settings just assigned, so they must be set on
                // every effect before this call.
                mesh.Draw();
            }

            Game1.chair.CopyAbsoluteBoneTransformsTo(transforms);
            foreach (ModelMesh mesh in Game1.chair.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true; //gives it a clearer hi-res look
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                    effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                    effect.AmbientLightColor = new Vector3(0.5f, 0.5f, 0.5f);
                    effect.World = transforms[mesh.ParentBone.Index];
                    effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                    effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                }
                mesh.Draw();
            }

            Game1.coffeeTable.CopyAbsoluteBoneTransformsTo(transforms);
            foreach (ModelMesh mesh in Game1.coffeeTable.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true; //gives it a clearer hi-res look
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                    effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                    effect.AmbientLightColor = new Vector3(0.5f, 0.5f, 0.5f);
                    effect.World = transforms[mesh.ParentBone.Index];
                    effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                    effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                }
                mesh.Draw();
            }

            Game1.wheel.CopyAbsoluteBoneTransformsTo(transforms);
            foreach (ModelMesh mesh in Game1.wheel.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true; //gives it a clearer hi-res look
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                    effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                    // The wheels, arrows and pencil use a dimmer 0.4 ambient than the 0.5 of the
                    // floor, chair and table.
                    effect.AmbientLightColor = new Vector3(0.4f, 0.4f, 0.4f);
                    // The spin is applied after the bone transform, turning the wheel about the Y
                    // axis through the origin, and is then moved by wheelPosition, which stays at
                    // zero here.
                    effect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(wheelRotation) * Matrix.CreateTranslation(wheelPosition);
                    effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                    effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                }
                mesh.Draw();
            }

            



            if (singlePlayer)
            {
                // Solo games draw the innerWheelSingle meshes with the innerWheel bone transforms,
                // so the two models' bones must line up by index; either model turns by
                // innerWheelRotation.
                Game1.innerWheel.CopyAbsoluteBoneTransformsTo(transforms);
                foreach (ModelMesh mesh in Game1.innerWheelSingle.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.LightingEnabled = true; //gives it a clearer hi-res look
                        effect.DirectionalLight0.Enabled = true;
                        effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                        effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                        effect.AmbientLightColor = new Vector3(0.4f, 0.4f, 0.4f);
                        effect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(innerWheelRotation) * Matrix.CreateTranslation(innerWheelPosition);
                        effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                        effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                    }
                    mesh.Draw();
                }
            }
            else
            {
                Game1.innerWheel.CopyAbsoluteBoneTransformsTo(transforms);
                foreach (ModelMesh mesh in Game1.innerWheel.Meshes)
                {
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.LightingEnabled = true; //gives it a clearer hi-res look
                        effect.DirectionalLight0.Enabled = true;
                        effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                        effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                        effect.AmbientLightColor = new Vector3(0.4f, 0.4f, 0.4f);
                        effect.World = transforms[mesh.ParentBone.Index] * Matrix.CreateRotationY(innerWheelRotation) * Matrix.CreateTranslation(innerWheelPosition);
                        effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                        effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                    }
                    mesh.Draw();
                }
            }
            


            // The arrows and pencil do not move and are drawn with bone transforms only.
            Game1.largeArrow.CopyAbsoluteBoneTransformsTo(transforms);
            foreach (ModelMesh mesh in Game1.largeArrow.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true; //gives it a clearer hi-res look
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                    effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                    effect.AmbientLightColor = new Vector3(0.4f, 0.4f, 0.4f);
                    effect.World = transforms[mesh.ParentBone.Index];
                    effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                    effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                }
                mesh.Draw();
            }

            Game1.smallArrow.CopyAbsoluteBoneTransformsTo(transforms);
            foreach (ModelMesh mesh in Game1.smallArrow.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true; //gives it a clearer hi-res look
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                    effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                    effect.AmbientLightColor = new Vector3(0.4f, 0.4f, 0.4f);
                    effect.World = transforms[mesh.ParentBone.Index];
                    effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                    effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                }
                mesh.Draw();
            }

            Game1.pencil.CopyAbsoluteBoneTransformsTo(transforms);
            foreach (ModelMesh mesh in Game1.pencil.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.LightingEnabled = true; //gives it a clearer hi-res look
                    effect.DirectionalLight0.Enabled = true;
                    effect.DirectionalLight0.Direction = Vector3.Normalize(new Vector3(-1f, -1f, 0f));
                    effect.DirectionalLight0.DiffuseColor = new Vector3(1f, 1f, 1f);
                    effect.AmbientLightColor = new Vector3(0.4f, 0.4f, 0.4f);
                    effect.World = transforms[mesh.ParentBone.Index];
                    effect.View = Matrix.CreateLookAt(cameraPosition, cameraTarget, Vector3.Up);
                    effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45f), Game1.aspectRatio, 1f, 10000f);
                }
                mesh.Draw();
            }




            /*DRAWING THE WHEEL TUTORIAL INFO*/
            if (!spinning || !newSpin)
            {
                // The tutorial card shows only with the tutorial on and before the post-spin wait
                // or wipe begins. The outer test passes unless a launched spin is still moving.
                if (!startTimer && IntroScreen.tutorial == true && !goScreenWipe)
                {
                    spriteBatch.Draw(Game1.wheelInfoShadow, Game1.wheelInfoPos + new Vector2(3, 3), Color.White);
                    spriteBatch.Draw(Game1.wheelInfo, Game1.wheelInfoPos, Color.White);
                }
            }





            /*DRAWING THE CATEGORY CARD*/
            spriteBatch.Draw(Game1.catCardShadow, Game1.categoryPos + new Vector2(3, 3), Color.White);


            // The tick cue is disposed at the start of every call, so each tick below fetches a
            // fresh cue from the sound bank before playing.
            if (!Game1.wheelTick.IsDisposed)
            {
                Game1.wheelTick.Dispose();
            }

            // Above speed 0.5, delayOne alternates true and false each call, and a tick may only
            // start when it is false, so a fast wheel ticks at most every other frame. At 0.5 or
            // below it stays false.
            if (wheelRotate > .5f && delayOne == false)
            {
                delayOne = true;
            }
            else
            {
                delayOne = false;
            }

                // Slots 0 to 7 and 8 to 15 hold the same eight categories in the same order, so
                // each category covers two opposite sixteenths of the wheel. Every call draws the
                // slot's card and sets currentCat. While spinning, entering a category different
                // from played starts one tick. Example: pointer moving from 0.9 to 1.1 switches
                // history to sports and ticks, or ticks one frame later if delayOne was set.
                if (pointer >= 0 && pointer < 1)
                {
                    currentCat = "history";
                    spriteBatch.Draw(Game1.history, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "history" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "history";
                    }
                }
                else if (pointer >= 1 && pointer < 2)
                {
                    currentCat = "sports";
                    spriteBatch.Draw(Game1.sports, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "sports" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "sports";
                    }
                }
                else if (pointer >= 2 && pointer < 3)
                {
                    currentCat = "academy";
                    spriteBatch.Draw(Game1.academy, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "academy" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "academy";
                    }
                }
                else if (pointer >= 3 && pointer < 4)
                {
                    currentCat = "entertainment";
                    spriteBatch.Draw(Game1.entertainment, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "entertainment" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "entertainment";
                    }
                }
                else if (pointer >= 4 && pointer < 5)
                {
                    currentCat = "art";
                    spriteBatch.Draw(Game1.art, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "art" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "art";
                    }
                }
                else if (pointer >= 5 && pointer < 6)
                {
                    currentCat = "books";
                    spriteBatch.Draw(Game1.books, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "books" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "books";
                    }
                }
                else if (pointer >= 6 && pointer < 7)
                {
                    currentCat = "science";
                    spriteBatch.Draw(Game1.science, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "science" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "science";
                    }
                }
                else if (pointer >= 7 && pointer < 8)
                {
                    currentCat = "geography";
                    spriteBatch.Draw(Game1.geography, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "geography" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "geography";
                    }
                }
                //2 pass cats
                else if (pointer >= 8 && pointer < 9)
                {
                    currentCat = "history";
                    spriteBatch.Draw(Game1.history, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "history" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "history";
                    }
                }
                else if (pointer >= 9 && pointer < 10)
                {
                    currentCat = "sports";
                    spriteBatch.Draw(Game1.sports, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "sports" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "sports";
                    }
                }
                else if (pointer >= 10 && pointer < 11)
                {
                    currentCat = "academy";
                    spriteBatch.Draw(Game1.academy, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "academy" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "academy";
                    }
                }
                else if (pointer >= 11 && pointer < 12)
                {
                    currentCat = "entertainment";
                    spriteBatch.Draw(Game1.entertainment, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "entertainment" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "entertainment";
                    }
                }
                else if (pointer >= 12 && pointer < 13)
                {
                    currentCat = "art";
                    spriteBatch.Draw(Game1.art, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "art" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "art";
                    }
                }
                else if (pointer >= 13 && pointer < 14)
                {
                    currentCat = "books";
                    spriteBatch.Draw(Game1.books, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "books" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "books";
                    }
                }
                else if (pointer >= 14 && pointer < 15)
                {
                    currentCat = "science";
                    spriteBatch.Draw(Game1.science, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "science" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "science";
                    }
                }
                else if (pointer >= 15 && pointer <= 16)
                {
                    // The last slot includes 16 itself, the largest value the wrap in Update
                    // leaves.
                    currentCat = "geography";
                    spriteBatch.Draw(Game1.geography, Game1.categoryPos, Color.White);
                    if (spinning == true && played != "geography" && delayOne == false)
                    {
                        if (Game1.wheelTick.IsDisposed == true)
                        {
                            Game1.wheelTick = Game1.soundBank.GetCue("scoreup");
                        }
                        if (!Game1.wheelTick.IsPlaying)
                        {
                            Game1.wheelTick.Play();
                        }
                        played = "geography";
                    }
                }







            /*Logout prompt*/
            if (loggedOut)
            {
                // playerNumber picks which of the four logout cards covers the question card
                // position while the game waits for the gamer to return.
                switch (playerNumber)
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



            //single player card
            if (singlePlayer == true && singleConfirmed == false)
            {
                // Shown until a controller presses A, which Update turns into singleConfirmed.
                spriteBatch.Draw(Game1.singlePlayer, Game1.questionCardPos, Color.White);
            }
                                


            /*SCREEN WIPE TO BONUS ROUND*/
            if (goScreenWipe == true)
            {     
                // Entry wipe: each call moves the outer bars 20 pixels right and the middle bar 20
                // pixels left, so from ±1280 they meet at 0 after 64 calls. doneScreenWipe is set
                // on the following call, when bar3.X is no longer below 0.
                if(bar1.X < 0)
                {
                    bar1 = bar1 + new Vector2(20, 0);
                }
                if(bar2.X > 0)
                {
                    bar2 = bar2 + new Vector2(-20, 0);
                }
                if(bar3.X < 0)
                {
                    bar3 = bar3 + new Vector2(20, 0);
                }
                else
                {
                    doneScreenWipe = true;
                }
                // The bars are drawn after everything else so they cover the whole scene.
                spriteBatch.Draw(Game1.lightBlueHorBar, bar1, Color.White);
                spriteBatch.Draw(Game1.darkBlueHorBar, bar2, Color.White);
                spriteBatch.Draw(Game1.lightBlueHorBar, bar3, Color.White);
            }

            // Exit wipe: the bars keep moving the same way from 0 until they reach ±1280, another
            // 64 calls. On the next call all three return to their start positions and
            // continueScreenWipe clears, which lets the spin block in Update run again.
            if (TransitionScreen.continueScreenWipe == true)
            {
                if (bar1.X < 1280)
                {
                    bar1 = bar1 + new Vector2(20, 0);
                }
                if (bar2.X > -1280)
                {
                    bar2 = bar2 + new Vector2(-20, 0);
                }
                if (bar3.X < 1280)
                {
                    bar3 = bar3 + new Vector2(20, 0);
                }
                else
                {
                    bar1 = new Vector2(-1280, 0);
                    bar2 = new Vector2(1280, 240);
                    bar3 = new Vector2(-1280, 480);
                    TransitionScreen.continueScreenWipe = false;
                }
                spriteBatch.Draw(Game1.lightBlueHorBar, bar1, Color.White );
                spriteBatch.Draw(Game1.darkBlueHorBar, bar2, Color.White);
                spriteBatch.Draw(Game1.lightBlueHorBar, bar3, Color.White);
            }


        }


    }
}
