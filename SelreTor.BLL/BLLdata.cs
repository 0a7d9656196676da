/*
 * Passes configuration reads and writes by key straight through to a DALdata instance, and can
 * reset a fixed set of keys to default values. Each default is written through SetConfig, so it
 * follows the same storage path as any single setting.
 */
using SelreTor.DAL;

namespace SelreTor.BLL
{
    public class BLLdata
    {
        //声明要操作的DAL对象
        private readonly DALdata dal = new DALdata();

        //-----------------------------------------------
        // 将设置存放到文件
        //-----------------------------------------------

        /// <summary>
        /// 将设置存放到文件
        /// </summary>
        /// <param name="key"> 项名 </param>
        /// <param name="value"> 项的值 </param>

        public void SetConfig(string key, string value)
        {
            // Nothing is checked or converted here; how the key and value are stored depends
            // entirely on DALdata.
            dal.SetConfig(key, value);
        }

        //-----------------------------------------------
        // 从文件读取设置
        //-----------------------------------------------

        /// <summary>
        /// 从文件读取设置
        /// </summary>
        /// <param name="key"> 项名 </param>
        /// <returns> 项的值</returns>
        public string GetConfig(string key)
        {
            // Returns whatever DALdata gives back for the key, unchanged.
            return dal.GetConfig(key);
        }

        //恢复默认设置
        public void SetConfigDefauld()
        {
            // Each key is a separate SetConfig call in this order, so a failure partway leaves
            // earlier keys already reset. Keys not listed here keep their current values. Colours
            // are stored as names or hex text, and fonts as text such as "Arial,12pt,style=Bold".
            SetConfig("myDBTable", "allWords");
            SetConfig("Motion", "1");
            SetConfig("WordRift", "3");
            SetConfig("WordColor1", "White");
            SetConfig("WordColor2", "Lime");
            SetConfig("WordColor3", "Red");
            SetConfig("WordColor4", "#FF0080");
            SetConfig("WordColor5", "#FF8000");
            SetConfig("WordColor6", "Black");
            SetConfig("WordFontStyle", "Arial,12pt,style=Bold");
            SetConfig("psColor", "Maroon");
            SetConfig("psFontStyle", "Arial,10.5pt");
            SetConfig("cnColor", "Black");
            SetConfig("cnFontStyle", "宋体,9pt");
            SetConfig("WordBackColor", "Teal");
            SetConfig("psBackColor", "Transparent");
            SetConfig("cnBackColor", "Transparent");
            SetConfig("command", "2131456");
            SetConfig("time", "30");
            SetConfig("formX", "0");
            SetConfig("formY", "0");
            SetConfig("formTran", "0.8");
            SetConfig("talker", "-1");
        }
    }
}
