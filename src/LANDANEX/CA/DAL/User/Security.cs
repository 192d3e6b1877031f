/*
 * Encrypts and decrypts strings in two ways, both of which depend on the Oracle database reached
 * through DBAccess. Encode and Decode run DES in memory with an ASCII key and IV and exchange
 * Base64 text, but only when the t_pubconfig option isencrypt equals "1"; otherwise they return
 * their input unchanged. That flag is read once in the constructor through isEncrypt, ReadOption
 * and ExistOption. OracleEncode and OracleDecode instead send the data to the schema's
 * encrypt_data and decrypt_data database functions, with EscapeSql doubling single quotes in every
 * value concatenated into SQL.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

using Raltetec.Tools.UtilityLib.ApplicationContext;
using Raltetec.Tools.DAC;

using LANDANEX.CA.Model;

namespace LANDANEX.CA.DAL.User {
    /// <summary>
    /// 数据加密和解密算法
    /// </summary>
    class Security : CAOraBaseDAO
    {
        /// <summary>
        /// Cached at construction, so a later change to the isencrypt row has no effect on an
        /// existing instance; a new Security must be created to pick it up.
        /// </summary>
        private bool isCryp;

        public Security()
        {
            // Runs two database queries, so constructing this class needs a working connection and
            // throws ApplicationException if either query fails.
            this.isCryp = isEncrypt();
        }

        /// <summary>
        /// 加密过程
        /// </summary>
        /// <param name="data">加密数据</param>
        /// <param name="KEY_64">密钥</param>
        /// <returns></returns>
        public string Encode(string data, string KEY_64, string IV_64)
        {
            try
            {
                if (isCryp)
                {
                    // DES needs an 8-byte key and IV, so KEY_64 and IV_64 must be 8 characters;
                    // other lengths make CreateEncryptor throw into the catch below.
                    byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);//密钥
                    byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(IV_64);//向量

                    // An empty input returns "" without encrypting, while a null data throws
                    // NullReferenceException here, which the catch reports.
                    if (!data.Equals(""))//是否为空
                    {
                        DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

                        MemoryStream ms = new MemoryStream();

                        CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);

                        StreamWriter sw = new StreamWriter(cst);

                        sw.Write(data);//写入密文

                        sw.Flush();

                        // FlushFinalBlock writes the padded last block; without it the output
                        // would lack its final block.
                        cst.FlushFinalBlock();

                        sw.Flush();

                        // GetBuffer returns the whole internal buffer, which can be longer than
                        // the data written, so only the first ms.Length bytes are encoded.
                        return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                    return "";
                }
                else
                {
                    return data;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("加密过程错误。");
                throw ex;
            }
        }


        /// <summary>
        /// 解密过程
        /// </summary>
        /// <param name="data">解密数据</param>
        /// <param name="KEY_64">密钥</param>
        /// <returns></returns>
        public string Decode(string data, string KEY_64, string IV_64)
        {
            try
            {
                if (isCryp)
                {
                    // Surrounding single quotes are stripped from key and IV, so '12345678' and
                    // 12345678 yield the same key bytes.
                    byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64.Trim('\''));
                    byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(IV_64.Trim('\''));

                    if (!data.Equals(""))//是否为空
                    {

                        byte[] byEnc;

                        try
                        {
                            byEnc = Convert.FromBase64String(data);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("解密过程中转换BASE64编码错误。");
                            // Text that is not valid Base64 yields null after the message box
                            // instead of an exception, so callers can receive null as well as "".
                            return null;
                        }

                        DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

                        MemoryStream ms = new MemoryStream(byEnc);


                        CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);

                        StreamReader sr = new StreamReader(cst);

                        // A wrong key or IV normally surfaces here as a CryptographicException
                        // during padding removal, which the outer catch reports and rethrows.
                        return sr.ReadToEnd();
                    }
                    return "";
                }
                else
                {
                    return data;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("解密过程错误。");
                throw ex;
            }
        }

        /// <summary>
        /// 获取是否加密的参数
        /// </summary>
        /// <returns></returns>
        public bool isEncrypt()
        {
            try
            {
                // A missing row makes ReadOption return "", so only a trimmed value of exactly "1"
                // turns encryption on; "0", "" or "true" leave it off.
                if (ReadOption("isEncrypt").Equals("1"))
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 读取选项参数(数据字典)
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>所读取的键值</returns>
        private string ReadOption(string key)
        {
            string falseInfo = "在读取加密选项参数时出现错误！";
            try
            {
                if (this.ExistOption(key))
                {
                    // The key is matched case-insensitively by lowering both sides, so "isEncrypt"
                    // finds a stored ISENCRYPT; nvl turns a null KEYVALUE into a space, which the
                    // Trim below reduces to "".
                    string s2 = "\r\n" +
                                "select nvl(KEYVALUE, ' ') from " + AppParameters.Schema + "t_pubconfig c \r\n" +
                                "where c.USERID='-1' and c.APPTYPE='EMPTY' and c.MENUID='-1' and lower(c.KEYCODE)='" + EscapeSql(key.ToLower()) + "'" + "\r\n"
                              ;

                    return DBAccess.GetString(s2).Trim();
                }
                return "";
            }
            catch (Exception exc)
            {
                throw new ApplicationException(falseInfo, exc);
            }
        }

        /// <summary>
        /// 判断选项参数是否已经存在
        /// </summary>
        /// <param name="key">键</param>
        /// <returns>存在/不存在</returns>
        private bool ExistOption(string key)
        {
            string falseInfo = "在判断加密选项参数是否存在时出现错误！";
            try
            {
                string s1 = "\r\n" +
                            "select count(0) from " + AppParameters.Schema + "t_pubconfig c \r\n" +
                            "where c.USERID='-1' and c.APPTYPE='EMPTY' and c.MENUID='-1' and lower(c.KEYCODE)='" + EscapeSql(key.ToLower()) + "'" + "\r\n"
                          ;

                return (DBAccess.GetInteger(s1) > 0);
            }
            catch (Exception exc)
            {
                throw new ApplicationException(falseInfo, exc);
            }
        }

        /// <summary>
        /// 对口令进行加密
        /// </summary>
        /// <param name="data">加密数据</param>
        /// <param name="KEY_64">密钥</param>
        /// <returns></returns>
        public string OracleEncode(string data, string KEY_64)
        {
            try
            {
                // The database function encrypt_data in base.Schema does the work; nvl maps a null
                // result to a space, so it comes back as "" after Trim.
                string s2 = "select nvl(" + base.Schema + "encrypt_data('" + EscapeSql(data) + "','" + EscapeSql(KEY_64) + "'),' ') from dual";
                return DBAccess.GetString(s2).Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show("加密口令错误。");
                throw ex;
            }
        }

        /// <summary>
        /// 解密数据
        /// </summary>
        /// <param name="data">加密数据</param>
        /// <param name="KEY_64">密钥</param>
        /// <returns></returns>
        public string OracleDecode(string data, string KEY_64)
        {
            try
            {
                string s2 = "select  nvl(" + base.Schema + "decrypt_data('" + EscapeSql(data) + "','" + EscapeSql(KEY_64) + "'),' ') from dual";
                return DBAccess.GetString(s2).Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show("解密口令错误。");
                throw ex;
            }
        }

        /// <summary>
        /// 转义SQL字符串常量中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns>转义后的值</returns>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so that O'Neil stays inside its SQL literal as O''Neil;
            // null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
