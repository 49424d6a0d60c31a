// Stand-in for the outside layout editor and renderer of the -LE route (not on these machines, and
// its layout format is not shown by the program). A layout here is plain text: each line is drawn on
// the card, [column] is a database field, [CARDID] the card number, [UID1]/[UID2] the chip numbers of
// the first/second transponder, and [column w:h] marks the picture with its aspect ratio.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ID_Office_360.src.Database;

namespace ID_Office_360.src.LayoutEditor
{
    public static class LayoutEditorWrapper
    {
        private static readonly Regex field = new Regex(@"\[([^\[\]\s]+)(?: (\d+):(\d+))?\]");

        /// <summary>
        /// The variable fields of a layout, without values.
        /// </summary>
        public static List<VarFieldDesc> GetVarFieldsFromLayout(string layout)
        {
            var fields = new List<VarFieldDesc>();
            foreach (Match m in field.Matches(layout ?? ""))
            {
                string name = m.Groups[1].Value;
                var desc = new VarFieldDesc { originalText = m.Value, dbFieldName = name, valFormList = new List<VarFieldValueFormat>() };
                if (name == "CARDID")
                    desc.varFieldType = EVarFieldType.EVFT_CARDID;
                else if (name == "UID1" || name == "UID2")
                {
                    desc.varFieldType = EVarFieldType.EVFT_UID;
                    desc.uidTransponderID = name == "UID1" ? 0 : 1;
                }
                else
                {
                    desc.varFieldType = EVarFieldType.EVFT_DB;
                    desc.valFormList.Add(new VarFieldValueFormat { type = VarFieldValType.DBColumn, columnName = name });
                }
                fields.Add(desc);
            }
            return fields;
        }

        /// <summary>
        /// The variable fields with the record's values; the picture column gets the picture (Base64).
        /// </summary>
        public static List<VarFieldDesc> FillVarFieldDescValues(string layout, CCustomerData data, string pictureColumn, string pictureBase64)
        {
            var fields = GetVarFieldsFromLayout(layout);
            foreach (var desc in fields)
            {
                string name = desc.varFieldType == EVarFieldType.EVFT_CARDID ? ESystemField.sys_cardId.ToString() : desc.dbFieldName;
                if (name == pictureColumn)
                    desc.value = pictureBase64;
                else if (data != null)
                {
                    var customer = data.customerDataList.FirstOrDefault(c => c.column.name == name);
                    var system = data.systemDataList.FirstOrDefault(s => s.column.systemFieldName == name || s.column.systemField.ToString() == name);
                    desc.value = customer != null ? customer.value?.ToString() : system?.displayValue;
                }
            }
            return fields;
        }

        /// <summary>
        /// The aspect ratio the layout gives the picture column, 0:0 where it gives none.
        /// </summary>
        public static ImageRatio GetImageRatio(string layout, string pictureColumn)
        {
            foreach (Match m in field.Matches(layout ?? ""))
            {
                if (m.Groups[1].Value == pictureColumn && m.Groups[2].Success)
                    return new ImageRatio { w = int.Parse(m.Groups[2].Value), h = int.Parse(m.Groups[3].Value) };
            }
            return new ImageRatio();
        }

        /// <summary>
        /// Draws the card (85.6 x 54 mm at 300 dpi): the picture at the right, the text lines with the
        /// field values at the left.
        /// </summary>
        public static Bitmap GetPreviewImage(string layout, List<VarFieldDesc> fields)
        {
            var bmp = new Bitmap(1011, 638);
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font("Arial", 36, GraphicsUnit.Pixel))
            {
                g.Clear(Color.White);
                float y = 40;
                foreach (string line in (layout ?? "").Split('\n'))
                {
                    string text = line.TrimEnd('\r');
                    foreach (var desc in fields)
                    {
                        if (!text.Contains(desc.originalText))
                            continue;
                        Image picture = ToImage(desc.value);
                        if (picture != null)
                        {
                            g.DrawImage(picture, new Rectangle(700, 40, 270, 360));
                            text = text.Replace(desc.originalText, "");
                        }
                        else
                            text = text.Replace(desc.originalText, desc.value ?? "");
                    }
                    g.DrawString(text, font, Brushes.Black, 40, y);
                    y += 48;
                }
            }
            return bmp;
        }

        private static Image ToImage(string base64)
        {
            try
            {
                return string.IsNullOrEmpty(base64) || base64.Length < 64 ? null : Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Prints the card to the printer named.
        /// </summary>
        public static void PrintLayout(IntPtr parent, string layout, List<VarFieldDesc> fields, string printerName, int startJob, int endJob, bool withOffset)
        {
            using (var card = GetPreviewImage(layout, fields))
            using (var doc = new PrintDocument())
            {
                doc.PrinterSettings.PrinterName = printerName;
                doc.PrintPage += (s, e) => e.Graphics.DrawImage(card, new RectangleF(withOffset ? 4 : 0, withOffset ? 4 : 0, 337, 213));
                doc.Print();
            }
        }

        /// <summary>
        /// The editor: a plain window with the layout text and the database fields to insert.
        /// </summary>
        public static void OpenLayoutEditor(IntPtr parent, ref string layout, List<string> dbFields, string layoutName, string unused, string language)
        {
            using (var form = new Form { Text = layoutName, Width = 700, Height = 500, StartPosition = FormStartPosition.CenterParent })
            {
                var text = new TextBox { Multiline = true, Dock = DockStyle.Fill, Text = (layout ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n"), ScrollBars = ScrollBars.Both };
                var fieldList = new ListBox { Dock = DockStyle.Right, Width = 200 };
                fieldList.Items.AddRange((dbFields ?? new List<string>()).Cast<object>().ToArray());
                fieldList.DoubleClick += (s, e) => text.SelectedText = "[" + fieldList.SelectedItem + "]";
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Controls.Add(text);
                form.Controls.Add(fieldList);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                if (form.ShowDialog() == DialogResult.OK)
                    layout = text.Text;
            }
        }
    }
}
