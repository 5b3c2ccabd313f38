/*
 * Checks that Wrap joins words up to the width, cuts longer words into width-sized pieces, and
 * treats both CRLF and a lone CR as breaks.
 */
using Academy_Trivia;
using Xunit;

namespace AcademyTrivia.Tests
{
    public class WordWrapTests
    {
        [Fact]
        public void Wrap_splits_at_spaces_cuts_long_words_keeps_breaks_and_ends_each_line_with_CRLF()
        {
            Assert.Equal("one two\r\nthree\r\nfour\r\n", WordWrap.Wrap("one two three four", 7));
            Assert.Equal("abcd\r\nefgh\r\nij\r\n", WordWrap.Wrap("abcdefghij", 4));
            Assert.Equal("ab\r\ncd\r\nef\r\n", WordWrap.Wrap("ab\r\ncd\ref", 10));
        }
    }
}
