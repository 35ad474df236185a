/*
 * Applies a skin and English text to a Windows Forms window when it opens. LoadSkinInfo runs the
 * steps in order: it sets the shared icon, takes size and a rounded-corner flag from the skin's
 * per-form XML, rewrites control captions from a language file, then hands off to
 * ElementObject.StartSetSkin. Any exception or false result from these steps shows one message and
 * closes the form. The other public helpers centre a label, make an image's background
 * transparent, or clip a form to rounded corners.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using ProjectInfoManger;
using System.Xml;

namespace VideoConVerterApp
{
    class FormStyleFunc
    {
        /// <summary>
        /// Shared by every form passed to LoadSkinInfo, which assigns it to the form's Icon before
        /// anything else.
        /// </summary>
        public static Icon Icon;

        /// <summary>
        /// 加载皮肤
        /// </summary>
        /// <param name="frm">窗口</param>
        public static void LoadSkinInfo(Form frm)
        {
            // Exceptions thrown by the XML parsing in GetFrmSize, by the language file load or by
            // the skin step all land in the catch below and close the form.
            try
            {
                frm.Icon = Icon;

                // Size and region come before the skin step, so CurrentRgn clips against the size
                // read from the XML rather than the designer size.
                SetAppearanceFrm( frm );
                //语言
                ChangeLang(frm);
                if (!ElementObject.StartSetSkin(frm))
                {
                    MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");//提示
                    frm.Close();
                }
                
            }
            catch (System.Exception)
            {
                MessageBox.Show("Configuration file might be missing, please re-download the lateset installer file.", "Information");//提示
                frm.Close();
            }
        }

        /// <summary>
        /// 让Label相对于容器居中
        /// </summary>
        /// <param name="lab"></param>
        /// <param name="control"></param>
        public static void SetLabelCenterInControl( Label lab, Control control)
        {
            // Halves the leftover width with a right shift. For example, a 300-wide container and
            // a label whose PreferredWidth is 100 give (300 - 100) >> 1 = 100. A label wider than
            // the container gets a negative Left.
            lab.Left = (control.Width - lab.PreferredWidth)>>1;
        }

        /// <summary>
        /// 设置窗口的大小 位置 是否裁剪
        /// </summary>
        /// <param name="frm"></param>
        private static void SetAppearanceFrm(Form frm)
        {
            bool isRang;
            int x; int y;
            GetFrmSize(out x, out y, out isRang, frm.Name);
            // The XML size is applied only when both values are non-zero and below 2000. A missing
            // file leaves both at 0, so the designer size is kept.
            if (x != 0 && y != 0 && x < 2000 && y < 2000)
            {
                frm.Size = new Size(x, y);
                //设置窗体的起始位置
                frm.StartPosition = FormStartPosition.CenterScreen;//在屏幕中央并处于激活状态
                frm.WindowState = FormWindowState.Normal;
            }
            if (isRang)
            {
                // Clipping is independent of the size check, so a form can be rounded at its
                // current size.
                CurrentRgn(frm);
            }
        }

        /// <summary>
        /// 将指定图片设置成为透明
        /// </summary>
        /// <param name="picMain"></param>
        public static void SetRgn(PictureBox picMain)
        {
            // Edits a copy of the image and then swaps it in. Every pixel that matches the colour
            // of the top-left pixel becomes transparent, not just the border.
            Bitmap bmp = new Bitmap(picMain.Image);
            bmp.MakeTransparent(bmp.GetPixel(0, 0));
            picMain.Image = bmp;
        }

        /// <summary>
        /// 设置窗体切边，默认圆角
        /// </summary>
        /// <param name="sender">被切的窗体</param>
        public static void CurrentRgn(Form sender)
        {
            // Traces the outline clockwise from the left edge using fixed offsets of up to 10
            // pixels from each corner. For a 400x300 form, the top edge runs from (8,0) to (392,0)
            // and the bottom edge from (390,300) to (10,300).
            List<Point> p = new List<Point>();
            int x = sender.Width; int y = sender.Height;
            p.Add(new Point(0, 8));
            p.Add(new Point(1, 6));
            p.Add(new Point(2, 4));
            p.Add(new Point(3, 3));
            p.Add(new Point(4, 2));
            p.Add(new Point(6, 1));
            p.Add(new Point(8, 0));
            p.Add(new Point(x - 8, 0));
            p.Add(new Point(x - 7, 1));
            p.Add(new Point(x - 4, 2));
            p.Add(new Point(x - 3, 3));
            p.Add(new Point(x - 2, 5));
            p.Add(new Point(x - 1, 7));
            p.Add(new Point(x, 8));
            p.Add(new Point(x, y - 10));
            p.Add(new Point(x - 1, y - 8));
            p.Add(new Point(x - 2, y - 6));
            p.Add(new Point(x - 4, y - 4));
            p.Add(new Point(x - 6, y - 2));
            p.Add(new Point(x - 8, y - 1));
            p.Add(new Point(x - 10, y - 0));
            p.Add(new Point(10, y - 0));
            p.Add(new Point(8, y - 1));
            p.Add(new Point(6, y - 2));
            p.Add(new Point(4, y - 4));
            p.Add(new Point(2, y - 6));
            p.Add(new Point(1, y - 8));
            p.Add(new Point(0, y - 10));
            Point[] points = p.ToArray();
            System.Drawing.Drawing2D.GraphicsPath myPath = new System.Drawing.Drawing2D.GraphicsPath();
            myPath.AddPolygon(points);
            // Anything outside the polygon is neither drawn nor clickable. The region uses the
            // width and height at call time, so a later resize is not clipped to the new size.
            sender.Region = new Region(myPath);
            myPath.Dispose();
        }

        /// <summary>
        /// Both the skin XML and a PNG of the same name must exist under skins\&lt;SkinStr&gt;.
        /// Otherwise the outputs stay 0, 0 and false.
        /// </summary>
        private static void GetFrmSize(out int FrmWidth, out int FrmHeight, out bool isRang, string CurrFrmName) // CurrFrmName当前窗体
        {
            FrmWidth = 0;
            FrmHeight = 0;
            isRang = false;

            string xmlPath = string.Format("{0}\\skins\\{1}\\{2}.xml", Application.StartupPath, SysSetInfo.SysUserSetInfo.Options.SkinStr, CurrFrmName);
            string imgPath = string.Format("{0}\\skins\\{1}\\{2}.png", Application.StartupPath, SysSetInfo.SysUserSetInfo.Options.SkinStr, CurrFrmName);
            if (!File.Exists(xmlPath) || !File.Exists(imgPath))
            {
                return;
            }

            XmlDocument OldXml = new XmlDocument();
            OldXml.Load(xmlPath);//载入XML文件

            // Only the first /Skin/Item node is read. If it is missing, the cast gives null and
            // the attribute read throws. An empty or non-numeric attribute also throws in Convert,
            // and the caller then closes the form.
            XmlNode node = OldXml.SelectSingleNode("/Skin/Item");
            XmlElement ele = (XmlElement)node;
            FrmWidth = Convert.ToInt32(ele.GetAttribute("FrmWidth"));
            FrmHeight = Convert.ToInt32(ele.GetAttribute("FrmHeight"));
            isRang = Convert.ToBoolean(ele.GetAttribute("RangFrm"));
        }

        /// <summary>
        /// 经现阶段切换语言功能暂时没有实际作用
        /// </summary>
        /// <param name="SelFrm"></param>
        /// <param name="LanguageNameStr"></param>
        private static void ChangeLang(Form SelFrm, string LanguageNameStr = "")
        {
            if (string.IsNullOrEmpty(LanguageNameStr))
            {
                // The only shown caller passes no language, so en_us.lan under the Lang folder is
                // always the file loaded.
                LanguageNameStr = "en_us";
            }
            StringList LangStrList = new StringList();
            LangStrList.LoadFromFile(Application.StartupPath + "\\Lang\\" + LanguageNameStr + ".lan");

            for (int i = 0; i < SelFrm.Controls.Count; i++)
            {
                // Only Panel children are walked into. Other controls go straight to FillLangInfo,
                // and their own children are never visited.
                if (SelFrm.Controls[i] is Panel)
                {
                    ChangeControl(SelFrm, SelFrm.Controls[i], LangStrList);
                }
                else
                {
                    FillLangInfo(SelFrm, SelFrm.Controls[i], LangStrList);
                }
            }
        }
        private static void ChangeControl(Form SelFrm, Control control, StringList langList)
        {
            for (int i = 0; i < control.Controls.Count; i++)
            {
                if (control.Controls[i] is Panel)
                {
                    ChangeControl(SelFrm, control.Controls[i], langList);
                }
                else
                {
                    FillLangInfo(SelFrm, control.Controls[i], langList);
                }
            }
        }
        /// <summary>
        /// Keys take the form FormName.ControlName.Property, for example MainForm.btnOk.Caption.
        /// Controls that are not RadioButton, XuImageButton, Label or CheckBox are left unchanged.
        /// </summary>
        private static void FillLangInfo(Form SelFrm, Control control, StringList langList)
        {
            // 0:窗体名称、1:组件名称，2：属性：Caption（显示名称字符串）、SetTip（提示字符串）...
            string KeyStr = SelFrm.Name + "." + control.Name + ".";
            if (control is RadioButton)
            {
                string KeyStr1 = KeyStr + "Caption";
                // RadioButton checks that the key exists with IndexOf before reading it. The other
                // types read the value directly and skip empty results, so an empty translation
                // never blanks out existing text.
                if (langList.IndexOf(KeyStr1) >= 0)
                {
                    RadioButton rb = (RadioButton)control;
                    rb.Text = langList.GetValue(KeyStr1);
                }
            }
            if (control is XuImageButton)
            {
                string caption = langList.GetValue(KeyStr + "Caption");
                if (!string.IsNullOrEmpty(caption))
                {
                    XuImageButton XIB = (XuImageButton)control;
                    XIB.Caption = caption;
                }
                // The tooltip is looked up separately, so a button can receive a caption, a tip,
                // both or neither.
                caption = langList.GetValue(KeyStr + "SetTip");
                if (!string.IsNullOrEmpty(caption))
                {
                    XuImageButton XIB = (XuImageButton)control;
                    XIB.SetTip = caption;
                }
            }
            else if (control is Label || control is CheckBox)
            {
                string caption = langList.GetValue(KeyStr + "Caption");
                if (!string.IsNullOrEmpty(caption))
                {
                    control.Text = caption;
                }
            }
        }
    }
}
