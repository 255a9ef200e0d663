/*
 * Handles online updates against the UpdateUrl setting. CheckVer downloads ver.txt and compares it
 * with the running assembly's version. UpdateDown downloads ShopSys.zip as Update.zip in the
 * program folder and unpacks it over that folder. CheckVer reports "up to date" when no URL is set
 * or any error occurs, so a failed check never leads to an update.
 */
using System;
using System.Net;
using System.Reflection;
using ShopSys._Lib;

namespace ShopSys
{
    /// <summary>
    /// 在线升级：升级地址（设置 UpdateUrl，空则不检查）下有 ver.txt（版本号）和 ShopSys.zip（myZip 打包的程序目录）
    /// </summary>
    public class UpdateVer
    {
        static string Url
        {
            // Trailing slashes are trimmed so that appending "/ver.txt" never produces a double
            // slash.
            get { return myConfigXml.Get("UpdateUrl", "").TrimEnd('/'); }
        }

        /// <summary>
        /// 已是最新版本返回 true
        /// </summary>
        public static bool CheckVer()
        {
            if (Url == "")
                return true;
            try
            {
                using (WebClient web = new WebClient())
                {
                    Version ver = new Version(web.DownloadString(Url + "/ver.txt").Trim());
                    return ver <= Assembly.GetExecutingAssembly().GetName().Version;
                }
            }
            catch (Exception ex)
            {
                myLog.Out("CheckVer: " + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// 下载新版本并解压到程序目录
        /// </summary>
        public static void UpdateDown()
        {
            string zip = mySub.Root("Update.zip");
            // Unlike CheckVer, download and unpack errors here are not caught and reach the
            // caller.
            using (WebClient web = new WebClient())
            {
                web.DownloadFile(Url + "/ShopSys.zip", zip);
            }
            myZip.DeCompressFolder(zip, mySub.Root());
        }
    }
}
