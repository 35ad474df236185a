/*
 * A ListView subclass that paints its own column headers, rows and cells. Each header gets a
 * stretched image or a flat colour fill, then a gradient divider line on its right edge. Selected
 * rows get a flat colour fill. All text goes through PrintString, which shortens it with ".." to
 * fit the cell and centres it vertically. Column resizing is intercepted, so a width is either
 * held at its current value or kept at 45 or more.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace VideoConVerterApp.CustContrls
{
	public class CustomListView : ListView
	{
		private Color _columnsHeaderBackColor = Color.Red;
		private System.Drawing.Bitmap _columnsHeaderBackImage;
		private Color _selectedBackColor = Color.Blue;
		private Bitmap _selectedBackImage;
		private bool _allowChangeColumnWidth = false;
		private System.ComponentModel.IContainer components = null;

		public CustomListView() {
			InitializeComponent();
			// OwnerDraw makes the control call the three draw overrides below instead of painting
			// rows itself.
			this.OwnerDraw = true;
			this.DoubleBuffered = true;
		}
		#region インスタンス

		[System.ComponentModel.Category("外观"), DescriptionAttribute("列表头背景色"), Browsable(true)]
		public System.Drawing.Color ColumnsHeaderBackColor {
			get { return _columnsHeaderBackColor; }
			set { _columnsHeaderBackColor = value; }
		}
        
		[DescriptionAttribute("列表头背景图"), System.ComponentModel.Category("外观"), Browsable(true)]
		public System.Drawing.Bitmap ColumnsHeaderBackImage {
			get { return _columnsHeaderBackImage; }
			set { _columnsHeaderBackImage = value; }
		}

		[DescriptionAttribute("选中项颜色"), Browsable(true), System.ComponentModel.Category("外观")]
		public System.Drawing.Color SelectedBackColor {
			get { return _selectedBackColor; }
			set { _selectedBackColor = value; }
		}

		[DescriptionAttribute("选中项背景图"), Browsable(true), System.ComponentModel.Category("外观")]
		public System.Drawing.Bitmap SelectedBackImage {
			get { return _selectedBackImage; }
			set { _selectedBackImage = value; }
		}

		public bool AllowChangeColumnWidth {
			get { return _allowChangeColumnWidth; }
			set { _allowChangeColumnWidth = value; }
		}
		#endregion

		protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e) {
			base.OnDrawColumnHeader(e);
			// The source rectangle covers the whole bitmap, so the image is stretched to fill the
			// header bounds.
			if (ColumnsHeaderBackImage != null)
				e.Graphics.DrawImage(ColumnsHeaderBackImage, e.Bounds, new Rectangle(0, 0, ColumnsHeaderBackImage.Width, ColumnsHeaderBackImage.Height), GraphicsUnit.Pixel);
			else
				using (SolidBrush backBrush = new SolidBrush(ColumnsHeaderBackColor))
					e.Graphics.FillRectangle(backBrush, e.Bounds);
			try {
				using (LinearGradientBrush linearBrush1 = new LinearGradientBrush(e.Bounds, Color.FromArgb(44, 105, 140), Color.FromArgb(30, 135, 174), LinearGradientMode.Vertical))
				using (LinearGradientBrush linearBrush2 = new LinearGradientBrush(e.Bounds, Color.FromArgb(30, 135, 174), Color.FromArgb(44, 105, 140), LinearGradientMode.Vertical))
				using (Pen pen1 = new Pen(linearBrush1), pen2 = new Pen(linearBrush2)) {
					// The right-edge divider is drawn in two halves with mirrored gradients, split
					// at (Bottom - 1) / 2; for a header with Bottom 24, that is y = 11.
					e.Graphics.DrawLine(pen1, e.Bounds.Right - 1, e.Bounds.Top, e.Bounds.Right - 1, (e.Bounds.Bottom - 1) / 2);
					e.Graphics.DrawLine(pen2, e.Bounds.Right - 1, (e.Bounds.Bottom - 1) / 2, e.Bounds.Right - 1, e.Bounds.Bottom - 1);
				}
			} catch { }
			// PrintString disposes the brush it receives, so each call passes a newly created
			// brush.
			PrintString(e.Graphics, new SolidBrush(this.ForeColor), e.Header.Text, e.Bounds, e.Font);
		}

		protected override void OnDrawItem(DrawListViewItemEventArgs e) {
			if (e.Item.Selected)
				using (SolidBrush selectedBrush = new SolidBrush(SelectedBackColor))
					e.Graphics.FillRectangle(selectedBrush, e.Bounds);
			Rectangle rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height);
			PrintString(e.Graphics, new SolidBrush(this.ForeColor), e.Item.Text, rect, this.Font);
		}

		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e) {
			// Column 0 is skipped because OnDrawItem already draws the item's own text there.
			if (e.ColumnIndex == 0) {
				return;
			}
			PrintString(e.Graphics, new SolidBrush(this.ForeColor), e.SubItem.Text, e.Bounds, this.Font);
		}

		private void PrintString(Graphics g, Brush drawBrush, String strValue, Rectangle cell, System.Drawing.Font font) {
			SizeF size = g.MeasureString(strValue, font);
			String strTemp = strValue;
			// For a cell 60 wide, text measuring 80 is cut one character at a time until the text
			// plus ".." measures 56 or less, or the text is empty; ".." is then appended.
			if ((int)size.Width > cell.Width - 2) {
				while (g.MeasureString(strTemp + "..", font).Width > cell.Width - 4 && strTemp != "")
					strTemp = strTemp.Remove(strTemp.Length - 1);
				strTemp += "..";
			}
			size = g.MeasureString(strTemp, font);
			// The 4-pixel left offset matches the margin used in trimming, and the y value centres
			// the text inside the cell's height.
			PointF point = new PointF(4 + cell.X, (cell.Height - size.Height) / 2 + cell.Y);
			g.DrawString(strTemp, font, drawBrush, point, StringFormat.GenericDefault);
			drawBrush.Dispose();
		}

		protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e) {
			int width = e.NewWidth;
			// When resizing is allowed, a requested width below 45 becomes a random value from 45
			// to 49, since the upper bound of Next is exclusive. Otherwise the column's current
			// width is kept.
			if (AllowChangeColumnWidth) {
				if (e.NewWidth < 45) {
					Random rand = new Random();
					width = rand.Next(45, 50);
				}
			} else {
				width = this.Columns[e.ColumnIndex].Width;
			}
			e.NewWidth = width;
			e.Cancel = true;
			base.OnColumnWidthChanging(e);
		}

		protected override void Dispose(bool disposing) {
			// Child components are disposed only on an explicit dispose, and only when the
			// container has been created.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			this.Name = "CustomListView";
			this.Size = new System.Drawing.Size(417, 214);
			this.ResumeLayout(false);
		}
	}
}
