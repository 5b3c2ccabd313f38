using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.IO.IsolatedStorage;
using System.Xml;

using System.Xml.Serialization;

namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// The fields marked static below belong to the type, not to one screen. They keep their values
    /// across every AnswerScreen instance, so a new screen starts with whatever the last one left
    /// unless they are reset.
    /// </summary>
    partial class AnswerScreen
    {
        /// <summary>
        /// min and max both start at 0, so the range stays empty until a question range is loaded
        /// into them.
        /// </summary>
        int min = 0;                            // minimum number for RNG to ensure the same question in a session is not repeated
        /// <summary>
        /// Keeps the starting value of min so the range can be put back after min is changed.
        /// </summary>
        int tempMin;                            // used to store beginning min number
        int max = 0;                            // maximum number for RNG
        /// <summary>
        /// Keeps the starting value of max so the range can be put back after max is changed.
        /// </summary>
        int tempMax;                            // used to store beginning max number
        
        int selectedRecord;                     // holds the value between the min and max of the question chosen.
        int answersRandom;                      // used to hold the answer cards index position for correct and wrong.

        
        string q;                               // used to hold the question
        int length;


        float heightOffset = 0;                 // offset value used to reset and offset the answer card position when needed

        float widthOffset = 0;                  // offset value used to reset and offset the answer card position when needed

        /// <summary>
        /// These four lists are null until they are created, so adding to them or reading them
        /// before then throws.
        /// </summary>
        List<Vector2> correctOffset;            // used to hold the position offsets
        List<Vector2> wrong1Offset;
        List<Vector2> wrong2Offset;
        List<Vector2> wrong3Offset;

        

        /// <summary>
        /// The answer strings and their wrapped lines are null until a question is loaded.
        /// </summary>
        string correct;                     // used to hold the correct answer
        string wrong1;                      // used to hold wrong answers
        string wrong2;
        string wrong3;

        string[] linesCorrect;              // used to hold the word wrapped versions of the longer answers so the fit on screen correctly
        string[] linesWrong1;
        string[] linesWrong2;
        string[] linesWrong3;



            // Booleans
        
        bool displayAnswers = false;            // used to control when the answers are drawn

        
        bool doAnswerTimer = false; //Do Not Change
        bool doQuestionTimer = false; //DO Not Change


        
        int answerPos;                      // used to hold the answers random position, to prevent correct answers showing in the same position each time

        bool answered;                          // used to determine if a question has been answered correctly which is used to highlight the correct answer on screen
        


        bool missedAnswer1 = false;             // used to determine if the player give a wrong answer
        bool missedAnswer2 = false;                 // for each controller
        bool missedAnswer3 = false;
        bool missedAnswer4 = false;


        
        bool noAnswerEntered = false;                // used to record if the questions time has run out and no answer selected
        
       

        /// <summary>
        /// Starts at 0 for each new screen.
        /// </summary>
        int points = 0;                         // used to store the points won on the question, 10, 20, 30 (incorrect answers lose 20 points)

        int ticksAnswerTimer;                   // timer used to animate the answers counter

        int delayTimer;                         // used to force a delay on the 2nd and 3rd partial points

        int counterTimer;                       // used to count down on the timer when its running

        int lastChanceTimer;                    // used to extend the clock by one seconds not used for incorrect answers by a partial

        int power;                              // used to power up the score count ups


        bool nooneAnswered = false;
        

        /// <summary>
        /// The question delay starts at 2000 and is held apart from questionTimer, so the pause
        /// before the countdown can be changed without touching the question length.
        /// </summary>
        int questionDelay = 2000;               // delay between the question appearing and the stopwatch counting down
        int questionTimer;                      // used to hold the question time ( 20-Timed Rounds 10-Speed Rounds)

        bool startQuestionCountdown;            // used to trigger stopwatch count down

        bool answerCardActive = false;

        XmlNodeList NumberOfTimesUsed;
        int count;

        #region declareVariables
            
            // Used all so calculations can be broken down, to make the code easier to read and follow.
        
            float stopwatchQuestionTimer1 = 0;              // used to hold and adjust the stopwatch number
            /// <summary>
            /// Kept apart from the counter so the countdown can be reset without losing its
            /// starting value.
            /// </summary>
            float stopwatchQuestionTimer2 = 0;              // to reset the stopwatch to 20seconds for timed rounds
            float stopwatchQuestionTimer3 = 0;              // to reset the stopwatch to 10 seconds for speed rounds
            /// <summary>
            /// Starts at 0, so the countdown reads zero until a question sets it.
            /// </summary>
            float adjustedStopwatchTimer = 0;               // used to count down from 20/10 then resets to above when a question is set up.

        
            bool buzzedIn;                              // used to stop the stopwatch until a player buzz in, then set to true

            
            int controllingGamer;                       // used to track controlling player

            bool calcScore;                             // used to set the turn on the score calculations
            int playerScore;                            // used to store the generic score for each player so its useable when required

            /// <summary>
            /// These flags default to false, so all four controllers count as valid until one is
            /// marked otherwise.
            /// </summary>
            bool gamer0Invalid;                         // used to disable controllers if they have not logged in
            bool gamer1Invalid;
            bool gamer2Invalid;
            bool gamer3Invalid;

                
        #endregion

        

        
        /// <summary>
        /// used to display the index number of the question from the generic XML file in the AnswerScreen.cs
        /// level
        /// </summary>
        public static int currentQuestion = -1;




        /// <summary>
        /// used for when users what to look back at the results
        /// </summary>
        int tempHighestScore = 0;
        int highestScore = 0;
        int playerWithHighestScore = 0;
        int tempLowestScore = 0;
        int lowestScore = 0;
        int playerWithLowestScore = 0;
        Vector2 answerCardStep;
        Vector2 questionCardStep;

        int counterError = 0;

        XmlNodeList temp;

        
        int tempInt;
         /// <summary>
        /// used to stop the application from over loading when it doesnt need to be
        /// </summary>
        public static bool bonusRegistered = false;

        /// <summary>
        /// Static like bonusRegistered. A sign-out recorded here is seen by every AnswerScreen
        /// instance until it is cleared.
        /// </summary>
        public static bool loggedOut = false;

        int loggedOutPlayer;

        PlayerIndex playerIndex;

        bool deviceError = false;

        bool delayAfterIncorrect = false;
        int delayCounterAfterIncorrect = 0;
        




        bool alreadyIncremented = false;

        bool justOnce = false;

        bool stopWatchHide = false;

        int counterParticles = 0;

        int missedCounter = 0;


        int playerNumber;


        /// <summary>
        /// Both fade flags are static and start false. Two separate flags means both could be true
        /// at once, so any code that sets one may also need to clear the other.
        /// </summary>
        public static bool fadeIn = false;
        public static bool fadeOut = false;

        
        

        bool delay = false;
        int delayFade = 0;

        bool dontExit = false;

        int missedCount = 0;
        int numberOfQuestions = 0;

        int bgTimer = 0;
        bool stage2 = false;
        bool cardsFinished = false;
        bool cardsFinished2 = false;

        bool stage3 = false;

        bool questionDrawn = false;

        bool stage4 = false;
        bool cardsFinished3= false;

        
        bool stage5 = false;
        

        bool delayOne = false;




       
    }
}
