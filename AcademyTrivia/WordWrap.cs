/*
 * Wraps text to a maximum width. Line breaks are first turned into LF and tabs into spaces. Each
 * source line is then broken at the last space that fits, or cut hard when no space does. Every
 * output line gets the prefix and ends with CRLF.
 */
using System;
using System.Text;

namespace Academy_Trivia
{
    /// <summary>
    /// A simple word wrapping class.
    /// </summary>
    public class WordWrap
    {
        public static string Wrap(string originalText, int maxWidth)

        {
            return Wrap(originalText, maxWidth, "");
        }


        public static string Wrap(string originalText, int maxWidth, string prefix)
        {
            originalText = originalText.Replace("\r\n", "\n");
            originalText = originalText.Replace("\r", "\n");
            originalText = originalText.Replace("\t", " ");

            string[] input = originalText.Split(new char[1] { '\n' });

            StringBuilder output = new StringBuilder();
            for (int currLine = 0; currLine < input.Length; currLine++)
            {
                string tempInput = input[currLine];

                int startPos = 0;
                int width = maxWidth;
                int splitPos = 0;
                int splitLength = 0;

                while (width < tempInput.Length)
                {
                    // The backward search starts at index width, so a space exactly at the limit
                    // still counts; for "aaa bbb ccc" with width 5 it finds index 3 and emits
                    // "aaa".
                    int newPos = tempInput.LastIndexOf(' ', width);
                    if (newPos < startPos)
                    {
                        splitPos = startPos;
                        splitLength = maxWidth;
                        // Math.Max keeps startPos advancing when maxWidth is zero, so the loop
                        // still ends.
                        startPos = startPos + Math.Max(maxWidth, 1);
                    }
                    else
                    {
                        splitPos = startPos;
                        splitLength = newPos - startPos;
                        // Skipping the break space keeps it off both lines.
                        startPos = newPos + 1;
                    }

                    output.Append(prefix);
                    output.Append(tempInput, splitPos, splitLength);
                    output.Append("\r\n");

                    // Ends the next search window maxWidth characters past the new start.
                    width = startPos + maxWidth;
                }

                output.Append(prefix);
                // Whatever remains fits, including an empty source line.
                output.Append(tempInput.Substring(startPos));
                output.Append("\r\n");
            }

            return output.ToString();
        }
    }
}
