using System;
using System.Data;
using SelreTor.BLL;
using SelreTor.DAL;

namespace SelreTor.Example
{
    /// <summary>
    /// A caller of the layers: prints the word table that the settings name, through an affix
    /// filter when one is given (ab-, -tion), and the spacing style of ID 1.
    /// </summary>
    internal class Program
    {
        private static void Main(string[] args)
        {
            BLLdata data = new BLLdata();
            if (data.GetConfig("myDBTable") == "")
            {
                data.SetConfigDefauld();
            }
            string table = data.GetConfig("myDBTable");

            BLLtxt txt = new BLLtxt();
            DataTable words = args.Length > 0 ? txt.TxtToDataTable(table, args[0]) : txt.TxtToDataTable(table);
            foreach (DataRow row in words.Rows)
            {
                Console.WriteLine("{0}  {1}  {2}", row["word1"], row["ps"], row["cn"]);
            }

            DALxml xml = new DALxml();
            Console.WriteLine("line spacing {0}, character spacing {1}", xml.getXML("1", "LineSpacing"), xml.getXML("1", "CharSpacing"));
        }
    }
}
