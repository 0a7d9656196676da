/*
 * Works on plain-text word files under a Data folder relative to the working directory: it loads a
 * whole file as lines, finds the first line in allWords containing a fragment, and overwrites
 * affixWords with a fixed block.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace SelreTor.DAL
{
    public class DALtxt
    {
        /// <summary>
        /// 读取文本词语
        /// </summary>
        public string[] setDataTxt(string txtFile)
        {
            if (!File.Exists("Data/" + txtFile))
            {
                // A missing file is created empty and closed at once, so the read below returns an
                // empty array instead of throwing.
                File.Create("Data/" + txtFile).Close();
            }
            return File.ReadAllLines("Data/" + txtFile, Encoding.Default);//读取指定特殊词条结果
        }
        public string affixWord(string affix)
        {
            StreamReader sr = new StreamReader("Data/allWords", Encoding.Default);
            String line;
            while ((line = sr.ReadLine()) != null)
            {
                if (line.Contains(affix))
                {
                    break;
                }
            }
            sr.Close();
            // Holds the first matching line, or null when the loop reached end of file without a
            // match.
            return line;
        }
        /// <summary>
        /// 写txt文件
        /// </summary>
        public void writeTxt()
        {
            //创建txt链接  参数Data/文件名
            StreamWriter sw = new StreamWriter("Data/affixWords");
            //将字符串写入txt
            sw.WriteLine("----------------hello----------------");
            // The writer was opened without append, so each call replaces the whole file with this
            // block.
            sw.WriteLine("内容");

            sw.WriteLine("----------------hello----------------");
            sw.Flush();//清空缓存
            sw.Close();//关闭文件
        }
    }
}
