/*
 * Reads release settings once, when ReleaseInfo is first used, from ReleaseInfo.txt in the startup
 * folder into static fields. StringList parses the Name=Value lines, and each field takes the
 * value of its own key. BuyInfo returns the buy URL from those fields.
 */
using System.Windows.Forms;

namespace ProjectInfoManger
{
    /// <summary>
    /// Release information, read from ReleaseInfo.txt beside the exe
    /// </summary>
    public static class ReleaseInfo
    {
        public static string CompanyName;
        public static string ProductName;
        public static string VersionType;
        public static bool IsRegnow;
        public static string LinkID;
        public static string ProductHelp;
        public static string SupportURL;
        public static string ProductPage;
        public static string BuyNowURL;
        public static string UpdateURL;
        public static string FileTypes;

        static ReleaseInfo()
        {
            StringList info = new StringList();
            // If the file is missing, File.ReadAllLines throws and the type initializer fails, so
            // every later use of ReleaseInfo throws too.
            info.LoadFromFile(Application.StartupPath + "\\ReleaseInfo.txt");
            CompanyName = info.GetValue("CompanyName");
            ProductName = info.GetValue("ProductName");
            VersionType = info.GetValue("VersionType");
            // A missing key gives an empty string, so only an exact 1 makes this true.
            IsRegnow = info.GetValue("IsRegnow") == "1";
            LinkID = info.GetValue("LinkID");
            ProductHelp = info.GetValue("ProductHelp");
            SupportURL = info.GetValue("SupportURL");
            ProductPage = info.GetValue("ProductPage");
            BuyNowURL = info.GetValue("BuyNowURL");
            UpdateURL = info.GetValue("UpdateURL");
            FileTypes = info.GetValue("FileTypes");
        }
    }

    public static class BuyInfo
    {
        public static string getBuyNowUrl(bool isRegnow)
        {
            return ReleaseInfo.BuyNowURL;
        }
    }
}
