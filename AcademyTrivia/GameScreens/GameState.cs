/*
 * Lists the screens and phases; GP checks the current one to choose how the stick is read.
 */
namespace Academy_Trivia.GameScreens
{
    public enum GameState
    {
        Intro,
        Menu,
        Buy,
        PlayerSelection,
        GameSelection,
        Pause,
        Play,
        Answer,
        Transition,
        Bonus,
        Options,
        Profiles,
        Stats,
        SuddenDeath,
        TieBreaker,
        Final,
    }
}
