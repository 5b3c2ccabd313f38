/*
 * Holds one player's quiz statistics: a user name, question, correct and incorrect tallies for
 * eight categories, overall win, loss, position, bonus and penalty totals, and high and low
 * scores. The nested XMLReader rebuilds an instance from compiled XNA content by reading one
 * string followed by 33 single-precision values in a fixed sequence, assigning each through the
 * public setters. The properties do no checking, so any relation between tallies, such as correct
 * plus incorrect equalling questions, is up to the code that fills or reads them. An instance
 * created with new starts with a null name and every number at zero.
 */
using Microsoft.Xna.Framework.Content;

namespace XMLContentShared
{
    /// <summary>
    /// Mutable container in which every property is a direct get and set over one backing field,
    /// with no range checks and no change notification.
    /// </summary>
    public class GamerData
    {
        /// <summary>
        /// Null until assigned; the reader always sets it, so a loaded instance has a name, though
        /// it may be an empty string.
        /// </summary>
        string userName;
        /// <summary>
        /// Tallies are kept as float, so whole numbers stay exact only up to 16,777,216 (2^24);
        /// above that, adding one can be lost, for example 16,777,216f + 1 rounds back to
        /// 16,777,216f.
        /// </summary>
        float academyQuestions;
        float academyCorrectly;
        float academyIncorrectly;
        float artQuestions;
        float artCorrectly;
        float artIncorrectly;
        float booksQuestions;
        float booksCorrectly;
        float booksIncorrectly;
        float entertainmentQuestions;
        float entertainmentCorrectly;
        float entertainmentIncorrectly;
        float geographyQuestions;
        float geographyCorrectly;
        float geographyIncorrectly;
        float historyQuestions;
        float historyCorrectly;
        float historyIncorrectly;
        float scienceQuestions;
        float scienceCorrectly;
        float scienceIncorrectly;
        float sportsQuestions;
        float sportsCorrectly;
        float sportsIncorrectly;
        /// <summary>
        /// The totals are separate fields that nothing here derives from the category tallies, so
        /// they stay in step with the per-category sums only if callers update both.
        /// </summary>
        float totalWins;
        float totalLoses;
        float totalPosition;
        float totalBonuses;
        float totalBonusPoints;
        float totalPenalties;
        float totalPenaltyPoints;
        /// <summary>
        /// No ordering between highScore and lowScore is enforced, and both start at zero, so a
        /// fresh instance reports a low score of 0 rather than an unset value.
        /// </summary>
        float highScore;
        float lowScore;

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public float AcademyQuestions
        {
            get { return academyQuestions; }
            set { academyQuestions = value; }
        }

        public float AcademyCorrectly
        {
            get { return academyCorrectly; }
            set { academyCorrectly = value; }
        }

        public float AcademyIncorrectly
        {
            get { return academyIncorrectly; }
            set { academyIncorrectly = value; }
        }

        public float ArtQuestions
        {
            get { return artQuestions; }
            set { artQuestions = value; }
        }

        public float ArtCorrectly
        {
            get { return artCorrectly; }
            set { artCorrectly = value; }
        }

        public float ArtIncorrectly
        {
            get { return artIncorrectly; }
            set { artIncorrectly = value; }
        }

        public float BooksQuestions
        {
            get { return booksQuestions; }
            set { booksQuestions = value; }
        }

        public float BooksCorrectly
        {
            get { return booksCorrectly; }
            set { booksCorrectly = value; }
        }

        public float BooksIncorrectly
        {
            get { return booksIncorrectly; }
            set { booksIncorrectly = value; }
        }

        public float EntertainmentQuestions
        {
            get { return entertainmentQuestions; }
            set { entertainmentQuestions = value; }
        }

        public float EntertainmentCorrectly
        {
            get { return entertainmentCorrectly; }
            set { entertainmentCorrectly = value; }
        }

        public float EntertainmentIncorrectly
        {
            get { return entertainmentIncorrectly; }
            set { entertainmentIncorrectly = value; }
        }

        public float GeographyQuestions
        {
            get { return geographyQuestions; }
            set { geographyQuestions = value; }
        }

        public float GeographyCorrectly
        {
            get { return geographyCorrectly; }
            set { geographyCorrectly = value; }
        }

        public float GeographyIncorrectly
        {
            get { return geographyIncorrectly; }
            set { geographyIncorrectly = value; }
        }

        public float HistoryQuestions
        {
            get { return historyQuestions; }
            set { historyQuestions = value; }
        }

        public float HistoryCorrectly
        {
            get { return historyCorrectly; }
            set { historyCorrectly = value; }
        }

        public float HistoryIncorrectly
        {
            get { return historyIncorrectly; }
            set { historyIncorrectly = value; }
        }

        public float ScienceQuestions
        {
            get { return scienceQuestions; }
            set { scienceQuestions = value; }
        }

        public float ScienceCorrectly
        {
            get { return scienceCorrectly; }
            set { scienceCorrectly = value; }
        }

