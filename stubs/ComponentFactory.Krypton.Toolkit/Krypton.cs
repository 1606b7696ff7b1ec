// Stand-in for the Krypton Toolkit, which no package registry serves here: plain Windows Forms
// controls under the names and with the members that TfsHelper's forms use, without Krypton's look.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonForm : Form
    {
    }

    public class KryptonDateTimePicker : DateTimePicker
    {
        /// <summary>
        /// Only stored in this stub; in Krypton it sets the date that the drop-down calendar marks
        /// as today.
        /// </summary>
        public DateTime CalendarTodayDate { get; set; }
    }

    public class KryptonDataGridView : DataGridView
    {
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ButtonValues(this);
        }

        public ButtonValues Values { get; }

        public class ButtonValues
        {
            readonly Button button;

            public ButtonValues(Button button)
            {
                this.button = button;
            }

            public string Text
            {
                get { return button.Text; }
                set { button.Text = value; }
            }
        }
    }

    public static class KryptonMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) =>
            MessageBox.Show(text, caption, buttons, icon);
    }

    /// <summary>
    /// A column of DateTime cells, shown and typed in CustomFormat when Format is Custom.
    /// </summary>
    public class KryptonDataGridViewDateTimePickerColumn : DataGridViewColumn
    {
        public KryptonDataGridViewDateTimePickerColumn() : base(new DateTimeCell())
        {
        }

        public DateTime CalendarTodayDate { get; set; }
        public bool Checked { get; set; }
        public string CustomFormat { get; set; }
        public DateTimePickerFormat Format { get; set; }

        /// <summary>
        /// Edited as plain text and parsed with ParseExact, which throws on text that does not fit
        /// the pattern, whereas Krypton edits these cells with a date-time picker control.
        /// </summary>
        class DateTimeCell : DataGridViewTextBoxCell
        {
            string Pattern
            {
                get
                {
                    var column = (KryptonDataGridViewDateTimePickerColumn)OwningColumn;
                    return column.Format == DateTimePickerFormat.Custom ? column.CustomFormat : "G";
                }
            }

            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context) =>
                value is DateTime date ? date.ToString(Pattern, CultureInfo.CurrentCulture) : "";

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter) =>
                DateTime.ParseExact((string)formattedValue, Pattern, CultureInfo.CurrentCulture);
        }
    }
}
