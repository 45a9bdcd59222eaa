// Stands in for the Sunny.UI control library: UIRadioButtonGroup and UICheckBoxGroup, group boxes
// that show their Items as radio buttons / check boxes; the radio group raises ValueChanged(sender, index, text).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>选项列表，AddRange 后通知所属分组重排按钮</summary>
    public class UIGroupItems : Collection<object>
    {
        private readonly Action changed;

        internal UIGroupItems(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(IEnumerable<object> items)
        {
            foreach (object item in items) Items.Add(item);
            changed();
        }
    }

    /// <summary>把 Items 排成一组按钮的分组框</summary>
    public abstract class UIButtonGroup<T> : UIGroupBox where T : ButtonBase, new()
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
        private Size itemSize = new Size(150, 35);
        protected readonly List<T> Buttons = new List<T>();

        protected UIButtonGroup()
        {
            Items = new UIGroupItems(CreateButtons);
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
        }

        public UIGroupItems Items { get; private set; }

        /// <summary>每个选项按钮的大小</summary>
        public Size ItemSize
        {
            get { return itemSize; }
            set { itemSize = value; foreach (T b in Buttons) b.Size = value; }
        }

        protected virtual void Hook(T button, int index) { }

        private void CreateButtons()
        {
            foreach (T b in Buttons) b.Dispose();
            Buttons.Clear();
            panel.Controls.Clear();
            for (int i = 0; i < Items.Count; i++)
            {
                T b = new T { Text = Convert.ToString(Items[i]), Size = itemSize, Margin = new Padding(2) };
                Hook(b, i);
                Buttons.Add(b);
                panel.Controls.Add(b);
            }
        }
    }

    /// <summary>单选按钮组</summary>
    public class UIRadioButtonGroup : UIButtonGroup<RadioButton>
    {
        public delegate void OnValueChanged(object sender, int index, string text);
        /// <summary>选中项改变</summary>
        public event OnValueChanged ValueChanged;

        private int selectedIndex = -1;

        /// <summary>选中项序号，-1 为不选</summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < Buttons.Count; i++) Buttons[i].Checked = i == value;
                ValueChanged?.Invoke(this, value, value >= 0 && value < Items.Count ? Convert.ToString(Items[value]) : "");
            }
        }

        protected override void Hook(RadioButton button, int index)
        {
            button.Checked = index == selectedIndex;
            button.CheckedChanged += (s, e) => { if (button.Checked) SelectedIndex = index; };
        }
    }

    /// <summary>复选框组</summary>
    public class UICheckBoxGroup : UIButtonGroup<CheckBox>
    {
        /// <summary>第 index 项是否勾选</summary>
        public bool GetItemCheckState(int index)
        {
            return Buttons[index].Checked;
        }

        /// <summary>勾选或取消第 index 项</summary>
        public void SetItemCheckState(int index, bool isChecked)
        {
            // Ticking a box in this stub raises no group event, unlike Sunny.UI's UICheckBoxGroup,
            // which has a ValueChanged event.
            Buttons[index].Checked = isChecked;
        }
    }
}
