/*
 * Reads and writes key/value pairs in the appSettings section of the running executable's
 * configuration file, opening that file afresh on each call so a read sees what the last write
 * saved.
 */
using System.Configuration;

namespace SelreTor.DAL
{
    public class DALdata
    {
        public void SetConfig(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None); //应用程序配置信息
            if (config.AppSettings.Settings[key] != null)
                config.AppSettings.Settings[key].Value = value;//更新赋值
            else
                config.AppSettings.Settings.Add(key, value);//添加
            config.Save(ConfigurationSaveMode.Modified);
            // Drops the cached section so later ConfigurationManager.AppSettings reads pick up the
            // value just saved.
            ConfigurationManager.RefreshSection("appSettings");//刷新节点
        }
        /// <summary>
        /// 读取节点
        /// </summary>
        /// <param name="key">节点key</param>
        public string GetConfig(string key)
        {
            // Returned unchanged when the key is absent, so callers cannot tell a missing key from
            // an empty value.
            string str = string.Empty;
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None); //应用程序配置信息

            if (config.AppSettings.Settings[key] != null)
            {//获取对应key的值
                str = config.AppSettings.Settings[key].Value;
            }
            return str;
        }
    }
}