        public float ScienceIncorrectly
        {
            get { return scienceIncorrectly; }
            set { scienceIncorrectly = value; }
        }

        public float SportsQuestions
        {
            get { return sportsQuestions; }
            set { sportsQuestions = value; }
        }

        public float SportsCorrectly
        {
            get { return sportsCorrectly; }
            set { sportsCorrectly = value; }
        }

        public float SportsIncorrectly
        {
            get { return sportsIncorrectly; }
            set { sportsIncorrectly = value; }
        }

        public float TotalWins
        {
            get { return totalWins; }
            set { totalWins = value; }
        }

        public float TotalLoses
        {
            get { return totalLoses; }
            set { totalLoses = value; }
        }

        public float TotalPosition
        {
            get { return totalPosition; }
            set { totalPosition = value; }
        }

        public float TotalBonuses
        {
            get { return totalBonuses; }
            set { totalBonuses = value; }
        }

        public float TotalPenalties
        {
            get { return totalPenalties; }
            set { totalPenalties = value; }
        }

        public float TotalBonusPoints
        {
            get { return totalBonusPoints; }
            set { totalBonusPoints = value; }
        }

        public float TotalPenaltyPoints
        {
            get { return totalPenaltyPoints; }
            set { totalPenaltyPoints = value; }
        }

        public float HighScore
        {
            get { return highScore; }
            set { highScore = value; }
        }

        public float LowScore
        {
            get { return lowScore; }
            set { lowScore = value; }
        }

        /// <summary>
        /// Deriving from ContentTypeReader&lt;GamerData&gt; lets the XNA ContentManager turn a
        /// compiled asset into a GamerData. The stream holds no field names, so each value is
        /// identified only by its position in the read sequence.
        /// </summary>
        public class XMLReader : ContentTypeReader<GamerData>
        {
            /// <summary>
            /// Builds a fresh object on each call and fills it from the current stream position.
            /// Inserting, removing or reordering any read shifts every later value into the wrong
            /// property and can run past the end of the data.
            /// </summary>
            protected override GamerData Read(ContentReader input, GamerData existingInstance)
            {
                GamerData gamerData = new GamerData();

                // ReadString consumes a length prefix and then that many bytes of text, so where
                // the float block starts depends on how long the name is.
                gamerData.UserName = input.ReadString();
                // Each ReadSingle takes 4 bytes: the 24 category values span 96 bytes, and all 33
                // floats span 132 bytes after the name.
                gamerData.AcademyQuestions = input.ReadSingle();
                gamerData.AcademyCorrectly = input.ReadSingle();
                gamerData.AcademyIncorrectly = input.ReadSingle();
                gamerData.ArtQuestions = input.ReadSingle();
                gamerData.ArtCorrectly = input.ReadSingle();
                gamerData.ArtIncorrectly = input.ReadSingle();
                gamerData.BooksQuestions = input.ReadSingle();
                gamerData.BooksCorrectly = input.ReadSingle();
                gamerData.BooksIncorrectly = input.ReadSingle();
                gamerData.EntertainmentQuestions = input.ReadSingle();
                gamerData.EntertainmentCorrectly = input.ReadSingle();
                gamerData.EntertainmentIncorrectly = input.ReadSingle();
                gamerData.GeographyQuestions = input.ReadSingle();
                gamerData.GeographyCorrectly = input.ReadSingle();
                gamerData.GeographyIncorrectly = input.ReadSingle();
                gamerData.HistoryQuestions = input.ReadSingle();
                gamerData.HistoryCorrectly = input.ReadSingle();
                gamerData.HistoryIncorrectly = input.ReadSingle();
                gamerData.ScienceQuestions = input.ReadSingle();
                gamerData.ScienceCorrectly = input.ReadSingle();
                gamerData.ScienceIncorrectly = input.ReadSingle();
                gamerData.SportsQuestions = input.ReadSingle();
                gamerData.SportsCorrectly = input.ReadSingle();
                gamerData.SportsIncorrectly = input.ReadSingle();
                // The totals follow directly after the last sports tally, starting 96 bytes after
                // the end of the name.
                gamerData.TotalWins = input.ReadSingle();
                gamerData.TotalLoses = input.ReadSingle();
                gamerData.TotalPosition = input.ReadSingle();
                gamerData.TotalBonuses = input.ReadSingle();
                // Penalties comes before bonus points here, unlike the field order above. Any
                // writer for this content must follow this read order, not the declaration order.
                gamerData.TotalPenalties = input.ReadSingle();
                gamerData.TotalBonusPoints = input.ReadSingle();
                gamerData.TotalPenaltyPoints = input.ReadSingle();
                // HighScore and LowScore are the last two values; if the stream is shorter than
                // this sequence expects, a read throws EndOfStreamException and no object is
                // returned.
                gamerData.HighScore = input.ReadSingle();
                gamerData.LowScore = input.ReadSingle();

                return gamerData;
            }
        }
    }
}
