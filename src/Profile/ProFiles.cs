using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using VideoConVerterApp.Profile;

namespace ProFile.Controls
{
    /// <summary>
    /// The output profiles: menus, profiles and icons read from the XML files, and the popup that shows them
    /// </summary>
    public class ProFiles
    {
        public class ProFileMenu
        {
            public int id;
            public string title;
            public string icon;
        }

        public string ProIconXMLPath;
        public string ProMainXMLPath;
        public string ProSubXMLPath;

        public List<ProFileMenu> ProFileMenuRList = new List<ProFileMenu>();
        public List<ProfilesForm.ProfileIcon> ProFileSubRList = new List<ProfilesForm.ProfileIcon>();

        //shown in the popup: all at first, then what Customize kept
        public List<ProFileMenu> TempProFileMenuRList = new List<ProFileMenu>();
        public List<ProfilesForm.ProfileIcon> TempProFileSubRList = new List<ProfilesForm.ProfileIcon>();

        //menus and profiles take their icons from the same sheet
        public Dictionary<string, Rectangle> ProfileIconsList = new Dictionary<string, Rectangle>();
        public Dictionary<string, Rectangle> MenuIconsList;
        public Image ProfileIconsImage;
        public Image MenuIconsImage;

        public ProfilesForm Profilesform = new ProfilesForm();

        /// <summary>
        /// The control last passed to ShowE
        /// </summary>
        public Control control;

        /// <summary>
        /// Height of the popup
        /// </summary>
        public int Height
        {
            set { Profilesform.Height = value; }
        }

        /// <summary>
        /// Loads the icons, menus and profiles (data only: it runs on a worker thread)
        /// </summary>
        public void IniPro()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(ProIconXMLPath);
            // The PNG has the same name as the icon XML. The bytes go into a memory stream that
            // stays open, because the Image needs its stream for as long as it lives.
            ProfileIconsImage = MenuIconsImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path.ChangeExtension(ProIconXMLPath, ".png"))));
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Icon"))
            {
                // rect is "x,y,w,h"; a missing or non-numeric part makes the load throw.
                int[] r = Array.ConvertAll(e.GetAttribute("rect").Split(','), int.Parse);
                // Icon names are keys, so a later Icon with the same name replaces the earlier
                // one.
                ProfileIconsList[e.GetAttribute("name")] = new Rectangle(r[0], r[1], r[2], r[3]);
                Profilesform.Icons[e.GetAttribute("name")] = ImageHelper.GetImageFromImageFile(ProfileIconsImage, r[0], r[1], r[2], r[3]);
            }
            // Menus and profiles share this same dictionary instance.
            MenuIconsList = ProfileIconsList;

            // Load replaces the previous document's content, so the one XmlDocument is reused.
            doc.Load(ProMainXMLPath);
            foreach (XmlElement e in doc.DocumentElement.SelectNodes("Menu"))
            {
                ProFileMenuRList.Add(new ProFileMenu { id = int.Parse(e.GetAttribute("id")), title = e.GetAttribute("title"), icon = e.GetAttribute("icon") });
            }

            foreach (string file in Directory.GetFiles(ProSubXMLPath, "*.xml"))
            {
                doc.Load(file);
                ProFileSubRList.Add(ReadProfile(doc.DocumentElement));
            }
            // Directory order is not relied on; profiles are kept sorted by Id.
            ProFileSubRList.Sort((a, b) => a.Id - b.Id);

            // The shown lists start out holding every menu and profile.
            TempProFileMenuRList.AddRange(ProFileMenuRList);
            TempProFileSubRList.AddRange(ProFileSubRList);
            Profilesform.ItemsClear();
            AddProMain();
            AddSub();
        }

        private static ProfilesForm.ProfileIcon ReadProfile(XmlElement e)
        {
            ProfilesForm.ProfileIcon p = new ProfilesForm.ProfileIcon();
            // Id and Menu must be numbers, or the load throws.
            p.Id = int.Parse(e.GetAttribute("Id"));
            p.MenuId = int.Parse(e.GetAttribute("Menu"));
            p.Name = e.GetAttribute("Name");
            p.DisplayName = e.GetAttribute("DisplayName");
            p.ExtName = e.GetAttribute("ExtName");
            p.Icon = e.GetAttribute("Icon");
            p.Format = e.GetAttribute("Format");
            p.Device = e.GetAttribute("Device");
            p.Type = e.GetAttribute("Type");
            // Sizes are written as width x height, e.g. "1920x1080" gives Size(1920, 1080); only a
            // lowercase x separates them.
            p.MinResolution = ReadSize(e.GetAttribute("MinResolution"));
            p.MaxResolution = ReadSize(e.GetAttribute("MaxResolution"));
            p.CusConfigList = new List<TagConfigItem>();
            foreach (XmlElement c in e.SelectNodes("Config"))
            {
                TagConfigItem item = new TagConfigItem { name = c.GetAttribute("name"), defaultValue = c.GetAttribute("defaultValue"), ListItems = new List<TListItem>() };
                foreach (XmlElement i in c.SelectNodes("Item"))
                {
                    //the shown name is the value unless given
                    item.ListItems.Add(new TListItem { StrValue = i.InnerText, StrName = i.HasAttribute("name") ? i.GetAttribute("name") : i.InnerText });
                }
                p.CusConfigList.Add(item);
            }
            return p;
        }

        private static Size ReadSize(string wxh)
        {
            string[] s = wxh.Split('x');
            return new Size(int.Parse(s[0]), int.Parse(s[1]));
        }

        /// <summary>
        /// The profiles of one menu
        /// </summary>
        public List<ProfilesForm.ProfileIcon> FileSubRList(int menuId)
        {
            return ProFileSubRList.FindAll(p => p.MenuId == menuId);
        }

        /// <summary>
        /// Puts the shown menus into the popup; the recent list (1000) is always shown
        /// </summary>
        public void AddProMain()
        {
            foreach (ProFileMenu menu in ProFileMenuRList)
            {
                // Contains compares references, so the shown list must hold these same menu
                // objects. Menus are added in ProFileMenuRList order, not in the order of the
                // shown list.
                if (menu.id == 1000 || TempProFileMenuRList.Contains(menu))
                {
                    Profilesform.Menus.Add(menu);
                }
            }
        }

        /// <summary>
        /// Puts the shown profiles into the popup
        /// </summary>
        public void AddSub()
        {
            // ProfileIcon is a struct, so the popup gets copies. CusConfigList is still the same
            // list object.
            Profilesform.Subs.AddRange(TempProFileSubRList);
        }

        /// <summary>
        /// Shows the popup at location (screen) with the profile selectedId marked, for the control
        /// </summary>
        public void ShowE(Control control, Point location, int selectedId)
        {
            this.control = control;
            Profilesform.ShowAt(location, selectedId);
        }
    }
}
