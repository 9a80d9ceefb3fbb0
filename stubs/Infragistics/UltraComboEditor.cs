// Stand-in for Infragistics.Win.UltraWinEditors.UltraComboEditor (Infragistics NetAdvantage):
// an editable drop-down whose items pair a data value with the text shown, built on a ComboBox.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText)
        {
            DataValue = dataValue;
            DisplayText = displayText;
        }

        public object DataValue { get; }

        public string DisplayText { get; }

        public override string ToString()
        {
            return DisplayText;
        }
    }

    public class ValueListItemsCollection : Collection<ValueListItem>
    {
        private readonly ComboBox combo;

        internal ValueListItemsCollection(ComboBox combo)
        {
            this.combo = combo;
        }

        public ValueListItem Add(object dataValue, string displayText)
        {
            ValueListItem item = new ValueListItem(dataValue, displayText);
            Add(item);
            return item;
        }

        protected override void InsertItem(int index, ValueListItem item)
        {
            base.InsertItem(index, item);
            combo.Items.Insert(index, item);
        }

        protected override void SetItem(int index, ValueListItem item)
        {
            base.SetItem(index, item);
            combo.Items[index] = item;
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            combo.Items.RemoveAt(index);
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            combo.Items.Clear();
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// Value is the selected item's data value. Setting Value selects the item holding that
    /// value; a value no item holds is shown as text and kept. Typed text that names no item
    /// becomes the value itself. ValueChanged is raised whenever Value changes.
    /// </summary>
    public class UltraComboEditor : Control, ISupportInitialize
    {
        private readonly ComboBox combo;
        private object value;
        private bool updating;

        public UltraComboEditor()
        {
            combo = new ComboBox();
            combo.DropDownStyle = ComboBoxStyle.DropDown;
            combo.Dock = DockStyle.Fill;
            combo.SelectedIndexChanged += ComboChanged;
            combo.TextChanged += ComboChanged;
            Controls.Add(combo);
            Items = new ValueListItemsCollection(combo);
            Size = new Size(144, 21);
        }

        public event EventHandler ValueChanged;

        public ValueListItemsCollection Items { get; }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; }
        }

        public object Value
        {
            get { return value; }
            set
            {
                updating = true;
                try
                {
                    int index = IndexOfValue(value);
                    if (index >= 0)
                    {
                        combo.SelectedIndex = index;
                    }
                    else
                    {
                        combo.SelectedIndex = -1;
                        combo.Text = value == null ? "" : value.ToString();
                    }
                }
                finally
                {
                    updating = false;
                }
                SetValue(value);
            }
        }

        public override string Text
        {
            get { return combo.Text; }
            set { combo.Text = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private int IndexOfValue(object dataValue)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                if (Equals(Items[i].DataValue, dataValue))
                {
                    return i;
                }
            }
            return -1;
        }

        private void ComboChanged(object sender, EventArgs e)
        {
            if (updating)
            {
                return;
            }
            object newValue = null;
            if (combo.SelectedIndex >= 0 && combo.SelectedIndex < Items.Count)
            {
                newValue = Items[combo.SelectedIndex].DataValue;
            }
            else if (combo.Text.Length > 0)
            {
                newValue = combo.Text;
                foreach (ValueListItem item in Items)
                {
                    if (item.DisplayText == combo.Text)
                    {
                        newValue = item.DataValue;
                        break;
                    }
                }
            }
            SetValue(newValue);
        }

        private void SetValue(object newValue)
        {
            if (Equals(newValue, value))
            {
                return;
            }
            value = newValue;
            OnValueChanged(EventArgs.Empty);
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }
    }
}
