/*
 * Stacks TrimItem rows top to bottom and tracks one selected row. Deleted rows are only hidden, so
 * _items keeps every row ever added: SelectedIndex counts hidden rows while Count does not.
 * SortItems re-stacks the visible rows after each add or delete. Every selection change made
 * through SelectedItem updates the rows' Selected flags and raises SelectedChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VideoConVerterApp
{
    /// <summary>
    /// 截取片段列表：TrimItem 行的集合。删除的行只隐藏，行的序号不变
    /// </summary>
    public class TrimListView : UserControl
    {
        public event EventHandler SelectedChanged;

        private List<TrimItem> _items = new List<TrimItem>();
        private TrimItem _selectedItem;

        public int ElementTITitleL { get; set; }
        public int ElementTIStartL { get; set; }
        public int ElementTIEndL { get; set; }
        public int ElementTILengthL { get; set; }
        public int ItemHeight { get; set; }

        /// <summary>
        /// 媒体长度（秒）
        /// </summary>
        public int MediaLength { get; set; }

        public Color SelectedItemColor { get; set; }

        /// <summary>
        /// 可见的片段数
        /// </summary>
        public int Count
        {
            get { return _items.FindAll(item => item.IsVisible).Count; }
        }

        public int SelectedIndex
        {
            // Position in _items including hidden rows, or -1 when nothing is selected.
            get { return _items.IndexOf(_selectedItem); }
        }

        public TrimItem SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Assigning the row that is already selected changes nothing and raises no event.
                if (_selectedItem != value)
                {
                    if (_selectedItem != null)
                    {
                        _selectedItem.Selected = false;
                    }
                    _selectedItem = value;
                    if (_selectedItem != null)
                    {
                        _selectedItem.Selected = true;
                    }
                    if (SelectedChanged != null)
                    {
                        SelectedChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        public void AddItem(string name, int startTime, int endTime, bool isSave)
        {
            TrimItem item = new TrimItem();
            item.Size = new Size(ClientSize.Width, ItemHeight);
            // A mouse press on the row selects it through the setter, so SelectedChanged fires.
            item.MouseDown += (sender, e) => SelectedItem = item;
            Controls.Add(item);
            item.IsVisible = isSave;
            item.ItemName = name;
            item.StartTime = startTime;
            item.EndTime = endTime;
            _items.Add(item);
            SortItems();
            // A hidden row (isSave false) keeps its place in _items but is neither placed nor
            // selected.
            if (isSave)
            {
                SelectedItem = item;
            }
        }

        public void Clear()
        {
            // Cleared through the field, so Clear raises no SelectedChanged.
            _selectedItem = null;
            _items.ForEach(item => item.Dispose());
            _items.Clear();
            Controls.Clear();
        }

        /// <summary>
        /// 隐藏选中的片段，选中第一个可见的片段
        /// </summary>
        public void DeleteItem()
        {
            // Needs a selected row. Afterwards the first visible row is selected, or none when all
            // rows are hidden.
            _selectedItem.IsVisible = false;
            SortItems();
            SelectedItem = _items.Find(item => item.IsVisible);
        }

        private void SortItems()
        {
            // Starts from the scroll offset, which is negative once scrolled, e.g. scrolled 40
            // down puts the first visible row at -40.
            int top = AutoScrollPosition.Y;
            foreach (TrimItem item in _items)
            {
                if (item.IsVisible)
                {
                    item.Top = top;
                    top += item.Height;
                }
            }
        }
    }
}
