/*
 * Handles registration state. MachineCode hashes the machine name, processor count and OS platform
 * and keeps 16 characters from offset 8. IsReg accepts the saved RegCode only when it equals
 * myCipher.MD5 of that machine code, keyed with the DES key and IV joined. StockCount counts all
 * ProList rows.
 */
using System;

namespace ShopSys._LG
{
    /// <summary>
    /// 软件注册
    /// </summary>
    public class SoftReg
    {
        /// <summary>
        /// 本机的机器码
        /// </summary>
        public static string MachineCode()
        {
            return myCipher.MD5(Environment.MachineName + Environment.ProcessorCount + Environment.OSVersion.Platform).Substring(8, 16);
        }

        /// <summary>
        /// 保存的注册码与本机所需的注册码一致时为正式版
        /// </summary>
        public static bool IsReg()
        {
            string regCode = myConfigXml.Get("RegCode", "");
            // An empty saved code is rejected before any hashing.
            return regCode.Length > 0 && regCode == myCipher.MD5(MachineCode(), myCipher.DESENCODE_KEY + myCipher.DESENCODE_IV);
        }

        /// <summary>
        /// 商品资料条数（试用版限制）
        /// </summary>
        public static int StockCount()
        {
            return Convert.ToInt32(mySQL.ExecuteScalar("SELECT count(1) FROM ProList"));
        }
    }
}
