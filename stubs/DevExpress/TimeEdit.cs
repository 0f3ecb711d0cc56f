// Stand-in for the DevExpress time editor (TimeEdit, its Properties and EditorButton), which no
// registry here serves: only the members that frmMain and its designer use. The editing itself is
// Windows Forms' DateTimePicker, shown as an up-down time field.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Time;
            ShowUpDown = true;
            Properties = new RepositoryItemTimeEdit(this);
        }

        public RepositoryItemTimeEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDateTime(value); }
        }
    }

    public class RepositoryItemTimeEdit : ISupportInitialize
    {
        public RepositoryItemTimeEdit(DateTimePicker editor)
        {
            Buttons = new List<Controls.EditorButton>();
            Mask = new MaskProperties(editor);
        }

        public List<Controls.EditorButton> Buttons { get; private set; }
        public MaskProperties Mask { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class MaskProperties
    {
        private readonly DateTimePicker editor;

        public MaskProperties(DateTimePicker editor)
        {
            this.editor = editor;
        }

        /// <summary>
        /// A standard date and time format such as "t" (short time): the picker shows that pattern.
        /// </summary>
        public string EditMask
        {
            set
            {
                editor.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(value[0])[0];
                editor.Format = DateTimePickerFormat.Custom;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
    }
}
