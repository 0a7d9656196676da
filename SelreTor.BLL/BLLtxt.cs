/*
 * Loads word lists from text files under the Data folder into DataTables with word1, word2, ps and
 * cn columns. Each line is split on '|' and every field is decrypted with BLLfun.Decrypt. The
 * second overload keeps only entries whose first field matches a prefix, suffix or contains
 * pattern marked with '-'. ArrayToDataTable builds a one-row table from an array, choosing the
 * columns by how many elements it has. The remaining methods forward to DALtxt.
 */
using System;
using System.Data;
using SelreTor.DAL;

namespace SelreTor.BLL
{
    /// <summary>
    /// 数据类;
    /// </summary>
    public class BLLtxt
    {
        //声明要操作的DAL对象
        private readonly DALtxt dal = new DALtxt();

        /// <summary>
        /// Forwards to DALtxt and returns its array unchanged.
        /// </summary>
        public string[] setDataTxt(string txtFile)
        {
            return dal.setDataTxt(txtFile);
        }

        // 词头词尾筛选
        public string affixWord(string affix)
        {
            // Forwards to DALtxt; the filtering done there is separate from the affix overload of
            // TxtToDataTable below.
            return dal.affixWord(affix);
        }

        // 保存一个词组（单词、词频、音标、页码）
        public void writeTxt()
        {
            dal.writeTxt();
        }

