/*
 * Holds the user's settings in one static UserSetInfo. LoadSetup reads SetInfo.xml from a
 * VideoConVerterApp folder under the application data folder when that file exists. It then
 * rebuilds the folders that are never saved, creates the working folders, and lists the installed
 * skins and languages. SaveSetup writes the object back to the same file. LoadSetup has to run
 * before SaveSetup or any reader of SysUserSetInfo, which stays null until then.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ProjectInfoManger
{
    /// <summary>
    /// The user's settings: loaded at start, saved by SaveSetup. The folders end in the path separator
    /// (not always '\\': pictures are loaded by GDI+, which doesn't map '\\' under Mono)
    /// </summary>
    public static class SysSetInfo
    {
        /// <summary>
        /// Set to true only after SysUserSetInfo is assigned; volatile, so a read on another thread
        /// is not served from a stale copy.
        /// </summary>
        public static volatile bool LoadSuccess;

        public static UserSetInfo SysUserSetInfo;

        public static void LoadSetup()
        {
            // Ends in the separator so the plain concatenations below, such as dir +
            // "SetInfo.xml", form full paths.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "VideoConVerterApp") + Path.DirectorySeparatorChar;
            UserSetInfo info = new UserSetInfo();
            if (File.Exists(dir + "SetInfo.xml"))
            {
                using (FileStream fs = File.OpenRead(dir + "SetInfo.xml"))
                {
                    // Values found in the file replace the constructor defaults; an unreadable
                    // file throws out of LoadSetup before LoadSuccess is set.
                    info = (UserSetInfo)new XmlSerializer(typeof(UserSetInfo)).Deserialize(fs);
                }
            }
            // These paths are XmlIgnore, so they are rebuilt on every start rather than taken from
            // the file.
            info.AppPathDir = Application.StartupPath + Path.DirectorySeparatorChar;
            info.SetInfoFileDir = dir;
            info.TempFileDir = dir + "Temp" + Path.DirectorySeparatorChar;
            info.FileDownloadsDir = dir + "Downloads" + Path.DirectorySeparatorChar;
            // The two saved folders are filled only when empty, so a folder chosen in Options
            // survives restarts; unlike the folders above they get no trailing separator.
            if (string.IsNullOrEmpty(info.Options.OutPutPath))
            {
                info.Options.OutPutPath = dir + "Output";
            }
            if (string.IsNullOrEmpty(info.Options.SnapShotDir))
            {
                info.Options.SnapShotDir = dir + "PicFiles";
            }
            Directory.CreateDirectory(info.TempFileDir);
            Directory.CreateDirectory(info.FileDownloadsDir);
            Directory.CreateDirectory(info.Options.OutPutPath);
            Directory.CreateDirectory(info.Options.SnapShotDir);

            List<string> skins = new List<string>();
            // Each subfolder name under skins is one skin; the skins folder may be absent, which
            // leaves the list empty.
            if (Directory.Exists(info.AppPathDir + "skins"))
            {
                foreach (string skin in Directory.GetDirectories(info.AppPathDir + "skins"))
                {
                    skins.Add(Path.GetFileName(skin));
                }
            }
            List<string> langs = new List<string>();
            // Each *.lan file gives one language by its name without extension, e.g.
            // Lang/en_us.lan gives en_us, the default LangStr.
            foreach (string lang in Directory.GetFiles(info.AppPathDir + "Lang", "*.lan"))
            {
                langs.Add(Path.GetFileNameWithoutExtension(lang));
            }
            // Value and caption arrays share one array instance, so writing into one also changes
            // the other.
            info.SkinArr = info.SkinArrCaption = skins.ToArray();
            info.LangArr = info.LangArrCaption = langs.ToArray();

            SysUserSetInfo = info;
            LoadSuccess = true;
        }

        public static void SaveSetup()
        {
            // File.Create replaces any earlier file; the folder comes from LoadSetup.
            using (FileStream fs = File.Create(SysUserSetInfo.SetInfoFileDir + "SetInfo.xml"))
            {
                new XmlSerializer(typeof(UserSetInfo)).Serialize(fs, SysUserSetInfo);
            }
        }
    }

    public class UserSetInfo
    {
        public OptionsInfo Options = new OptionsInfo();
        public bool IsApplyToAll;
        public bool IsMergeFiles;
        public int VideTypeId = 1;
        public List<int> RecentList;

        /// <summary>
        /// 0 means registered; only RegistInfo sets it, never the settings file
        /// </summary>
        [XmlIgnore]
        public int IsRegist = 1;
        [XmlIgnore]
        public string AppPathDir;
        [XmlIgnore]
        public string SetInfoFileDir;
        [XmlIgnore]
        public string TempFileDir;
        [XmlIgnore]
        public string FileDownloadsDir;
        [XmlIgnore]
        public string[] SkinArr;
        [XmlIgnore]
        public string[] SkinArrCaption;
        [XmlIgnore]
        public string[] LangArr;
        [XmlIgnore]
        public string[] LangArrCaption;
    }

    public class OptionsInfo
    {
        public string SkinStr = "default";
        public string LangStr = "en_us";
        public string OutPutPath;
        public string SnapShotDir;
        public string PicFormat = "jpg";
    }
}
