// Stands in for the Sunny.UI control library: the plain controls, each derived from its nearest
// WinForms control, with only the Sunny.UI members the plug-in's forms use.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Sunny.UI
{
    /// <summary>主题样式</summary>
    public enum UIStyle
    {
        /// <summary>
        /// Only Custom is defined here, while Sunny.UI's UIStyle also lists its built-in colour
        /// themes.
        /// </summary>
        Custom
    }

    public class UIPanel : Panel
    {
        /// <summary>
        /// TextAlignment and ZoomScaleRect are only stored in this stub and nothing reads them,
        /// whereas Sunny.UI draws the control's text at TextAlignment and uses ZoomScaleRect when
        /// it rescales forms. The same holds for these properties on the other controls here.
        /// </summary>
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIFlowLayoutPanel : FlowLayoutPanel
    {
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    /// <summary>带标题的分组框，标题即 Text</summary>
    public class UIGroupBox : GroupBox
    {
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    /// <summary>带标题栏的面板，标题即 Text</summary>
    public class UITitlePanel : GroupBox
    {
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIButton : Button
    {
        public Font TipsFont { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    /// <summary>带图标的按钮</summary>
    public class UISymbolButton : UIButton
    {
    }

    public class UITextBox : TextBox
    {
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        /// <summary>输入框为空时的提示文字</summary>
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIRichTextBox : RichTextBox
    {
        public Color FillColor { get { return BackColor; } set { BackColor = value; } }
        public bool ShowText { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        public Color FillColor { get { return BackColor; } set { BackColor = value; } }
        public int FilterMaxCount { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public delegate void OnValueChanged(object sender, bool value);
        /// <summary>勾选状态改变</summary>
        public event OnValueChanged ValueChanged;
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, Checked);
        }
    }

    public class UIRadioButton : RadioButton
    {
        public delegate void OnValueChanged(object sender, bool value);
        /// <summary>选中状态改变</summary>
        public event OnValueChanged ValueChanged;
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ValueChanged?.Invoke(this, Checked);
        }
    }

    /// <summary>日期时间选择框，Text 固定为 yyyy-MM-dd HH:mm:ss</summary>
    public class UIDatetimePicker : DateTimePicker
    {
        private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        public UIDatetimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = DateTimeFormat;
        }

        public override string Text
        {
            get { return Value.ToString(DateTimeFormat, CultureInfo.InvariantCulture); }
            set
            {
                DateTime d;
                if (DateTime.TryParseExact(value, DateTimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                    Value = d;
            }
        }

        public Color FillColor { get; set; }
        public int MaxLength { get; set; }
        public int SymbolDropDown { get; set; }
        public int SymbolNormal { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIProcessBar : ProgressBar
    {
    }

    public class UIDataGridView : DataGridView
    {
        /// <summary>当前行序号，-1 为不选</summary>
        public int SelectedIndex
        {
            get { return CurrentRow == null ? -1 : CurrentRow.Index; }
            set
            {
                if (value >= 0 && value < RowCount && ColumnCount > 0) CurrentCell = Rows[value].Cells[0];
                else ClearSelection();
            }
        }

        /// <summary>奇数行（斑马纹）底色</summary>
        public Color StripeOddColor
        {
            get { return AlternatingRowsDefaultCellStyle.BackColor; }
            set { AlternatingRowsDefaultCellStyle.BackColor = value; }
        }

        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITabControl : TabControl
    {
    }

    public class UISplitContainer : SplitContainer
    {
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
    }
}
