namespace Academy_Trivia
{
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // The using block disposes the game and its graphics resources once Run returns.
            using (Game1 game = new Game1())
            {
                // Run blocks until the game window closes.
                game.Run();
            }
        }
    }
}
