/*
 * Decides whether a newer release exists. CheckUpdate reads the update list, stores the update
 * file's name, expected MD5 and address in UpInfo, and compares the list's version with the
 * running assembly's. GetMD5 hashes a local file in the same lowercase hex form, so a downloaded
 * file can be checked against UpInfo.MD5.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using ProjectInfoManger;

namespace VideoConVerterApp.Public
{
    /// <summary>
    /// 检测更新：更新列表（ReleaseInfo.UpdateURL，相对地址从程序目录算起）中的版本比当前版本新时可更新。
    /// 列表为 &lt;UpdateList&gt;&lt;Version/&gt;&lt;FilesName/&gt;&lt;MD5/&gt;&lt;/UpdateList&gt;，文件与列表在同一位置
    /// </summary>
    public static class AutoUpdate
    {
        public class UpdateInfo
        {
            public string FilesName;
            public string MD5;
            public Uri FileUri;
        }

        public static UpdateInfo UpInfo = new UpdateInfo();

        [DllImport("shell32.dll")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

        public static bool CheckUpdate()
        {
            // The trailing slash makes a relative UpdateURL resolve inside the program folder; an
            // absolute one replaces the base.
            Uri listUri = new Uri(new Uri(Application.StartupPath + "/"), ReleaseInfo.UpdateURL);
            XmlDocument doc = new XmlDocument();
            doc.Load(listUri.AbsoluteUri);
            XmlNode list = doc.SelectSingleNode("/UpdateList");
            UpdateInfo info = new UpdateInfo();
            info.FilesName = list["FilesName"].InnerText;
            info.MD5 = list["MD5"].InnerText;
            info.FileUri = new Uri(listUri, info.FilesName);
            // UpInfo is replaced only after FilesName and MD5 were read, so a missing one throws
            // first and leaves the old value.
            UpInfo = info;
            return new Version(list["Version"].InnerText) > typeof(AutoUpdate).Assembly.GetName().Version;
        }

        public static string GetMD5(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(fs)).Replace("-", "").ToLower();
            }
        }
    }
}
