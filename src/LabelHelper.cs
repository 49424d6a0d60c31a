/*
 * Measures a label's text width with fixed padding, and switches a label to bold text in a
 * highlight colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ID_Office_360
{
    public static class LabelHelper
    {
        public static int GetTextWidth(Label label)
        {
            // The width gets 20 pixels of padding, so text measuring 80 px wide returns 100.
            return TextRenderer.MeasureText(label.Text, new Font(label.Font.FontFamily,label.Font.Size, label.Font.Style)).Width + 20;
        }

        public static void SetLabelHighlight(ref Label label, Color highlight)
        {
            label.Font = new Font(label.Font.Name, label.Font.Size, FontStyle.Bold);
            label.ForeColor = highlight;
        }
    }
}
