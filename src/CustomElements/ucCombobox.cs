/*
 * Wraps a ComboBox with a hint label and a hand-painted rounded border. The two InitCombobox
 * overloads reload the items with the SelectedIndexChanged handler detached, so filling the list
 * notifies no one. Changes made after that are forwarded to a user-settings control and a customer
 * control, when either has been attached through its Init method. Enter and Leave set the enter
 * flag and repaint, so the border and hint take the primary colour while the list has focus.
 */
using ID_Office_360.src.Colors;
using ID_Office_360.src.CustomerData;
using ID_Office_360.src.Settings;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace ID_Office_360.src.CustomElements
{
    public partial class ucCombobox : UserControl
    {
        private ucUserSettings userSettings;
        /// <summary>
        /// Receives IndexChanged calls only for changes made while the list has focus, and only
        /// when SetEditCombo has not been called.
        /// </summary>
        private ucAddNewCustomer addCustomer;
        private bool isEditCombo = false;
        /// <summary>
        /// Read by the paint handler; true between the Enter and Leave events.
        /// </summary>
        private bool enter;

        public ucCombobox()
        {
            InitializeComponent();
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
        }

        public void SetAutoComplete()
        {
            cbSelection.AutoCompleteSource = AutoCompleteSource.ListItems;
            cbSelection.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        public void SetStyle(ComboBoxStyle style)
        {
            cbSelection.DropDownStyle = style;
        }

        public void SetHint(string hint)
        {
            lbHint.Text = hint;
        }

        /// <summary>
        /// Returns "" when nothing is selected. Unlike GetSelectedText, it ignores any text typed
        /// into an editable style.
        /// </summary>
        public string GetText()
        {
            if (cbSelection.SelectedIndex == -1)
            {
                return "";
            }
            return cbSelection.SelectedItem.ToString();
        }

        public string GetSelectedText()
        {
            return cbSelection.Text;
        }

        /// <summary>
        /// An index at or beyond the list length falls back to 0; for example, index 5 on three
        /// items selects the first one. An index of -1 clears the selection. An empty list leaves
        /// nothing selected.
        /// </summary>
        public void InitCombobox(List<string> elements, int selectedIndex)
        {
            cbSelection.SelectedIndexChanged -= cbSelection_SelectedIndexChanged;

            cbSelection.Items.Clear();
            if (elements.Count > 0)
            {
                foreach (string element in elements)
                {
                    cbSelection.Items.Add(element);
                }

                if (selectedIndex < elements.Count)
                {
                    cbSelection.SelectedIndex = selectedIndex;
                }
                else
                {
                    cbSelection.SelectedIndex = 0;
                }
            }
            cbSelection.SelectedIndexChanged += cbSelection_SelectedIndexChanged;
        }

        public void InitUserSettingsControl(ucUserSettings user)
        {
            userSettings = user;
        }

        public void InitCustomerControl(ucAddNewCustomer customer)
        {
            addCustomer = customer;
        }

        public void SetEditCombo()
        {
            isEditCombo = true;
        }

        public void InitCombobox(List<string> elements, string selectedIndex)
        {
            cbSelection.SelectedIndexChanged -= cbSelection_SelectedIndexChanged;
            // With the handler detached, clearing and refilling does not call the attached
            // controls.
            cbSelection.Items.Clear();

            //Combobox deaktiviert? Label statt Combobox Werte aktualisieren
            if (!cbSelection.Enabled)
            {
                // While the list is disabled, the first Label in the container mirrors the
                // selection, so it is blanked before reloading.
                foreach (Control element in pnCbContainer.Controls)
                {
                    if (element is Label)
                    {
                        (element as Label).Text = "";
                        break;
                    }
                }
            }


            if (elements.Count > 0)
            {
                foreach (string element in elements)
                {
                    // Null entries are skipped, so item positions can differ from list positions;
                    // for example, ["a", null, "b"] gives items a and b at 0 and 1.
                    if (element != null)
                    {
                        cbSelection.Items.Add(element);
                    }
                }

                // Selects the item whose full text equals the given string, or the first item if
                // there is none; for example, "x" missing from ["a","b"] selects "a".
                cbSelection.SelectedIndex = cbSelection.FindStringExact(selectedIndex) != -1 ? cbSelection.FindStringExact(selectedIndex) : 0;

                //Combobox deaktiviert? Label statt Combobox Werte aktualisieren
                if (!cbSelection.Enabled)
                {
                    foreach (Control element in pnCbContainer.Controls)
                    {
                        if (element is Label)
                        {
                            (element as Label).Text = cbSelection.SelectedItem.ToString();
                            break;
                        }
                    }
                }
            }

            cbSelection.SelectedIndexChanged += cbSelection_SelectedIndexChanged;
        }

        #region GUI
        private void cbSelection_Enter(object sender, EventArgs e)
        {
            lbHint.ForeColor = ColorCodes.Primary;
            enter = true;
            pnCbContainer.Refresh();
        }

        private void cbSelection_Leave(object sender, EventArgs e)
        {
            lbHint.ForeColor = ColorCodes.Medium_Emphasis;
            enter = false;
            pnCbContainer.Refresh();
        }
        #endregion

        private void cbSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The user-settings control is told of every change that occurs while the handler is
            // attached, whether or not the list has focus.
            if (userSettings != null)
            {
                userSettings.RoleSelectionChanged();
            }

            if (cbSelection.Focused)
            {
                if (addCustomer != null)
                {
                    if (!isEditCombo)
                    {
                        addCustomer.IndexChanged();
                    }
                }
            }
        }

        private void cbSelection_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void ucCombobox_EnabledChanged(object sender, EventArgs e)
        {
            if (Enabled)
            {
                lbHint.ForeColor = ColorCodes.Medium_Emphasis;
            }
            else
            {
                // A disabled control paints its hint in the same near-white as the disabled fill,
                // so the hint effectively disappears.
                lbHint.ForeColor = Color.FromArgb(250, 250, 250);
            }
        }

        private void pnCbContainer_Paint(object sender, PaintEventArgs e)
        {
            Control pnControl = sender as Control;

            int triangleSize = 10;

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;

            // The border is near-white when disabled and black otherwise, and the primary colour
            // while focused overrides both.
            Color pencolor = Enabled ? ColorCodes.Black : Color.FromArgb(250, 250, 250);

            if (enter)
            {
                pencolor = ColorCodes.Primary;
            }

            Color fillcolor = Enabled ? Color.White : Color.FromArgb(250, 250, 250);

            GraphicsPath gp = new GraphicsPath();

            // Four 10-pixel corner arcs go clockwise from top-left. The right and bottom arcs are
            // set 2 pixels in so the 1-pixel pen stays inside the panel; on a 152×34 panel the
            // right arcs start at x=140 and the bottom arcs at y=22.
            gp.AddArc(0, 0, triangleSize, triangleSize, 180, 90);
            gp.AddArc(pnControl.Width - triangleSize - 2, 0, triangleSize, triangleSize, 270, 90);
            gp.AddArc(pnControl.Width - triangleSize - 2, pnControl.Height - triangleSize - 2, triangleSize, triangleSize, 0, 90);
            gp.AddArc(0, pnControl.Height - triangleSize - 2, triangleSize, triangleSize, 90, 90);
            // Closes the outline along the left edge back up to the first arc.
            gp.AddLine(0, pnControl.Height - triangleSize, 0, triangleSize / 2);

            e.Graphics.FillPath(new SolidBrush(fillcolor), gp);
            e.Graphics.DrawPath(new Pen(pencolor, 1), gp);
        }
    }
}
