/*
 * A string at a screen position that draws in white, or yellow while Active. The colour switches
 * only when Update runs, so setting Active alone does not change the next Draw.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Academy_Trivia.GameScreens;

namespace Academy_Trivia
{
    class Text
    {
        String text;
        Vector2 position;
        Color color;
        Color activeColor;
        Color inactiveColor;
        bool active;

        public String GetText
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Measured with ScreenManager.spriteFont on every read, so it follows changes to the text.
        /// </summary>
        public Vector2 Size
        {
            get { return ScreenManager.spriteFont.MeasureString(text); }
        }

        public Vector2 Position
        {
            get { return position; }
            set { position = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        // constructor for text class.
        public Text(String text, Vector2 position)
        {
            this.text = text;
            this.position = position;

            color = inactiveColor = Color.White;
            activeColor = Color.Yellow;
        }

        // Update 
        public void Update()
        {
            // Swaps between the two colours only when the current colour is the opposite one.
            if (active && color == inactiveColor)
                color = activeColor;
            if (!active && color == activeColor)
                color = inactiveColor;
        }

        // Draw
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(ScreenManager.spriteFont, text, position, color);
        }
    }
}
