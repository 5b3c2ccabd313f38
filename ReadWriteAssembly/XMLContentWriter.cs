/*
 * Turns four game data types (questions, settings, gamer statistics and a profile) into compiled
 * .xnb content when the content is built. Each writer streams selected properties of its object
 * through ContentWriter in a fixed order. Each writer also returns the assembly-qualified name of
 * the runtime reader, which the loader uses to find the matching reader. The binary stream holds
 * no field names, so each reader must read the same values, in the same order and with the same
 * types.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content.Pipeline;
using Microsoft.Xna.Framework.Content.Pipeline.Serialization.Compiler;
using XMLContentShared;
using System.Xml.Serialization;

namespace ReadWriteAssembly
{   // <summary>
    // This class will be instantiated by the XNA Framework Content Pipeline
    // to write the specified data type into binary .xnb format.
    //
    // This should be part of a Content Pipeline Extension Library project.
    // </summary>
    [ContentTypeWriter]
    public class QuestionDataWriter : ContentTypeWriter<QuestionData>
    {
        /// <summary>
        /// The order is record number, question text, correct answer, the three wrong answers, then
        /// usage count. The reader must consume values in exactly this sequence. The Write overload
        /// chosen for each value follows that property's declared type.
        /// </summary>
        protected override void Write(ContentWriter output, QuestionData value)
        {
            output.Write(value.RecordNumber);
            output.Write(value.Question);
            output.Write(value.CorrectAnswer);
            output.Write(value.WrongAnswer1);
            output.Write(value.WrongAnswer2);
            output.Write(value.WrongAnswer3);
            output.Write(value.NumberOfTimesUsed);

        }

        /// <summary>
        /// targetPlatform is not consulted, so every platform is told to use the same reader. This
        /// is a top-level XMLReader type, not one nested in QuestionData as with the other writers.
        /// </summary>
        public override string GetRuntimeReader(TargetPlatform targetPlatform)
        {
            return typeof(XMLReader).AssemblyQualifiedName;
        }
    }

    [ContentTypeWriter]
    public class SettingsDataWriter : ContentTypeWriter<SettingsData>
    {
      
        /// <summary>
        /// Only GameReset and then Tutorial are stored, in that order.
        /// </summary>
        protected override void Write(ContentWriter output, SettingsData value)
        {

            output.Write(value.GameReset);
            output.Write(value.Tutorial);
        }

        public override string GetRuntimeReader(TargetPlatform targetPlatform)
        {
            return typeof(SettingsData.XMLReader).AssemblyQualifiedName;
        }
    }


    [ContentTypeWriter]
    public class GamerDataWriter : ContentTypeWriter<GamerData>
    {
        /// <summary>
        /// After the user name come eight category blocks, each written as Questions, Correctly,
        /// Incorrectly, then nine totals. Inserting, removing or reordering any line shifts every
        /// later value as the reader sees it.
        /// </summary>
        protected override void Write(ContentWriter output, GamerData value)
        {
            output.Write(value.UserName);

            output.Write(value.AcademyQuestions);
            output.Write(value.AcademyCorrectly);
            output.Write(value.AcademyIncorrectly);

            output.Write(value.ArtQuestions);
            output.Write(value.ArtCorrectly);
            output.Write(value.ArtIncorrectly);

            output.Write(value.BooksQuestions);
            output.Write(value.BooksCorrectly);
            output.Write(value.BooksIncorrectly);

            output.Write(value.EntertainmentQuestions);
            output.Write(value.EntertainmentCorrectly);
            output.Write(value.EntertainmentIncorrectly);

            output.Write(value.GeographyQuestions);
            output.Write(value.GeographyCorrectly);
            output.Write(value.GeographyIncorrectly);

            output.Write(value.HistoryQuestions);
            output.Write(value.HistoryCorrectly);
            output.Write(value.HistoryIncorrectly);

            output.Write(value.ScienceQuestions);
            output.Write(value.ScienceCorrectly);
            output.Write(value.ScienceIncorrectly);

            output.Write(value.SportsQuestions);
            output.Write(value.SportsCorrectly);
            output.Write(value.SportsIncorrectly);

            output.Write( value.TotalWins );
            output.Write( value.TotalLoses );
            output.Write( value.TotalPosition );
            output.Write( value.TotalBonuses );
            output.Write( value.TotalPenalties );
            output.Write( value.TotalBonusPoints );
            output.Write( value.TotalPenaltyPoints );
            output.Write( value.HighScore );
            output.Write( value.LowScore );

        }

        public override string GetRuntimeReader(TargetPlatform targetPlatform)
        {
            // The reader is nested inside GamerData.
            return typeof(GamerData.XMLReader).AssemblyQualifiedName;
        }
    }

    [ContentTypeWriter]
    public class ProfileWriter : ContentTypeWriter<Profile>
    {
        /// <summary>
        /// Only UserName is written, so nothing else in Profile reaches the .xnb file.
        /// </summary>
        protected override void Write(ContentWriter output, Profile value)
        {
            output.Write(value.UserName);
          
        }

        public override string GetRuntimeReader(TargetPlatform targetPlatform)
        {
            return typeof(Profile.XMLReader).AssemblyQualifiedName;
        }
    }
    
   
}
