/*
 * Describes one multiple-choice quiz entry (a record number, the question text, one correct
 * answer, three wrong answers and a usage count) and reads it from compiled XNA content. Unlike
 * the other shared types, its reader is declared at namespace level rather than nested, so its
 * full name is XMLContentShared.XMLReader.
 */
using Microsoft.Xna.Framework.Content;

namespace XMLContentShared
{
    public class QuestionData
    {
        float recordNumber;
        /// <summary>
        /// The correct answer is told apart from the three wrong ones only by which property holds
        /// it.
        /// </summary>
        string question;
        string correctAnswer;
        string wrongAnswer1;
        string wrongAnswer2;
        string wrongAnswer3;
        float numberOfTimesUsed;

        public float RecordNumber
        {
            get { return recordNumber; }
            set { recordNumber = value; }
        }

        public string Question
        {
            get { return question; }
            set { question = value; }
        }

        public string CorrectAnswer
        {
            get { return correctAnswer; }
            set { correctAnswer = value; }
        }

        public string WrongAnswer1
        {
            get { return wrongAnswer1; }
            set { wrongAnswer1 = value; }
        }

        public string WrongAnswer2
        {
            get { return wrongAnswer2; }
            set { wrongAnswer2 = value; }
        }

        public string WrongAnswer3
        {
            get { return wrongAnswer3; }
            set { wrongAnswer3 = value; }
        }

        public float NumberOfTimesUsed
        {
            get { return numberOfTimesUsed; }
            set { numberOfTimesUsed = value; }
        }
    }

    /// <summary>
    /// The stream holds a 4-byte float, then five length-prefixed strings, then another 4-byte
    /// float, so where the usage count sits depends on the length of every string before it.
    /// </summary>
    public class XMLReader : ContentTypeReader<QuestionData>
    {
        protected override QuestionData Read(ContentReader input, QuestionData existingInstance)
        {
            QuestionData questionData = new QuestionData();

            questionData.RecordNumber = input.ReadSingle();
            questionData.Question = input.ReadString();
            questionData.CorrectAnswer = input.ReadString();
            questionData.WrongAnswer1 = input.ReadString();
            questionData.WrongAnswer2 = input.ReadString();
            questionData.WrongAnswer3 = input.ReadString();
            questionData.NumberOfTimesUsed = input.ReadSingle();

            return questionData;
        }
    }
}
