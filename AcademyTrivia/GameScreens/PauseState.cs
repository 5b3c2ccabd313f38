/*
 * Names the two views of the pause screen: its main view and help.
 */
namespace Academy_Trivia.GameScreens
{
    public enum PauseState
    {
        Main,
        Help,
    }
}
