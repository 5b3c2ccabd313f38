/*
 * Holds the answer screen's question-card state: the question list, shared card colours, a random
 * source, XML helpers, the card offsets and a background selector.
 */
namespace Academy_Trivia.GameScreens
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using System.Xml;
    using XMLContentShared;

    partial class AnswerScreen
    {
        List<QuestionData> questions = new List<QuestionData>();
        public static int cardAlpha = 0;

        /// <summary>
        /// Static fields initialise in textual order, so cardAlpha is already 0 here and both
        /// colours start fully transparent; assigning cardAlpha later does not change these stored
        /// colours.
        /// </summary>
        public static Color cardColor1 = new Color(255, 255, 255, cardAlpha);
        public static Color cardColor2 = new Color(255, 255, 255, cardAlpha);
        Random random = new Random();
        XmlWriterSettings settings = new XmlWriterSettings();
        /// <summary>
        /// questionCardOffset and answerCardOffset are exact negatives of each other.
        /// </summary>
        Vector2 questionCardOffset = new Vector2(-2.5f, -1f);
        Vector2 answerCardOffset = new Vector2(2.5f, 1f);
        XmlDocument tempDoc = new XmlDocument();
        int bgSelect = 1;
    }
}
