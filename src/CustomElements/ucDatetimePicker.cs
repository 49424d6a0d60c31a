/*
 * A DateTimePicker with a hint label that stays hidden until SetHint gives it text. The date is
 * read and written straight through the picker's Value.
 */
using System;
using System.Windows.Forms;

namespace ID_Office_360.src.CustomElements
{
    public partial class ucDatetimePicker : UserControl
    {

        public ucDatetimePicker()
        {
            InitializeComponent();
        }

        public DateTime GetDatetimeFromPicker()
        {
            return dateTimePicker.Value;
        }

        public void SetDateTimePicker(DateTime dateTime)
        {
            dateTimePicker.Value = dateTime;
        }

        public void SetHint(string hint)
        {
            lbHint.Text = hint;
            lbHint.Visible = true;
            this.Update();
        }
    }
}
