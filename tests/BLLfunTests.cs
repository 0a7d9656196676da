/*
 * Checks the helpers in BLLfun: Encrypt and Decrypt make a round trip, Decrypt hands back text it
 * cannot decrypt and turns null or empty into empty, CheckStr doubles single quotes and fixes line
 * ends, fonts survive a trip through their string form, and rndnum stays in range.
 */
using System;
using System.Drawing;
using SelreTor.BLL;
using Xunit;

namespace SelreTor.Tests
{
    public class BLLfunTests
    {
        private readonly BLLfun fun = new BLLfun();

        [Fact]
        public void Encrypt_HidesTheText_AndDecryptGivesItBack()
        {
            string secret = fun.Encrypt("abandon 放弃");
            Assert.NotEqual("abandon 放弃", secret);
            Assert.Equal("abandon 放弃", fun.Decrypt(secret));
        }

        [Theory]
        [InlineData("abandon")]  // not Base64
        [InlineData("able")]     // Base64, but no DES block
        [InlineData("/əˈbændən/")]
        public void Decrypt_TextThatIsNotEncrypted_ComesBackAsItIs(string text)
        {
            // Decrypt does not throw on such input but returns it unchanged, which lets
            // TxtToDataTable read plain and encrypted word files with the same call.
            Assert.Equal(text, fun.Decrypt(text));
        }

        [Fact]
        public void Decrypt_NullOrEmpty_GivesEmpty()
        {
            Assert.Equal("", fun.Decrypt(null));
            Assert.Equal("", fun.Decrypt(""));
        }

        [Fact]
        public void CheckStr_DoublesQuotes_AndEndsEachLineWithTheNewLine()
        {
            string nl = Environment.NewLine;
            // The input joins its lines with a bare \n and has no trailing newline, yet the result
            // ends each of its two lines, the last included, with Environment.NewLine.
            Assert.Equal("it''s" + nl + "a ''b''" + nl, fun.CheckStr("it's\na 'b'"));
        }

        [Fact]
        public void FontToString_AndStringToFont_GoBothWays()
        {
            Font font = fun.StringToFont("Arial,12pt,style=Bold");
            Assert.Equal(12f, font.Size);
            Assert.Equal(FontStyle.Bold, font.Style);

            Font back = fun.StringToFont(fun.FontToString(font));
            Assert.Equal(font.Name, back.Name);
            Assert.Equal(font.Size, back.Size);
            Assert.Equal(font.Style, back.Style);
        }

        [Fact]
        public void Rndnum_GivesANumberFromOneToN()
        {
            // Each of fifty draws of rndnum(3) must fall in 1 to 3 with both ends inclusive, so a
            // 0 or a 4 fails the test.
            for (int i = 0; i < 50; i++)
            {
                Assert.InRange(fun.rndnum(3), 1, 3);
            }
        }
    }
}
