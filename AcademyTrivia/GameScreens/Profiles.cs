/*
 * Lists the user names from the shared profiles XML document as selectable Text entries, lets the
 * controlling gamepad move through them, and passes the chosen one on to the stats screen. The
 * constructor and the doOnce block in Update build the list the same way: each UserName element
 * other than "None" becomes a Text, and the list is then sorted by its text. Both ways of leaving
 * the screen clear the list, so doOnce must be true again before the screen is re-entered.
 * Selecting a name stores the path to that profile's XML file in the static filename and raises
 * Stats.doOnce before gameState changes. Draw shows the previous, current and next names around
 * the selection.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.IO;
using System.Xml;

namespace Academy_Trivia.GameScreens
{
    /// <summary>
    /// Manages profiles that exist on this Xbox.
    /// Stats will pop up after selecting a profile.
    /// </summary>
    class Profiles
    {
        /// <summary>
        /// Index into profilesList of the highlighted entry; it wraps in both directions and is
        /// reset to 0 on each rebuild.
        /// </summary>
        private int selection;
        /// <summary>
        /// Static, so it is first read from Game1.profiles when the type is first used, and it is
        /// read again on each rebuild in Update.
        /// </summary>
        static XmlNodeList profilesNodeList = Game1.profiles.GetElementsByTagName("UserName");
        private List<Text> profilesList = new List<Text>();
        /// <summary>
        /// Path of the chosen profile's file, built from IntroScreen.devicePath and the user name
        /// plus ".xml".
        /// </summary>
        public static string filename;

        /// <summary>
        /// When true, the next Update rebuilds the list. Draw skips the name text while it is still
        /// true.
        /// </summary>
        public static bool doOnce;

        /// <summary>
        /// This will add a list of usernames in textFiles for all the profiles
        /// </summary>
        public Profiles()
        {
            for (int i = 0; i < profilesNodeList.Count; i++)
            {
                // Entries whose text is "None" are skipped, so they are never shown or counted for
                // selection.
                if (profilesNodeList[i].InnerText != "None")
                {
                    // The first name added gets Y 360 and later ones get Y 5. The sort that
                    // follows can move the first-added entry away from index 0.
                    if (profilesList.Count == 0)
                        profilesList.Add(new Text(profilesNodeList[i].InnerText, new Vector2(570, 360)));
                    else
                        profilesList.Add(new Text(profilesNodeList[i].InnerText, new Vector2(570, 5)));
                }
            }

            // Orders by text with string.CompareTo, so "Zed", "Amy" becomes "Amy", "Zed".
            profilesList.Sort(delegate(Text p1, Text p2)
            {
                return p1.GetText.CompareTo(p2.GetText);
            });
        }

        /// <summary>
        /// This will update the text positioning after sorting.
        /// </summary>
        public void UpdateTextPositioning()
        {
            // Starts at 1 and adds the previous entry's Y plus its height to the current position.
            // Example: the previous entry at Y 360 with height 30 moves an entry at Y 5 to Y 395.
            for (int i = 1; i < profilesList.Count; i++)
                profilesList[i].Position += new Vector2(0, profilesList[i - 1].Position.Y + profilesList[i - 1].Size.Y);
        }

        /// <summary>
        /// Handles all the updates for the Profiles screen
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // Re-queries Game1.profiles so names added since the last visit appear. The list is
            // not cleared here; this relies on the exit paths having already cleared it.
            if (doOnce == true)
            {
                selection = 0;
                profilesNodeList = Game1.profiles.GetElementsByTagName("UserName");
                for (int i = 0; i < profilesNodeList.Count; i++)
                {
                    if (profilesNodeList[i].InnerText != "None")
                    {
                        if (profilesList.Count == 0)
                            profilesList.Add(new Text(profilesNodeList[i].InnerText, new Vector2(570, 360)));
                        else
                            profilesList.Add(new Text(profilesNodeList[i].InnerText, new Vector2(570, 5)));
                    }
                }

                profilesList.Sort(delegate(Text p1, Text p2)
                {
                    return p1.GetText.CompareTo(p2.GetText);
                });

                // Cleared so the rebuild runs only once per visit; this also lets Draw start
                // showing names.
                doOnce = false;
            }

            // B empties the list and returns to the menu, so the next visit needs doOnce set to
            // rebuild it.
            if (ScreenManager.gamepad[Game1.controllingPlayer].BButton)
            {
                profilesList.Clear();
                ScreenManager.gameState = GameState.Menu;
            }

            // Down and Up are checked only when the list is non-empty, because the wrap targets
            // depend on Count.
            if (ScreenManager.gamepad[Game1.controllingPlayer].Down || ScreenManager.gamepad[Game1.controllingPlayer].DpadDown)
            {
                if (profilesList.Count != 0)
                {
                    // Wraps past the end: with 3 entries, Down from index 2 goes to 0.
                    if (selection < profilesList.Count - 1)
                        selection += 1;
                    else
                        selection = 0;
                }
            }
            else if (ScreenManager.gamepad[Game1.controllingPlayer].Up || ScreenManager.gamepad[Game1.controllingPlayer].DpadUp)
            {
                if (profilesList.Count != 0)
                {
                    // Wraps past the start: with 3 entries, Up from index 0 goes to 2.
                    if (selection > 0)
                        selection -= 1;
                    else
                        selection = profilesList.Count - 1;
                }
            }
            else if (ScreenManager.gamepad[Game1.controllingPlayer].MenuSelection)
            {
                // Guarded so an empty list never indexes profilesList[selection].
                if (profilesList.Count != 0)
                {
                    // For a selected "Amy", this combines devicePath with "Amy.xml".
                    filename = Path.Combine(IntroScreen.devicePath, profilesList[selection].GetText + ".xml");
                    // Raised before the state switch so the Stats screen reloads for the new file.
                    Stats.doOnce = true;
                    profilesList.Clear();
                    ScreenManager.gameState = GameState.Stats;
                }
            }

            // Keeps exactly the selected entry Active and changes the flag only when it differs,
            // then updates every entry.
            for (int i = 0; i < profilesList.Count; i++)
            {
                if (i == selection)
                {
                    if (profilesList[i].Active == false)
                        profilesList[i].Active = true;
                }
                else
                {
                    if (profilesList[i].Active == true)
                        profilesList[i].Active = false;
                }

                profilesList[i].Update();
            }
        }

        /// <summary>
        /// Handles all the rendering for the profiles screen
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            // Drawn in order, so the background goes first and later textures and text sit on top.
            spriteBatch.Draw(Game1.introBackground, new Vector2(0, 0), Color.White);
            spriteBatch.Draw(Game1.profileInfo, new Vector2(360, 460), Color.White);
            spriteBatch.Draw(Game1.profileSelect, new Vector2(510, 410), Color.White);
            spriteBatch.DrawString(ScreenManager.spriteFontBigger, "Profiles", Game1.billboardPos + new Vector2(70, 70), Color.White);
            spriteBatch.DrawString(ScreenManager.spriteFontIntro, "   Created by Sample Studio \r\n" +
                            " Copyright 2009, All Rights Reserved", Game1.copyrightPos, Color.White);

            // Decides whether to show the down arrow. With 3 names, selection 0 gives 3 > 2, so
            // the arrow is shown; selection 2 fails every clause, so it is hidden.
            if(profilesList.Count > selection + 2 || (selection == 0 && profilesList.Count >= selection + 2) || selection == profilesList.Count && profilesList.Count != 0 || selection + 2 == profilesList.Count)
                spriteBatch.Draw(Game1.arrowDown, new Vector2(455, 445), Color.White);
            // Decides whether to show the up arrow. With 3 names, selection 2 passes the first
            // clause and shows it; selection 0 fails both clauses and hides it.
            if(selection - 1 >= 0 && profilesList.Count != 0 || selection + 1 == profilesList.Count && profilesList.Count != 1)
                spriteBatch.Draw(Game1.arrowUp, new Vector2(455, 415), Color.White);
            // The previous name is drawn small at Y 370, the current one in black at Y 430, and
            // the next one small at Y 490.
            if (doOnce == false)
            {
                if (selection > 0)
                    spriteBatch.DrawString(ScreenManager.spriteFontSmallest, profilesList[selection - 1].GetText, new Vector2(520, 370), Color.White);
                // With no profiles, a "0 Profiles Found" message takes the place of the current
                // name.
                if (profilesList.Count == 0)
                    spriteBatch.DrawString(ScreenManager.spriteFont, "0 Profiles Found", new Vector2(513, 430), Color.Black);
                else
                    spriteBatch.DrawString(ScreenManager.spriteFont, profilesList[selection].GetText, new Vector2(520, 430), Color.Black);
                if (profilesList.Count >= selection + 2 || (selection == 0 && profilesList.Count >= selection + 2) || selection == profilesList.Count && profilesList.Count != 0)
                    spriteBatch.DrawString(ScreenManager.spriteFontSmallest, profilesList[selection + 1].GetText, new Vector2(520, 490), Color.White);
            }
        }
    }
}
