using System.Data;
using SelreTor.BLL;
using Xunit;

namespace SelreTor.Tests
{
    public class BLLtxtTests
    {
        private readonly BLLtxt txt = new BLLtxt();

        private static string[] Row(DataTable dt, params string[] columns)
        {
            Assert.Equal(1, dt.Rows.Count);
            string[] values = new string[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                values[i] = (string)dt.Rows[0][columns[i]];
            }
            return values;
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
            Assert.Equal(new[] { "a", "a", "p", "c" },
                Row(txt.ArrayToDataTable(new[] { "a", "p", "c" }), "word1", "word2", "ps", "cn"));
            Assert.Equal(new[] { "a", "a", "c" },
                Row(txt.ArrayToDataTable(new[] { "a", "c" }), "word1", "word2", "cn"));
            Assert.Equal(new[] { "", "" },
                Row(txt.ArrayToDataTable(new[] { null, "" }), "word1", "cn"));
        }

        [Fact]
        public void ArrayToDataTable_OneOrTenParts_GiveAnEmptyRow()
        {
            Assert.Equal(System.DBNull.Value, txt.ArrayToDataTable(new[] { "a" }).Rows[0]["word1"]);
            Assert.Equal(System.DBNull.Value, txt.ArrayToDataTable(new string[10]).Rows[0]["word1"]);
        }
    }
}
