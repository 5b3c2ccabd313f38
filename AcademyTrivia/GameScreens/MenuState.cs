/*
 * Names the two views a menu screen can show: main and help.
 */
namespace Academy_Trivia.GameScreens
{
    public enum MenuState
    {
        Main,
        Help,
    }
}
