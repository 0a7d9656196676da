/*
 * Drives Windows speech synthesis through late-bound COM calls made by reflection, and also
 * provides small text and font helpers. The speech methods receive a voice object from the caller,
 * set its Voice and Rate properties, then call Speak. talkerList reads the installed voices and
 * returns each voice token paired with its description, so a token can be passed back as the
 * talker argument. SaveVol creates its own file stream and voice objects and releases them when it
 * is done. Encrypt and Decrypt share encryptKey and an identical IV, so text round-trips only
 * while the key stays the same.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Cryptography;
using System.IO;

namespace SelreTor.BLL
{
    /// <summary>
    /// 纯功能 ： 1.语音播放和系统音色信息等操作部分
    /// </summary>
    public class BLLfun
    {
        /// <summary>
        /// Voice token collection from the most recent talkerList call; each call replaces it.
        /// </summary>
        private object _oISpeechObjectTokens = null;
        /// <summary>
        /// Voice count from the most recent talkerList call; it keeps its old value when Count is
        /// not an int.
        /// </summary>
        private int TokensCount = 0;
        /// <summary>
        /// Only the first 8 characters are used, as UTF-8 bytes for the DES key. A shorter string
        /// makes Substring throw inside the try blocks, so Encrypt and Decrypt then return their
        /// input unchanged.
        /// </summary>
        public string encryptKey = "YOUR_ENCRYPTION_KEY";   //密钥,该密钥长度不能小于8
        //构造函数
        public BLLfun()
        { }

        //-----------------------------------封御语音相关控制函数---------------------------------------
        private const int SpFlags = 1; // SVSFlagsAsync 值
        /// <summary>
        /// Combined with SpFlags in SpeakStop, this gives 1 | 2 = 3.
        /// </summary>
        private const int SpPurgeFlags = 2; // SVSFPurgeBeforeSpeak 值

        //设置COM组件属性
        private static void SetComProperty(string name, object o, object value)
        {
            // InvokeMember calls the COM object by name at run time, so no interop types are
            // needed; an unknown name or a wrong value type throws.
            Type type = o.GetType();
            type.InvokeMember(name, BindingFlags.Instance | BindingFlags.SetProperty, null, o, new object[] { value });
        }
        //读取COM属性
        private static object GetComProperty(string name, object o)
        {
            Type type = o.GetType();
            return type.InvokeMember(name, BindingFlags.Instance | BindingFlags.GetProperty, null, o, null);
        }
        //调用COM方法
        private static object CallComMethod(string name, object o, params object[] parms)
        {
            Type type = o.GetType();
            return type.InvokeMember(name, BindingFlags.Instance | BindingFlags.InvokeMethod, null, o, parms);
        }

        //通过COM程序ID创建COM对象
        public object CreateComObject(string FromProgID)
        {
            // GetTypeFromProgID returns null for an unregistered ProgID, and this method then
            // returns null instead of throwing.
            Type comType = Type.GetTypeFromProgID(FromProgID);
            object Com = null;
            if (comType != null)
                Com = Activator.CreateInstance(comType);
            return Com;
        }

        /// <summary>
        /// 发声(Speak)
        /// </summary>
        /// <param name="_spVoiceCls">声音控件</param>
        /// <param name="talker">语音合成声音</param>
        /// <param name="speakRate">语速</param>
        /// <param name="msg">发音内容</param>
        /// <returns></returns>
        public void SpeakUp(object _spVoiceCls, object talker, string speakRate, string msg)
        {
            // Empty text and a null voice object both make the call do nothing.
            if (msg.Length > 0)
            {            
                if (_spVoiceCls != null)
                {
                    //设置音色
                    SetComProperty("Voice", _spVoiceCls, talker);
                    SetComProperty("Rate", _spVoiceCls, speakRate);
                    // SpFlags makes Speak asynchronous, so this returns while speech is still
                    // playing.
                    CallComMethod("Speak", _spVoiceCls, new object[] { msg, SpFlags }); //发声
                }
            }
        }
        /// <summary>
        /// 停止发音
        /// </summary>
        /// <param name="_spVoiceCls">声音控件</param>
        public void SpeakStop(object _spVoiceCls)
        {
            // Speaking an empty string with the purge flag discards speech already queued. Unlike
            // SpeakUp, this does not check for null.
            CallComMethod("Speak", _spVoiceCls, new object[] { "", SpFlags | SpPurgeFlags }); //清空发音队列
        }

        /// <summary>
        /// 获取语音合成声音依存等信息
        /// </summary>
        /// <param name="_spVoiceCls">声音控件</param>
        public System.Collections.DictionaryEntry[] talkerList(object _spVoiceCls)
        {
            // Stays null when there is no voice object or no voices are found, so callers must
            // handle a null result.
            System.Collections.DictionaryEntry[] userList = null;
            if (_spVoiceCls == null)
            {
                MessageBox.Show("您的系统没有,微软语音组件");
                return userList;
            }

            _oISpeechObjectTokens = CallComMethod("GetVoices", _spVoiceCls);
            object s = GetComProperty("Count", _oISpeechObjectTokens);
            // Count comes back boxed; if it is not an int, the result stays null.
            if (s is int)
            {
                TokensCount = (int)s;
                if (TokensCount > 0)
                {
                    userList = new System.Collections.DictionaryEntry[TokensCount];
                    for (int i = 0; i < TokensCount; i++)
                    {
                        // Each entry pairs the token (the key) with its description text (the
                        // value). For example, 2 installed voices give entries at indexes 0 and 1.
                        object o = CallComMethod("Item", _oISpeechObjectTokens, new object[] { i });
                        string v = CallComMethod("GetDescription", o) as string;
                        userList[i] = new System.Collections.DictionaryEntry(o, v);
                    }
                }
            }
            return userList;
        }

        /// <summary>
        /// 保存语音
        /// </summary>
        /// <param name="_spVoiceCls">声音控件</param>
        public void SaveVol(object _spVoiceCls, string msg, object talker)
        {           
            // As in SpeakUp, empty text does nothing, and the save dialog appears only when there
            // is something to speak.
            if (msg.Length > 0)
            {
                using (SaveFileDialog save = new SaveFileDialog())
                {
                    save.Filter = "wav 文件 (*.wav)|*.wav";
                    save.RestoreDirectory = true;
                    if (save.ShowDialog() == DialogResult.OK)
                    {

                        int SSFMCreateForWrite = 3;
                        object mfileStream = CreateComObject("SAPI.SpFileStream");
                        // Fresh stream and voice objects are used, so the caller's voice object
                        // and its audio output are left untouched.
                        object mobjVoice = CreateComObject("SAPI.SpVoice");

                        try
                        {
                            CallComMethod("Open", mfileStream, new object[] { save.FileName, SSFMCreateForWrite, false });//建立专用的语音(Voice)输出音频流
                            SetComProperty("Voice", mobjVoice, talker);
                            SetComProperty("AudioOutputStream", mobjVoice, mfileStream);//设定输出音频流为专用语音输出流
                            CallComMethod("Speak", mobjVoice, new object[] { msg, SpFlags });//输出音频流
                            // Speak was started asynchronously, so this blocks until the whole
                            // text has been written, with -1 as the wait limit. Only then is the
                            // stream closed, which keeps the end of the audio from being cut off.
                            CallComMethod("WaitUntilDone", mobjVoice, new object[] { -1});//等待完成语音输出
                            CallComMethod("Close", mfileStream);
                            MessageBox.Show("保存成功");
                        }
                        finally
                        {
                            // Releasing in finally frees both COM references even when Open or
                            // Speak throws; the exception still reaches the caller.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(mobjVoice);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(mfileStream);
                        }
                    }
                }
            }
        }
        
        //-----------------------------------数据和字体转换相关控制函数---------------------------------------

        // 随机数
        public int rndnum(int intnum)
        {
            Random rand = new Random();
            // Next(intnum) returns 0 to intnum-1, so the result is 1 to intnum. For example,
            // rndnum(6) gives 1 to 6, and rndnum(0) gives 1.
            return rand.Next(intnum) + 1;
        }

        /// <summary>
        /// 加密数据
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public string Encrypt(string strText)
        {
            byte[] byKey = new byte[] { };
            // This IV must match the one in Decrypt byte for byte, or decryption fails.
            byte[] IV = { 0x11, 0x33, 0x56, 0x78, 0x90, 0xAF, 0xDC, 0xBE };
            try
            {
                byKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8)); //获取用户密码8位字节，区分大小写。
                DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(strText);
                MemoryStream ms = new MemoryStream();
                // The provider's default CBC mode and PKCS7 padding apply. For example, a 5-byte
                // input pads to 8 bytes, which gives a 12-character Base64 result.
                CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(byKey, IV), CryptoStreamMode.Write);
                cs.Write(inputByteArray, 0, inputByteArray.Length);
                cs.FlushFinalBlock();
                return Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception)
            {
                // Any failure returns the plain input, so a caller cannot tell an encrypted result
                // from a failed one.
                return strText;
            }
        }

        ///<summary>
        /// 解密数据
        /// </summary>
        /// <param name="strText"></param>
        /// <returns></returns>
        public string Decrypt(string strText)
        {
            // Both null and empty input return "".
            if (!string.IsNullOrEmpty(strText))
            {
                byte[] byKey = new byte[] { };
                byte[] IV = { 0x11, 0x33, 0x56, 0x78, 0x90, 0xAF, 0xDC, 0xBE };
                byte[] inputByteArray = new byte[strText.Length];

                try
                {
                    byKey = System.Text.Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                    DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                    // Text that is not valid Base64 throws FormatException here, which is caught
                    // below.
                    inputByteArray = Convert.FromBase64String(strText);
                    
                    MemoryStream ms = new MemoryStream();
                    CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(byKey, IV), CryptoStreamMode.Write);
                    cs.Write(inputByteArray, 0, inputByteArray.Length);
                    cs.FlushFinalBlock();
                    return System.Text.Encoding.UTF8.GetString(ms.ToArray());
                }
                catch (Exception)
                {
                    // Input that cannot be decrypted comes back as it was. For example, "apple" (5
                    // characters, not valid Base64) returns "apple", so plain-text fields pass
                    // through unchanged.
                    return strText;
                }
            }
            else
            {
                return "";
            }
        }

        //将插入或者修改等的字符串转换为大小符合要求的格式
        public string CheckStr(string str)
        {
            //过滤SQL非法字符
            str = str.Replace("'", "''");

            //统一换行符
            string strCanShu = "";
            // Quotes have already been doubled, so it's becomes it''s. CRLF is then turned into LF
            // and the text is split on LF. Each piece, the last one included, gets
            // Environment.NewLine appended, so "a\r\nb" becomes a, NewLine, b, NewLine, and ""
            // becomes a single NewLine.
            string[] strAll = str.Replace("\r\n", "\n").Split('\n');
            for (int i = 0; i < strAll.Length; i++)
            {
                strCanShu += strAll[i] + Environment.NewLine;
            }
            return strCanShu;
        }

        //将字体转换为字符串
        public string FontToString(Font font)
        {
            FontConverter converterFont = new FontConverter();
            // The invariant string keeps the stored text the same whatever the current culture is.
            return converterFont.ConvertToInvariantString(font);
        }
        
        //将字符串转换为字体
        public Font StringToFont(string font)
        {
            FontConverter converterFont = new FontConverter();
            // Parses text such as "Arial,12pt,style=Bold" into a new Font and throws on text it
            // cannot parse. The caller owns the returned Font.
            return (Font)converterFont.ConvertFromString(font);
        }
    }
}
