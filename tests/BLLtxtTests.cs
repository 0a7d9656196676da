/*
 * Checks BLLtxt, which turns pipe-separated word lines into DataTable rows with the columns word1,
 * word2, ps, cn and info. ArrayToDataTable maps the split fields of one line to those columns.
 * TxtToDataTable reads a file under Data, decrypts each field and filters the rows by an affix.
 * Several tests write their own files under Data and rely on the allWords list.
 */
using System.Data;
using System.IO;
using System.Linq;
using SelreTor.BLL;
using Xunit;

namespace SelreTor.Tests
{
    public class BLLtxtTests
    {
        private readonly BLLtxt txt = new BLLtxt();

        /// <summary>
        /// Asserts that the table holds exactly one row and returns the named columns of that row
        /// as strings, in the order asked for.
        /// </summary>
        private static string[] Row(DataTable dt, params string[] columns)
        {
            Assert.Equal(1, dt.Rows.Count);
            return columns.Select(c => (string)dt.Rows[0][c]).ToArray();
        }

        private static string[] Words(DataTable dt)
        {
            return dt.Rows.Cast<DataRow>().Select(r => (string)r["word1"]).ToArray();
        }

        [Fact]
        public void ArrayToDataTable_FourParts_FillWordsPsAndCn()
        {
            DataTable dt = txt.ArrayToDataTable(new[] { "abandon", "abandons", "/əˈbændən/", "放弃" });
            Assert.Equal(new[] { "abandon", "abandons", "/əˈbændən/", "放弃" }, Row(dt, "word1", "word2", "ps", "cn"));
            Assert.Equal(System.DBNull.Value, dt.Rows[0]["info"]);
        }

        [Fact]
        public void ArrayToDataTable_EachGroupSizeFillsItsColumns()
        {
            Assert.Equal(new[] { "a", "b", "c", "d", "e" },
                Row(txt.ArrayToDataTable(new[] { "a", "b", "c", "d", "e", "f", "g", "h", "i" }), "word1", "word2", "ps", "cn", "info"));
            // With three parts, the first is copied into word2 as well and the rest fill ps and
            // cn. With two parts, word1 is copied in the same way and the second part goes to cn.
            Assert.Equal(new[] { "a", "a", "p", "c" },
                Row(txt.ArrayToDataTable(new[] { "a", "p", "c" }), "word1", "word2", "ps", "cn"));
            Assert.Equal(new[] { "a", "a", "c" },
                Row(txt.ArrayToDataTable(new[] { "a", "c" }), "word1", "word2", "cn"));
            // A null first part comes back as an empty string rather than DBNull, since the string
            // cast in Row would fail on DBNull.
            Assert.Equal(new[] { "", "" },
                Row(txt.ArrayToDataTable(new[] { null, "" }), "word1", "cn"));
        }

        [Fact]
        public void ArrayToDataTable_OneOrTenParts_GiveAnEmptyRow()
        {
            // One part or ten parts match no group size, so the row is still added but word1 is
            // left DBNull.
            Assert.Equal(System.DBNull.Value, txt.ArrayToDataTable(new[] { "a" }).Rows[0]["word1"]);
            Assert.Equal(System.DBNull.Value, txt.ArrayToDataTable(new string[10]).Rows[0]["word1"]);
        }

        [Fact]
        public void SetDataTxt_ReadsTheLinesOfAWordFile_WithoutEmptyingIt()
        {
            File.WriteAllLines("Data/testRead", new[] { "one", "two" });
            Assert.Equal(new[] { "one", "two" }, txt.setDataTxt("testRead"));
            Assert.Equal(new[] { "one", "two" }, File.ReadAllLines("Data/testRead"));
        }

        [Fact]
        public void SetDataTxt_MakesAMissingFile()
        {
            // The delete makes sure the file is absent first. setDataTxt then returns no lines and
            // leaves the file in place.
            File.Delete("Data/testMissing");
            Assert.Empty(txt.setDataTxt("testMissing"));
            Assert.True(File.Exists("Data/testMissing"));
        }

        [Fact]
        public void AffixWord_FindsTheFirstLineHoldingThePart_OrNull()
        {
            // The whole matching line comes back, separators included. For tion that is action,
            // the first line of allWords that holds it.
            Assert.Equal("action|action|/ˈækʃn/|行动", txt.affixWord("tion"));
            Assert.Null(txt.affixWord("xyz"));
        }

        [Fact]
        public void WriteTxt_WritesTheAffixFileFrame()
        {
            File.Delete("Data/affixWords");
            txt.writeTxt();
            Assert.Equal(new[] { "----------------hello----------------", "内容", "----------------hello----------------" },
                File.ReadAllLines("Data/affixWords"));
        }

        [Fact]
        public void TxtToDataTable_LoadsTheWordList()
        {
            DataTable dt = txt.TxtToDataTable("allWords");
            Assert.Equal(new[] { "abandon", "absorb", "action", "nation", "national", "table", "apple" }, Words(dt));
            Assert.Equal("/əˈbændən/", dt.Rows[0]["ps"]);
            Assert.Equal("放弃", dt.Rows[0]["cn"]);

            // The blank middle line yields no row, with or without an affix. A bare - as the affix
            // keeps both words here.
            File.WriteAllText("Data/testBlankLines", "abandon|abandon|ps|cn\r\n\r\nable|able|ps|cn\r\n");
            Assert.Equal(new[] { "abandon", "able" }, Words(txt.TxtToDataTable("testBlankLines")));
            Assert.Equal(new[] { "abandon", "able" }, Words(txt.TxtToDataTable("testBlankLines", "-")));
        }

        [Fact]
        public void TxtToDataTable_DecryptsEachField()
        {
            BLLfun fun = new BLLfun();
            File.WriteAllText("Data/testEncrypted", string.Join("|",
                new[] { "abstraction", "abstractions", "/æbˈstrækʃn/", "抽象" }.Select(fun.Encrypt)));
            Assert.Equal(new[] { "abstraction", "abstractions", "/æbˈstrækʃn/", "抽象" },
                Row(txt.TxtToDataTable("testEncrypted"), "word1", "word2", "ps", "cn"));
            Assert.Equal(new[] { "abstraction", "abstractions", "/æbˈstrækʃn/", "抽象" },
                Row(txt.TxtToDataTable("testEncrypted", "-tion"), "word1", "word2", "ps", "cn"));
        }

        /// <summary>
        /// -tion matches only words ending in tion, and ab- only words starting with ab. Plain ab
        /// and -ab- match ab anywhere, which adds table.
        /// </summary>
        [Theory]
        [InlineData("-tion", "action nation")]
        [InlineData("ab-", "abandon absorb")]
        [InlineData("ab", "abandon absorb table")]
        [InlineData("-ab-", "abandon absorb table")]
        public void TxtToDataTable_WithAnAffix_ListsTheWordsThatHoldIt(string affix, string words)
        {
            Assert.Equal(words.Split(' '), Words(txt.TxtToDataTable("allWords", affix)));
        }
    }
}
