// Stand-in for PresentationControls.CheckBoxComboBox (outside library, not served): a ComboBox whose
// drop-down is a list of check boxes. CheckBoxItems stays index-aligned with Items; the combo's Text
// shows the checked items joined by ", "; CheckBoxCheckedChanged is raised with the item as sender.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PresentationControls
{
    /// <summary>The check boxes of a CheckBoxComboBox, one per entry of its Items, in the same order.</summary>
    public class CheckBoxComboBoxItemList : List<CheckBoxComboBoxItem>
    {
    }

    /// <summary>One check box of the drop-down; stands for the ComboBox item at the same index.</summary>
    public class CheckBoxComboBoxItem : CheckBox
    {
        private readonly CheckBoxComboBox _Owner;

        public CheckBoxComboBoxItem(CheckBoxComboBox owner, object comboBoxItem)
        {
            _Owner = owner;
            ComboBoxItem = comboBoxItem;
            Text = owner.GetItemText(comboBoxItem);
            AutoSize = false;
            Padding = new Padding(3, 0, 0, 0);
        }

        /// <summary>The object in the owner's Items this check box stands for.</summary>
        public object ComboBoxItem { get; private set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            _Owner.Item_CheckedChanged(this, e);
        }
    }

    public class CheckBoxComboBox : ComboBox
    {
        private readonly CheckBoxComboBoxItemList _CheckBoxItems = new CheckBoxComboBoxItemList();
        private ToolStripDropDown _Popup;
        private Panel _PopupPanel;

        /// <summary>Raised with the CheckBoxComboBoxItem as sender whenever an item's Checked changes.</summary>
        public event EventHandler CheckBoxCheckedChanged;

        public CheckBoxComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            // keep the ComboBox's own list as small as possible: our popup replaces it
            DropDownHeight = 1;
            IntegralHeight = false;
        }

        /// <summary>The check boxes, index-aligned with Items (brought in line whenever read).</summary>
        public CheckBoxComboBoxItemList CheckBoxItems
        {
            get
            {
                Synchronise_Items();
                return _CheckBoxItems;
            }
        }

        /// <summary>Makes CheckBoxItems match Items: keeps the check box of an unchanged item (and its
        /// Checked state), creates one for each new item, drops those of removed items.</summary>
        private void Synchronise_Items()
        {
            int n = Items.Count;
            bool aligned = _CheckBoxItems.Count == n;
            for (int i = 0; aligned && i < n; i++)
            {
                if (!ReferenceEquals(_CheckBoxItems[i].ComboBoxItem, Items[i])) aligned = false;
            }
            if (aligned) return;

            List<CheckBoxComboBoxItem> old = new List<CheckBoxComboBoxItem>(_CheckBoxItems);
            _CheckBoxItems.Clear();
            for (int i = 0; i < n; i++)
            {
                object item = Items[i];
                int k = old.FindIndex(c => ReferenceEquals(c.ComboBoxItem, item));
                if (k < 0) k = old.FindIndex(c => Equals(c.ComboBoxItem, item));
                if (k >= 0)
                {
                    _CheckBoxItems.Add(old[k]);
                    old.RemoveAt(k);
                }
                else
                {
                    _CheckBoxItems.Add(new CheckBoxComboBoxItem(this, item));
                }
            }
            foreach (CheckBoxComboBoxItem gone in old)
            {
                if (gone.Parent != null) gone.Parent.Controls.Remove(gone);
                gone.Dispose();
            }
        }

        /// <summary>The checked items' texts joined by ", ".</summary>
        private string Get_Checked_Text()
        {
            List<string> texts = new List<string>();
            foreach (CheckBoxComboBoxItem cb in _CheckBoxItems)
            {
                if (cb.Checked) texts.Add(cb.Text);
            }
            return string.Join(", ", texts);
        }

        internal void Item_CheckedChanged(CheckBoxComboBoxItem item, EventArgs e)
        {
            // the text first, so that a handler setting Text itself has the last word
            Text = Get_Checked_Text();
            CheckBoxCheckedChanged?.Invoke(item, e);
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // close the ComboBox's own list and show the check boxes instead
            BeginInvoke((MethodInvoker)delegate
            {
                DroppedDown = false;
                Show_Popup();
            });
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // the text follows the check boxes; it is not typed
            e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4)
            {
                e.Handled = true;
                Show_Popup();
                return;
            }
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) e.Handled = true;
            // nor picked with the arrow keys: only the check boxes change it
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown) return;
            base.OnKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // the wheel does not pick an item either: the text stays what the check boxes say
        }

        /// <summary>Opens the drop-down of check boxes below the combo.</summary>
        public void Show_Popup()
        {
            Synchronise_Items();
            if (_Popup == null)
            {
                _PopupPanel = new Panel();
                _PopupPanel.AutoScroll = true;
                _PopupPanel.BackColor = SystemColors.Window;
                _PopupPanel.BorderStyle = BorderStyle.FixedSingle;
                ToolStripControlHost host = new ToolStripControlHost(_PopupPanel);
                host.Margin = Padding.Empty;
                host.Padding = Padding.Empty;
                host.AutoSize = false;
                host.ControlAlign = ContentAlignment.TopLeft;
                _Popup = new ToolStripDropDown();
                _Popup.Padding = Padding.Empty;
                _Popup.AutoClose = true;
                _Popup.Items.Add(host);
            }

            int rowHeight = Math.Max(ItemHeight, Font.Height) + 4;
            int width = Math.Max(Width, 60);
            _PopupPanel.SuspendLayout();
            _PopupPanel.Controls.Clear();
            for (int i = 0; i < _CheckBoxItems.Count; i++)
            {
                CheckBoxComboBoxItem cb = _CheckBoxItems[i];
                cb.Font = Font;
                cb.BackColor = SystemColors.Window;
                cb.SetBounds(0, i * rowHeight, width - 2 - SystemInformation.VerticalScrollBarWidth, rowHeight);
                _PopupPanel.Controls.Add(cb);
            }
            _PopupPanel.ResumeLayout();

            int visibleRows = Math.Max(1, Math.Min(_CheckBoxItems.Count, Math.Max(MaxDropDownItems, 8)));
            Size size = new Size(width, visibleRows * rowHeight + 2);
            _PopupPanel.Size = size;
            _Popup.Items[0].Size = size;
            _Popup.Size = new Size(size.Width + 2, size.Height + 4);
            _Popup.Show(this, new System.Drawing.Point(0, Height));
        }

        /// <summary>Closes the drop-down of check boxes if it is open.</summary>
        public void Hide_Popup()
        {
            if (_Popup != null && _Popup.Visible) _Popup.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _Popup != null)
            {
                _Popup.Dispose();
                _Popup = null;
            }
            base.Dispose(disposing);
        }
    }
}