        /// <summary>
        /// 将txt文件中的内容导入到一个DataTable中（读取文件-->转换成字符串s-->用正则表达式分割字符串为数组-->字符串数组-->添加到表）
        /// </summary>
        /// <param name="txtFile">txt文件名</param>
        /// <returns>填充好的DataTable</returns>
        public DataTable TxtToDataTable(string txtFile)
        {
            BLLfun rennelioFun = new BLLfun();
            // The path is relative to the current working directory and is read with the system
            // default encoding.
            System.IO.StreamReader sRead = new System.IO.StreamReader("Data/" + txtFile, System.Text.Encoding.Default);

            string sRead2 = sRead.ReadToEnd();
            sRead.Close();

            // Splitting on "\n" alone leaves any '\r' at the end of each line's last field.
            string[] lines = System.Text.RegularExpressions.Regex.Split(sRead2, "\n");
            DataTable dt = new DataTable();
            dt.Columns.Add("word1");
            dt.Columns.Add("word2");
            dt.Columns.Add("ps");
            dt.Columns.Add("cn");

            DataRow dr;
            string[] list = new string[0];
            if (lines.Length > 0)
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    // Lines that are blank or only whitespace are skipped, including the empty
                    // piece after a final newline.
                    if (string.IsNullOrWhiteSpace(lines[i])) continue; //跳过空行
                    // Each line needs at least four '|' fields, or indexing throws; any fields
                    // after the fourth are ignored.
                    list = lines[i].Split('|');
                    dr = dt.NewRow();
                    // Each field is decrypted on its own, and a field that cannot be decrypted is
                    // kept as written.
                    dr["word1"] = rennelioFun.Decrypt(list[0]);
                    dr["word2"] = rennelioFun.Decrypt(list[1]);
                    dr["ps"] = rennelioFun.Decrypt(list[2]);
                    dr["cn"] = rennelioFun.Decrypt(list[3]);
                    dt.Rows.Add(dr);
                }
                // Marks every row Unchanged, so the returned table has no pending edits.
                dt.AcceptChanges();
            }
            return dt;
        }

        /// <summary>
        /// 导出包含词头词尾的词表
        /// </summary>
        /// <param name="txtFile"></param>
        /// <param name="affix"></param>
        /// <returns></returns>
        public DataTable TxtToDataTable(string txtFile, string affix)
        {
            BLLfun rennelioFun = new BLLfun();
            System.IO.StreamReader sRead = new System.IO.StreamReader("Data/" + txtFile, System.Text.Encoding.Default);

            string sRead2 = sRead.ReadToEnd();
            sRead.Close();

            string[] lines = System.Text.RegularExpressions.Regex.Split(sRead2, "\n");

            DataTable dt = new DataTable();
            dt.Columns.Add("word1");
            dt.Columns.Add("word2");
            dt.Columns.Add("ps");
            dt.Columns.Add("cn");
            DataRow dr;
            string[] list = new string[0];

            bool isDataInTable = false;
            string resultCheck = "";
            if (lines.Length > 0)
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    if (string.IsNullOrWhiteSpace(lines[i])) continue; //跳过空行
                    list = lines[i].Split('|');
                    // Only the first field is decrypted before filtering; the other fields are
                    // decrypted only for rows that are kept.
                    list[0] = rennelioFun.Decrypt(list[0]);
                    // affix must be non-empty, or the Substring calls below throw. This pre-check
                    // requires the word to contain the affix with every '-' removed, so "-tion"
                    // becomes "tion".
                    if (list[0].Contains(affix.Replace("-", "")))
                    {
                        //如果已输入的词头带有"-"符号-且尾部无"-"
                        if (affix.Substring(0, 1) == "-" && affix.Substring(affix.Length - 1, 1) != "-")
                        {
                            // A leading '-' alone means a suffix match: "-tion" keeps "nation"
                            // because its last 4 characters are "tion".
                            resultCheck = affix.Replace("-", "");
                            if (list[0].Substring(list[0].Length - resultCheck.Length, resultCheck.Length) == resultCheck)
                            {
                                isDataInTable = true;
                            }
                        }

                        //如果已输入的词头不带有"-"符号-且尾部有"-"
                        if (affix.Substring(0, 1) != "-" && affix.Substring(affix.Length - 1, 1) == "-")
                        {
                            // A trailing '-' alone means a prefix match: "un-" keeps "undo".
                            resultCheck = affix.Replace("-", "");
                            if (list[0].Substring(0, resultCheck.Length) == resultCheck)
                            {
                                isDataInTable = true;
                            }
                        }

                        //如果已输入的词头带有"-"符号-且尾部有"-"  或者 如果已输入的词头不带有"-"符号-且尾部无"-"
                        if ((affix.Substring(0, 1) == "-" && affix.Substring(affix.Length - 1, 1) == "-")
                               || (affix.Substring(0, 1) != "-" && affix.Substring(affix.Length - 1, 1) != "-"))
                        {
                            // Dashes on both ends, or on neither, mean a match anywhere: "ab" or
                            // "-ab-" keeps "table".
                            if (list[0].Contains(affix.Replace("-", "")))
                            {
                                isDataInTable = true;
                            }
                        }


                        //将筛选出来的数据写到表里
                        if (isDataInTable == true)
                        {
                            dr = dt.NewRow();
                            dr["word1"] = list[0];
                            dr["word2"] = rennelioFun.Decrypt(list[1]);
                            dr["ps"] = rennelioFun.Decrypt(list[2]);
                            dr["cn"] = rennelioFun.Decrypt(list[3]);
                            dt.Rows.Add(dr);
                            // The flag is reset so the next line starts out unmatched.
                            isDataInTable = false;
                        }
                    }
                }
                dt.AcceptChanges();
            }
            return dt;
        }

        /// <summary>
        /// 输入的词组数据保存到表
        /// </summary>
        /// <param name="arr"></param>
        /// <returns></returns>
        public DataTable ArrayToDataTable(string[] arr)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("word1", typeof(string));
            dt.Columns.Add("word2", typeof(string));
            dt.Columns.Add("ps", typeof(string));
            dt.Columns.Add("cn", typeof(string));
            // Unlike the tables read from files, this one has an info column.
            dt.Columns.Add("info", typeof(string));

            DataRow dr = dt.NewRow();

            // With 5 to 9 elements, the first five fill every column and the rest are ignored.
            // With 4 elements there is no info. With 3, arr[0] fills both word1 and word2, so
            // {"a","b","c"} gives word1=a, word2=a, ps=b, cn=c. With 2 there is no ps either. Null
            // or empty elements are stored as "".
            switch (arr.Length)
            {
                case 5:
                case 6:
                case 7:
                case 8:
                case 9:
                    dr["word1"] = string.IsNullOrEmpty(arr[0]) ? "" : arr[0];
                    dr["word2"] = string.IsNullOrEmpty(arr[1]) ? "" : arr[1];
                    dr["ps"] = string.IsNullOrEmpty(arr[2]) ? "" : arr[2];
                    dr["cn"] = string.IsNullOrEmpty(arr[3]) ? "" : arr[3];
                    dr["info"] = string.IsNullOrEmpty(arr[4]) ? "" : arr[4];
                    break;

                case 4:
                    dr["word1"] = string.IsNullOrEmpty(arr[0]) ? "" : arr[0];
                    dr["word2"] = string.IsNullOrEmpty(arr[1]) ? "" : arr[1];
                    dr["ps"] = string.IsNullOrEmpty(arr[2]) ? "" : arr[2];
                    dr["cn"] = string.IsNullOrEmpty(arr[3]) ? "" : arr[3];
                    break;

                case 3:
                    dr["word1"] = string.IsNullOrEmpty(arr[0]) ? "" : arr[0];
                    dr["word2"] = string.IsNullOrEmpty(arr[0]) ? "" : arr[0];
                    dr["ps"] = string.IsNullOrEmpty(arr[1]) ? "" : arr[1];
                    dr["cn"] = string.IsNullOrEmpty(arr[2]) ? "" : arr[2];
                    break;

                case 2:
                    dr["word1"] = string.IsNullOrEmpty(arr[0]) ? "" : arr[0];
                    dr["word2"] = string.IsNullOrEmpty(arr[0]) ? "" : arr[0];
                    dr["cn"] = string.IsNullOrEmpty(arr[1]) ? "" : arr[1];
                    break;

                default:
                    break;
            }

            // A row is always added, even for 0, 1 or 10 or more elements; columns that were not
            // set stay DBNull.
            dt.Rows.Add(dr);

            return dt;
        }
    }
}
