/*
 * Builds and runs one collapsible filter panel for a single column. FillFilterElements reads the
 * given DbFilterElement, fills the flow panel with checkboxes, date pickers or a search box chosen
 * by column kind, pre-checks them from the filter's saved state and sums their heights into
 * boxSum. Clicking the arrow or double-clicking the title toggles between the header height and
 * header plus that sum. While the user edits, CheckedChanged handlers uncheck choices that exclude
 * each other. SaveSelection reads the check states back by tag and writes filter type, condition
 * and values into the same filter object, and ResetSelection clears everything to NONE; both need
 * FillFilterElements to have run first, since they use filterElement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.Database;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Colors;
using ID_Office_360.src.Language;

namespace ID_Office_360.src.CustomerData
{
    public partial class ucFilterElement : UserControl
    {
        /// <summary>
        /// Height of the control when only the header row shows. It equals the designer's initial
        /// control height, and the expanded height is this plus boxSum.
        /// </summary>
        private int collapsedHeight = 33;

        /// <summary>
        /// True while the option list is shown. CheckForSelection leaves the title colour alone
        /// while this is true, so selection highlighting only appears on the collapsed header.
        /// </summary>
        private bool expand = false;
        /// <summary>
        /// Sum of the heights of the controls added to the flow panel, plus a 30-pixel gap after
        /// each set of date pickers. FillFilterElements resets it to zero and every builder only
        /// adds to it; control margins and the flow panel's top padding are not counted.
        /// </summary>
        private int boxSum = 0;

        /// <summary>
        /// Card types offered by the card type filter. FillFilterElements replaces this list with
        /// its argument, which may be null, and SaveSelection walks it to turn checked names back
        /// into card type ids.
        /// </summary>
        private List<IDO360_CardType> cardtypes = new List<IDO360_CardType>();

        // Create Labels
        private string nullValue = LocaleWrapper.GetMsg(localeComponent.Without);
        /// <summary>
        /// Together with nullValue, these localized strings serve both as visible captions and as
        /// the Tag that isSelected, GetDatetimeValue and the handlers match on. Tag lookups
        /// therefore assume these strings differ from each other and from every card type name.
        /// </summary>
        private string notNullValue = LocaleWrapper.GetMsg(localeComponent.With);


        // Labels for date checkboxes
        private string sDateSpec = LocaleWrapper.GetMsg(localeComponent.SpecificDate);
        /// <summary>
        /// Caption and tag of the 'from' checkbox and also the tag of its date picker; sharing the
        /// string lets GetDatetimeValue find the picker from the checkbox's tag.
        /// </summary>
        private string sDateFrom = LocaleWrapper.GetMsg(localeComponent.From);
        /// <summary>
        /// Caption and tag for the upper bound. When it is the only date box checked, SaveSelection
        /// falls through to DATETIME_TO.
        /// </summary>
        private string sDateTo = LocaleWrapper.GetMsg(localeComponent.To);

        /// <summary>
        /// Filter being edited. FillFilterElements sets it and reads its saved state to pre-check
        /// the controls; SaveSelection and ResetSelection write type, condition and values back
        /// into it, so it must be set before either of them is called.
        /// </summary>
        public DbFilterElement filterElement;

        /// <summary>
        /// Starts collapsed, with the downward arrow icon; the flow panel stays empty until
        /// FillFilterElements fills it.
        /// </summary>
        public ucFilterElement()
        {
            InitializeComponent();

            pnArrows.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.downwards_arrow_key_icon, ColorCodes.Disabled);
        }

        /// <summary>
        /// Toggles between collapsed and expanded. Expanding shows the other arrow icon, turns the
        /// title black and sizes the control to header plus boxSum; collapsing restores the down
        /// arrow and header height. Update forces an immediate repaint at the new size.
        /// </summary>
        private void pnArrows_Click(object sender, EventArgs e)
        {
            if (!expand)
            {
                expand = true;
                pnArrows.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.expand_arrow_icon, ColorCodes.Disabled);
                lbColumnName.ForeColor = ColorCodes.Black;
                // Example: a customer text column gets two checkboxes and a search box; if they
                // report heights of 24, 24 and 22, boxSum is 70 and the expanded control is 103
                // pixels tall.
                this.Height = boxSum + collapsedHeight;
                this.Update();
            }
            else
            {
                expand = false;
                pnArrows.BackgroundImage = SVGImporter.GetBitmap(Properties.Resources.downwards_arrow_key_icon, ColorCodes.Disabled);
                // expand is already false here, which lets CheckForSelection recolour the title:
                // primary colour if any checkbox is checked, black otherwise.
                CheckForSelection();
                this.Height = collapsedHeight;
                this.Update();
            }
        }
        
        // returns selected protocol user, action or cardtype
        private int GetSelectedValue()
        {
            // Stays 0 when no checkbox is checked. Each checkbox is expected to hold an int Tag,
            // as in the user, action and card type lists from FillProtocolElement; useSingleSelect
            // keeps at most one checked, and the first checked one wins.
            int value = 0;
            foreach (Control c in flowFilterElements.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox box = (CheckBox)c;
                    if(box.Checked)
                    {
                        // Unboxes the int id that FillProtocolElement stored as the Tag.
                        value = (int) box.Tag;
                        break;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Writes the state of a protocol column. Date columns map the specific, from and to
        /// checkboxes to a date filter type; any other protocol column stores the int tag of the
        /// checked entry as protocolValue. It is reached only from SaveSelection after FilterSet
        /// found a checked box, and it reads customerColumn, so protocol filters need a customer
        /// column.
        /// </summary>
        private void SaveProtocolFilter()
        {
            // protocolDate
            if (filterElement.customerColumn.type == DB_DataType.DATETIME)
            {
                // A specific date takes priority over a range. dateTimeChanged already unchecks
                // the range boxes when the specific date is checked, so the two are not normally
                // set together.
                if(isSelected(sDateSpec))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_SPECIFIC;
                    filterElement.specificDate = GetDatetimeValue(sDateSpec);
                    return;
                }

                // Both bounds are tested before the single-bound case, otherwise a from-to range
                // would be saved as DATETIME_FROM only.
                if (isSelected(sDateFrom) && isSelected(sDateTo))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_FROM_TO;
                    filterElement.dateFrom = GetDatetimeValue(sDateFrom);
                    filterElement.dateTo = GetDatetimeValue(sDateTo);
                    return;
                }

                if (isSelected(sDateFrom))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_FROM;
                    filterElement.dateFrom = GetDatetimeValue(sDateFrom);
                    return;
                }

                // No other box can be checked here: the protocol date panel holds only the
                // specific, from and to boxes, FilterSet found one checked, and the first two were
                // ruled out, so 'to' is the checked one.
                filterElement.condition = DbFilterCondition.VALUE;
                filterElement.filterType = DbFilterElementType.DATETIME_TO;
                filterElement.dateTo = GetDatetimeValue(sDateTo);
                return;
            }

            // User, action and card type entries: protocolValue becomes the Tag of the checked
            // box, so checking the entry whose Tag is 7 stores 7.
            filterElement.filterType = DbFilterElementType.OTHER;
            filterElement.condition = DbFilterCondition.VALUE;
            filterElement.protocolValue = GetSelectedValue();
        }

        /// <summary>
        /// Turns the current check states into the filter's type, condition and values. If no
        /// checkbox is checked the filter becomes NONE, whatever the search box holds. Otherwise
        /// protocol columns go to SaveProtocolFilter, and the rest split into card type, date/time
        /// and other columns, following the same split FillFilterElements used to choose the
        /// controls.
        /// </summary>
        public void SaveSelection()
        {
            if (!FilterSet())
            {
                filterElement.filterType = DbFilterElementType.NONE;
                return;
            }

            // check for protocol filter columns first
            if(filterElement.isProtocolFilter)
            {
                SaveProtocolFilter();
                return;
            }

            // system column
            if (filterElement.systemColumn != null && filterElement.systemColumn.systemField == ESystemField.sys_cardType)
            {
                // cardtype
                filterElement.filterType = DbFilterElementType.CARDTYPE;

                // Without and with are tested first. The handlers keep them exclusive of the card
                // type boxes, so when either one is checked the value list does not matter.
                if (isSelected(nullValue))
                {
                    filterElement.condition = DbFilterCondition.NULL;
                    return;
                }

                if (isSelected(notNullValue))
                {
                    filterElement.condition = DbFilterCondition.NOT_NULL;
                    return;
                }

                // A fresh list replaces the ids from any earlier save, so ids that are no longer
                // checked do not remain.
                filterElement.condition = DbFilterCondition.VALUE;                
                filterElement.cardTypeIds = new List<int>();

                // Card type checkboxes are tagged with the name, not the id, so each name is
                // looked up and mapped back through the cardtypes list, which must be non-null
                // here. Two card types with the same name both take the state of the first box
                // carrying that name.
                foreach (IDO360_CardType ct in cardtypes)
                {
                    if (isSelected(ct.name))
                    {
                        filterElement.cardTypeIds.Add(ct.cardTypeId);
                    }
                }
            }
            else if ((filterElement.customerColumn != null && filterElement.customerColumn.type == DB_DataType.DATETIME) || 
                     (filterElement.systemColumn != null && filterElement.systemColumn.type == DB_DataType.DATETIME)) // datetime
            {
                // Same order as in SaveProtocolFilter, with without and with tested first. These
                // use DATETIME_BASIC so that FillFilterElements can restore them separately from
                // the card type and other-column conditions when the panel is rebuilt.
                if (isSelected(nullValue))
                {
                    filterElement.condition = DbFilterCondition.NULL;
                    filterElement.filterType = DbFilterElementType.DATETIME_BASIC;
                    return;
                }

                if (isSelected(notNullValue))
                {
                    filterElement.condition = DbFilterCondition.NOT_NULL;
                    filterElement.filterType = DbFilterElementType.DATETIME_BASIC;
                    return;
                }

                if (isSelected(sDateSpec))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_SPECIFIC;
                    filterElement.specificDate = GetDatetimeValue(sDateSpec);
                    return;
                }

                if (isSelected(sDateFrom) && isSelected(sDateTo))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_FROM_TO;
                    filterElement.dateFrom = GetDatetimeValue(sDateFrom);
                    filterElement.dateTo = GetDatetimeValue(sDateTo);
                    return;
                }

                if (isSelected(sDateFrom))
                {
                    filterElement.condition = DbFilterCondition.VALUE;
                    filterElement.filterType = DbFilterElementType.DATETIME_FROM;
                    filterElement.dateFrom = GetDatetimeValue(sDateFrom);
                    return;
                }

                // Reached only when 'to' is the checked box: without, with, specific and from have
                // all been ruled out, and FilterSet found some box checked.
                filterElement.condition = DbFilterCondition.VALUE;
                filterElement.filterType = DbFilterElementType.DATETIME_TO;
                filterElement.dateTo = GetDatetimeValue(sDateTo);
                return;

            }
            else // other
            {
                // For text columns and for system fields of the default case, FillFilterElements
                // adds only the without and with checkboxes, so when without is not checked, with
                // is.
                filterElement.filterType = DbFilterElementType.OTHER;

                if (isSelected(nullValue))
                {
                    filterElement.condition = DbFilterCondition.NULL;
                    return;
                }

                // The search text is optional. With no text box in the panel, as for system fields
                // of the default case, notNullValue keeps its previous value; an empty text box
                // stores an empty string.
                filterElement.condition = DbFilterCondition.NOT_NULL;
                // Example: typing it's stores it''s. Only the first text box is read, and
                // FillFilterElements adds at most one.
                foreach (Control c in flowFilterElements.Controls)
                {
                    if (c is TextBox)
                    {
                        // escape single quotes by doubling them
                        filterElement.notNullValue = (c as TextBox).Text.Replace("'", "''");
                        return;
                    }
                }
            }
        }

        
        /// <summary>
        /// Returns the date of the picker whose Tag equals the given label, the same label as the
        /// checkbox that selected it. If no picker carries that tag, the current time is returned
        /// instead.
        /// </summary>
        private DateTime GetDatetimeValue(string tag)
        {
            DateTime date = System.DateTime.Now;

            foreach (Control c in flowFilterElements.Controls)
            {
                if (c is ucDatetimePicker)
                {
                    ucDatetimePicker picker = (ucDatetimePicker)c;
                    // Pickers are tagged with the same string as their checkbox, for example
                    // sDateFrom, which is how a checked 'from' box finds its date.
                    if ((picker.Tag as string).Equals(tag))
                    {
                        // Stops at the first matching picker.
                        date = picker.GetDatetimeFromPicker();
                        break;
                    }
                }
            }

            return date;
        }

        /// <summary>
        /// Reports the Checked state of the first checkbox whose Tag equals name, or false if there
        /// is none. Every checkbox Tag is read as a string, so this is used only on panels whose
        /// checkboxes all carry string tags; the int-tagged protocol lists are read through
        /// GetSelectedValue instead.
        /// </summary>
        private bool isSelected(string name)
        {
            bool isSelected = false;
            foreach (Control c in flowFilterElements.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox box = (CheckBox)c;
                    if ((box.Tag as string).Equals(name))
                    {
                        isSelected = box.Checked;
                        break;
                    }
                }
            }

            return isSelected;
        }

        /// <summary>
        /// Unchecks every checkbox and empties the search box, then recolours the title and sets
        /// the filter to NONE. Unchecking fires the CheckedChanged handlers, which act only when a
        /// box becomes checked, apart from notUseNullValueChanged, which disables the search box
        /// when 'with' is cleared. Date pickers keep their values; only their checkboxes are
        /// cleared.
        /// </summary>
        public void ResetSelection()
        {
            foreach (Control c in flowFilterElements.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox box = (CheckBox)c;
                    box.Checked = false;
                    this.Update();
                }
                else if (c is TextBox)
                {
                    (c as TextBox).Text = "";
                    this.Update();
                }
            }

            this.CheckForSelection();
            // Set directly because SaveSelection is not called here; filterElement must already be
            // assigned.
            filterElement.filterType = DbFilterElementType.NONE;
        }

        /// <summary>
        /// True if any checkbox is checked. Text in the search box does not count, so text typed
        /// while 'with' is unchecked is ignored by SaveSelection.
        /// </summary>
        private bool FilterSet()
        {
            bool isSet = false;
            foreach (Control c in flowFilterElements.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox box = (CheckBox)c;
                    if(box.Checked)
                    {
                        isSet = true;
                        break;
                    }
                }
            }
            return isSet;
        }


        /// <summary>
        /// Colours the title in the primary colour when at least one checkbox is checked and black
        /// otherwise, but only while collapsed. While expanded the title stays black as set by
        /// pnArrows_Click, and it is recoloured on the next collapse.
        /// </summary>
        public void CheckForSelection()
        {
            bool isSet = false;
            foreach (Control c in flowFilterElements.Controls)
            {
                if (c is CheckBox)
                {
                    CheckBox box = (CheckBox)c;
                    if (box.Checked)
                    {
                        isSet = true;
                        break;
                    }
                }
            }

            if (isSet)
            {
                if(!expand)
                {
                    lbColumnName.ForeColor = ColorCodes.Primary;
                }
                
            }
            else
            {
                if(!expand)
                {
                    lbColumnName.ForeColor = ColorCodes.Black;
                }                
            }
        }

        /// <summary>
        /// Builds the options for a protocol column, chosen by the customer column's name. Users,
        /// user actions and card types become single-choice lists tagged with their int ids, and
        /// the date column gets the specific, from and to controls. Other names add nothing. It
        /// adds to boxSum without resetting it, so it relies on FillFilterElements having zeroed
        /// boxSum first.
        /// </summary>
        private void FillProtocolElement()
        {
            // A new wrapper is created on every fill, so the user, action and layout lists are
            // read fresh from the system database each time the panel is rebuilt.
            DatabaseWrapper dbWrapper = new DatabaseWrapper(ConfigWrapper.GetConfigData(false).systemDBConfig);
            int boxH = 0;

            Font boxFont = new Font("Arial", 9.75f, FontStyle.Regular);
            Padding boxPad = new Padding(8, 0, 0, 0);

            switch (filterElement.customerColumn.name)
            {
                case "userId":
                    {                        
                        foreach (IDO360_User user in dbWrapper.GetUsers())
                        {
                            CheckBox checkbox = new CheckBox
                            {
                                AutoSize = false,
                                Font = boxFont,
                                Margin = boxPad,
                                Width = 200,
                                Text = user.userName,
                                Tag = user.userId
                            };

                            // The saved choice is checked before the handler is attached, so
                            // restoring it does not run useSingleSelect against the half-built
                            // list.
                            if(filterElement.protocolValue == user.userId)
                            {
                                checkbox.Checked = true;
                            }

                            // With useSingleSelect attached, checking a user unchecks every box
                            // with a different id.
                            checkbox.CheckedChanged += useSingleSelect;

                            boxH = checkbox.Height;
                            boxSum += boxH;

                            flowFilterElements.Controls.Add(checkbox);
                        }
                        break;
                    }

                case "userAction":
                    {
                        
                        // Each action's key becomes the Tag that useSingleSelect compares and
                        // SaveProtocolFilter stores as protocolValue; its value is used only as
                        // the caption.
                        foreach (KeyValuePair<int, string> action in dbWrapper.GetUserActions())
                        {
                            int actionId = action.Key;
                            string actionText = action.Value;
                            CheckBox checkbox = new CheckBox
                            {
                                AutoSize = false,
                                Font = boxFont,
                                Margin = boxPad,
                                Width = 200,
                                Text = actionText,
                                Tag = actionId
                            };

                            if (filterElement.protocolValue == actionId)
                            {
                                checkbox.Checked = true;
                            }

                            checkbox.CheckedChanged += useSingleSelect;

                            boxH = checkbox.Height;
                            boxSum += boxH;

                            flowFilterElements.Controls.Add(checkbox);
                        }
                        break;
                    }

                // No without or with boxes here, so any checked box is one of specific, from or
                // to, which SaveProtocolFilter relies on.
                case "protocolDate":
                    {
                        // Create specific date checkbox
                        CheckBox cbProtocolSpecific = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = sDateSpec,
                            Tag = sDateSpec
                        };
                        
                        // Restores the checkbox from the saved filter type; a FROM_TO filter
                        // checks both bound boxes below.
                        if(filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                        {
                            cbProtocolSpecific.Checked = true;
                        }

                        cbProtocolSpecific.CheckedChanged += dateTimeChanged;

                        boxH = cbProtocolSpecific.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cbProtocolSpecific);                        

                        // Create specific date picker
                        ucDatetimePicker dateSpec = new ucDatetimePicker();
                        // The picker shares the checkbox's tag so GetDatetimeValue can find it.
                        // Its fixed height of 25 is what boxSum counts, not its margins.
                        dateSpec.Tag = sDateSpec;
                        dateSpec.Height = 25;
                        dateSpec.Margin = new Padding(8, 2, 2, 2);

                        boxH = dateSpec.Height;
                        boxSum += boxH;

                        if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                        {
                            // Without a saved specific date, the picker keeps whatever value it
                            // starts with.
                            dateSpec.SetDateTimePicker(filterElement.specificDate);
                        }

                        flowFilterElements.Controls.Add(dateSpec);


                        // Create from checkbox
                        CheckBox cbProtocolFrom = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = sDateFrom,
                            Tag = sDateFrom
                        };

                        if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || 
                            filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            cbProtocolFrom.Checked = true;
                        }

                        cbProtocolFrom.CheckedChanged += dateTimeChanged;

                        boxH = cbProtocolFrom.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cbProtocolFrom);

                        // Create from date picker
                        ucDatetimePicker dateFrom = new ucDatetimePicker();
                        dateFrom.Tag = sDateFrom;
                        dateFrom.Height = 25;
                        dateFrom.Margin = new Padding(8, 2, 2, 2);

                        boxH = dateFrom.Height;
                        boxSum += boxH;

                        if (filterElement.filterType == DbFilterElementType.DATETIME_FROM ||
                            filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            dateFrom.SetDateTimePicker(filterElement.dateFrom);
                        }

                        flowFilterElements.Controls.Add(dateFrom);


                        // Create to checkbox
                        CheckBox cbProtocolTo = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = sDateTo,
                            Tag = sDateTo
                        };

                        if (filterElement.filterType == DbFilterElementType.DATETIME_TO ||
                            filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            cbProtocolTo.Checked = true;
                        }

                        cbProtocolTo.CheckedChanged += dateTimeChanged;

                        boxH = cbProtocolTo.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cbProtocolTo);

                        // Create to date picker
                        ucDatetimePicker dateTo = new ucDatetimePicker();
                        dateTo.Tag = sDateTo;
                        dateTo.Height = 25;
                        dateTo.Margin = new Padding(8, 2, 2, 2);

                        // Example: if each checkbox reports 24 pixels, this date block adds 3 × 24
                        // + 3 × 25 + 30 = 177 to boxSum, so the expanded control is 210 pixels
                        // tall.
                        boxH = dateTo.Height;
                        boxSum += boxH + 30; //+30 for gap on bottom

                        if (filterElement.filterType == DbFilterElementType.DATETIME_TO ||
                            filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            dateTo.SetDateTimePicker(filterElement.dateTo);
                        }

                        flowFilterElements.Controls.Add(dateTo);

                        break;
                    }
                case "cardtypeId":
                    {
                        // get all cardTypeIds = layouts in DB
                        foreach (IDO360_CardType layout in dbWrapper.GetLayouts(true, false))
                        {
                            // Unlike the card type system column, these boxes are tagged with the
                            // int id, so they work with useSingleSelect and GetSelectedValue.
                            CheckBox cb_layout_id = new CheckBox
                            {
                                AutoSize = false,
                                Font = boxFont,
                                Margin = boxPad,
                                Width = 200,
                                Text = layout.name,
                                Tag = layout.cardTypeId
                            };

                            if (filterElement.protocolValue == layout.cardTypeId)
                            {
                                cb_layout_id.Checked = true;
                            }

                            cb_layout_id.CheckedChanged += this.useSingleSelect;

                            boxH = cb_layout_id.Height;
                            boxSum += boxH;

                            flowFilterElements.Controls.Add(cb_layout_id);
                        }

                        break;
                    }
                // Any other protocol column gets no controls; with nothing to check, SaveSelection
                // stores NONE.
                default:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Rebuilds the panel for the given filter. It sets the title, clears the flow panel,
        /// resets boxSum and adds the controls for the column kind, each pre-checked from the
        /// filter's saved state. Protocol filters are built by FillProtocolElement, system columns
        /// are split by system field, and customer columns by whether they hold date/time values.
        /// Layout is suspended while controls are added. The cardtypes argument is only needed for
        /// the card type system column.
        /// </summary>
        public void FillFilterElements(DbFilterElement filter, List<IDO360_CardType> cardtypes = null)
        {
            // Replaces the field even when the argument is null; SaveSelection reads this list
            // again for the card type column.
            this.cardtypes = cardtypes;
            IDO360_DBConfig configData = ConfigWrapper.GetConfigData(false);
            
            filterElement = filter;
            System.Console.WriteLine(filter.filterType.ToString());

            if (filter.customerColumn != null)
            {
                // Customer columns show their localized name when one is set, else the raw column
                // name; system columns use their localized name.
                lbColumnName.Text = String.IsNullOrEmpty(filter.customerColumn.localeName) ? filter.customerColumn.name : filter.customerColumn.localeName;
            }
            else
            {
                lbColumnName.Text = filter.systemColumn.localeName;
            }

            flowFilterElements.Controls.Clear();
            flowFilterElements.SuspendLayout();

            // Reset before filling, because every builder below only adds to boxSum.
            boxSum = 0;
            // Shared font and 8-pixel left indent for all generated checkboxes and the search box.
            Font boxFont = new Font("Arial", 9.75f, FontStyle.Regular);
            Padding boxPad = new Padding(8, 0, 0, 0);

            if (filter.isProtocolFilter)
            {
                this.FillProtocolElement();
                this.CheckForSelection();
                // Layout resumes only after all controls are added, so the flow panel arranges
                // them in one pass.
                flowFilterElements.ResumeLayout(false);
                flowFilterElements.PerformLayout();
            }
            else
            {
                // ESystemFields, e.g. sys_createdDate, sys_printedDate, sys_cardType
                if (filterElement.systemColumn != null)
                {
                    switch (filterElement.systemColumn.systemField)
                    {
                        // User columns of the system table get no options, so the panel stays
                        // empty and FilterSet is never true for them.
                        case ESystemField.sys_createdByUser:
                        case ESystemField.sys_printedByUser:
                            {
                                break;
                            }

                        case ESystemField.sys_cardType: // cardType
                            {
                                // Card type options: without, with, then one box per card type.
                                // Tags here are strings (the card type name), unlike the
                                // int-tagged protocol card type list.
                                CheckBox cb_null = new CheckBox
                                {
                                    Font = boxFont,
                                    Margin = boxPad,
                                    AutoSize = false,
                                    Width = 200,
                                    Text = nullValue,
                                    Tag = nullValue
                                };

                                // Restored only when the saved filter is a card type filter, so a
                                // condition saved under another filter type does not pre-check
                                // these boxes.
                                if (filterElement.filterType == DbFilterElementType.CARDTYPE && 
                                    filterElement.condition == DbFilterCondition.NULL)
                                {
                                    cb_null.Checked = true;
                                }

                                // Checking 'without' unchecks every other box in the panel,
                                // including all card types.
                                cb_null.CheckedChanged += useNullValueChanged;

                                int height = cb_null.Height;
                                boxSum += height;

                                flowFilterElements.Controls.Add(cb_null);

                                //create both null & not null checkbxb
                                CheckBox cb_notnull = new CheckBox
                                {
                                    Font = boxFont,
                                    Margin = boxPad,
                                    AutoSize = false,
                                    Width = 200,
                                    Text = notNullValue,
                                    Tag = notNullValue
                                };

                                if (filterElement.filterType == DbFilterElementType.CARDTYPE && 
                                    filterElement.condition == DbFilterCondition.NOT_NULL)
                                {
                                    cb_notnull.Checked = true;
                                }

                                cb_notnull.CheckedChanged += notUseNullValueChanged;

                                height = cb_notnull.Height;
                                boxSum += height;

                                flowFilterElements.Controls.Add(cb_notnull);

                                // fill flow layout panel with needed cardTypes
                                foreach (IDO360_CardType cardtype in cardtypes)
                                {
                                    // Each box is pre-checked when its id is in the saved
                                    // cardTypeIds list; for example saved ids {2, 5} check the
                                    // boxes of the card types with ids 2 and 5.
                                    CheckBox cb_cardtype = new CheckBox
                                    {
                                        AutoSize = false,
                                        Font = boxFont,
                                        Margin = boxPad,
                                        Width = 200,
                                        Text = cardtype.name,
                                        Tag = cardtype.name
                                    };

                                    if(filterElement.filterType == DbFilterElementType.CARDTYPE && 
                                        filterElement.condition == DbFilterCondition.VALUE)
                                    {
                                        bool selected = false;
                                        foreach (int id in filterElement.cardTypeIds)
                                        {
                                            if (id == cardtype.cardTypeId)
                                            {
                                                selected = true;
                                                break;
                                            }
                                        }

                                        if(selected)
                                        {
                                            cb_cardtype.Checked = true;
                                        }
                                    }

                                    // When this box is checked, useSeletedCardtype clears without,
                                    // with and every card type with a different name.
                                    cb_cardtype.CheckedChanged += this.useSeletedCardtype;

                                    height = cb_cardtype.Height;
                                    boxSum += height;

                                    flowFilterElements.Controls.Add(cb_cardtype);
                                }

                                // Called after all boxes exist, so the collapsed title shows the
                                // restored selection.
                                this.CheckForSelection();

                                flowFilterElements.ResumeLayout(false);
                                flowFilterElements.PerformLayout();

                                break;
                            }

                        // Created and printed dates share one layout: without, with, specific date
                        // and its picker, from and its picker, to and its picker.
                        case ESystemField.sys_createdDate:
                        case ESystemField.sys_printedDate:  // datetime: created OR printed
                            {
                                CheckBox cb_null = new CheckBox
                                {
                                    AutoSize = false,
                                    Font = boxFont,
                                    Margin = boxPad,
                                    Width = 200,
                                    Text = nullValue,
                                    Tag = nullValue
                                };

                                // DATETIME_BASIC marks the without and with conditions of date
                                // columns, as written by SaveSelection.
                                if (filterElement.filterType == DbFilterElementType.DATETIME_BASIC && 
                                    filterElement.condition == DbFilterCondition.NULL)
                                {
                                    cb_null.Checked = true;
                                }

                                cb_null.CheckedChanged += useNullValueChanged;

                                int boxH = cb_null.Height;
                                boxSum += boxH;

                                flowFilterElements.Controls.Add(cb_null);

                                //create both null & not null checkbxb
                                CheckBox cb_notnull = new CheckBox
                                {
                                    AutoSize = false,
                                    Font = boxFont,
                                    Margin = boxPad,
                                    Width = 200,
                                    Text = notNullValue,
                                    Tag = notNullValue
                                };

                                if (filterElement.filterType == DbFilterElementType.DATETIME_BASIC &&
                                    filterElement.condition == DbFilterCondition.NOT_NULL)
                                {
                                    cb_notnull.Checked = true;
                                }

                                cb_notnull.CheckedChanged += notUseNullValueChanged;

                                boxH = cb_notnull.Height;
                                boxSum += boxH;

                                flowFilterElements.Controls.Add(cb_notnull);


                                // Create specific date checkbox
                                CheckBox cbCreatedSpecific = new CheckBox
                                {
                                    AutoSize = false,
                                    Font = boxFont,
                                    Margin = boxPad,
                                    Width = 200,
                                    Text = sDateSpec,
                                    Tag = sDateSpec
                                };

                                // Specific and range boxes are restored from the filter type
                                // alone, since SaveSelection and SaveProtocolFilter always pair
                                // those types with the VALUE condition.
                                if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                                {
                                    cbCreatedSpecific.Checked = true;
                                }

                                cbCreatedSpecific.CheckedChanged += dateTimeChanged;

                                boxH = cbCreatedSpecific.Height;
                                boxSum += boxH;

                                flowFilterElements.Controls.Add(cbCreatedSpecific);

                                // Create specific date picker
                                ucDatetimePicker dateSpec = new ucDatetimePicker();
                                dateSpec.Tag = sDateSpec;
                                dateSpec.Height = 25;
                                dateSpec.Margin = new Padding(9, 2, 2, 2);

                                boxH = dateSpec.Height;
                                boxSum += boxH;

                                if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                                {
                                    dateSpec.SetDateTimePicker(filterElement.specificDate);
                                }

                                flowFilterElements.Controls.Add(dateSpec);


                                // Create from checkbox
                                CheckBox cb_from = new CheckBox
                                {
                                    AutoSize = false,
                                    Font = boxFont,
                                    Margin = boxPad,
                                    Width = 200,
                                    Text = sDateFrom,
                                    Tag = sDateFrom
                                };

                                if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || 
                                    filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                                {
                                    cb_from.Checked = true;
                                }

                                cb_from.CheckedChanged += dateTimeChanged;

                                boxH = cb_from.Height;
                                boxSum += boxH;

                                flowFilterElements.Controls.Add(cb_from);

                                // Create from date picker
                                ucDatetimePicker date_from = new ucDatetimePicker();
                                date_from.Tag = sDateFrom;
                                date_from.Height = 25;
                                date_from.Margin = new Padding(9, 2, 2, 2);

                                boxH = date_from.Height;
                                boxSum += boxH;

                                if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || 
                                    filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                                {
                                    date_from.SetDateTimePicker(filterElement.dateFrom);
                                }

                                flowFilterElements.Controls.Add(date_from);


                                // Create to checkbox    
                                CheckBox cb_to = new CheckBox
                                {
                                    AutoSize = false,
                                    Font = boxFont,
                                    Margin = boxPad,
                                    Width = 200,
                                    Text = sDateTo,
                                    Tag = sDateTo
                                };

                                if (filterElement.filterType == DbFilterElementType.DATETIME_TO || 
                                    filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                                {
                                    cb_to.Checked = true;
                                }

                                cb_to.CheckedChanged += dateTimeChanged;

                                boxH = cb_to.Height;
                                boxSum += boxH;

                                flowFilterElements.Controls.Add(cb_to);


                                // Create to date picker
                                ucDatetimePicker date_to = new ucDatetimePicker();
                                date_to.Tag = sDateTo;
                                date_to.Height = 25;
                                date_to.Margin = new Padding(9, 2, 2, 2);

                                boxH = date_to.Height;
                                boxSum += boxH + 30; //+30 for gap on bottom

                                if (filterElement.filterType == DbFilterElementType.DATETIME_TO || 
                                    filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                                {
                                    date_to.SetDateTimePicker(filterElement.dateTo);
                                }

                                flowFilterElements.Controls.Add(date_to);

                                this.CheckForSelection();

                                flowFilterElements.ResumeLayout(false);
                                flowFilterElements.PerformLayout();

                                break;
                            }

                        // Any other system field gets only without and with. No search box is
                        // added, so SaveSelection leaves notNullValue unchanged for these fields.
                        default:
                            {
                                CheckBox cb_null = new CheckBox
                                {
                                    AutoSize = false,
                                    Font = boxFont,
                                    Margin = boxPad,
                                    Width = 200,
                                    Text = nullValue,
                                    Tag = nullValue
                                };

                                if (filterElement.filterType == DbFilterElementType.OTHER && 
                                    filterElement.condition == DbFilterCondition.NULL)
                                {
                                    cb_null.Checked = true;
                                }

                                cb_null.CheckedChanged += useNullValueChanged;

                                int boxH = cb_null.Height;
                                boxSum += boxH;

                                flowFilterElements.Controls.Add(cb_null);

                                //create both null & not null checkbxb
                                CheckBox cb_notnull = new CheckBox
                                {
                                    AutoSize = false,
                                    Font = boxFont,
                                    Margin = boxPad,
                                    Width = 200,
                                    Text = notNullValue,
                                    Tag = notNullValue
                                };

                                if (filterElement.filterType == DbFilterElementType.OTHER && 
                                    filterElement.condition == DbFilterCondition.NOT_NULL)
                                {
                                    cb_notnull.Checked = true;
                                }

                                cb_notnull.CheckedChanged += notUseNullValueChanged;

                                boxH = cb_notnull.Height;
                                boxSum += boxH;

                                flowFilterElements.Controls.Add(cb_notnull);
                                
                                this.CheckForSelection();

                                flowFilterElements.ResumeLayout(false);
                                flowFilterElements.PerformLayout();

                                break;
                            }
                    }
                }
                // customer fields
                else
                {
                    //datetime column
                    if (filterElement.customerColumn.type == DB_DataType.DATETIME)
                    {
                        // Customer date/time columns get the same controls and restore rules as
                        // the created and printed system dates.
                        CheckBox cb_null = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = nullValue,
                            Tag = nullValue
                        };

                        if (filterElement.filterType == DbFilterElementType.DATETIME_BASIC &&
                            filterElement.condition == DbFilterCondition.NULL)
                        {
                            cb_null.Checked = true;
                        }

                        cb_null.CheckedChanged += useNullValueChanged;

                        int boxH = cb_null.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cb_null);

                        //create both null & not null checkbxb
                        CheckBox cb_notnull = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = notNullValue,
                            Tag = notNullValue
                        };

                        if (filterElement.filterType == DbFilterElementType.DATETIME_BASIC && 
                            filterElement.condition == DbFilterCondition.NOT_NULL)
                        {
                            cb_notnull.Checked = true;
                        }

                        cb_notnull.CheckedChanged += notUseNullValueChanged;

                        boxH = cb_notnull.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cb_notnull);
                        
                        // Create specific date checkbox
                        CheckBox cbCreatedSpecific = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = sDateSpec,
                            Tag = sDateSpec
                        };

                        if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                        {
                            cbCreatedSpecific.Checked = true;
                        }

                        cbCreatedSpecific.CheckedChanged += dateTimeChanged;

                        boxH = cbCreatedSpecific.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cbCreatedSpecific);

                        // Create specific date picker
                        ucDatetimePicker dateSpec = new ucDatetimePicker();
                        dateSpec.Tag = sDateSpec;
                        dateSpec.Height = 25;
                        dateSpec.Margin = new Padding(9, 2, 2, 2);

                        boxH = dateSpec.Height;
                        boxSum += boxH;

                        if (filterElement.filterType == DbFilterElementType.DATETIME_SPECIFIC)
                        {
                            dateSpec.SetDateTimePicker(filterElement.specificDate);
                        }

                        flowFilterElements.Controls.Add(dateSpec);


                        // Create from checkbox
                        CheckBox cb_from = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = sDateFrom,
                            Tag = sDateFrom
                        };

                        if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || 
                            filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            cb_from.Checked = true;
                        }

                        cb_from.CheckedChanged += dateTimeChanged;

                        boxH = cb_from.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cb_from);

                        // Create from date picker
                        ucDatetimePicker date_from = new ucDatetimePicker();
                        date_from.Tag = sDateFrom;
                        date_from.Height = 25;
                        date_from.Margin = new Padding(9, 2, 2, 2);

                        boxH = date_from.Height;
                        boxSum += boxH;

                        if (filterElement.filterType == DbFilterElementType.DATETIME_FROM || 
                            filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            date_from.SetDateTimePicker(filterElement.dateFrom);
                        }

                        flowFilterElements.Controls.Add(date_from);


                        // Create to checkbox
                        CheckBox cb_to = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = sDateTo,
                            Tag = sDateTo
                        };

                        if (filterElement.filterType == DbFilterElementType.DATETIME_TO || 
                            filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            cb_to.Checked = true;
                        }

                        cb_to.CheckedChanged += dateTimeChanged;

                        boxH = cb_to.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cb_to);

                        // Create to date picker
                        ucDatetimePicker date_to = new ucDatetimePicker();
                        date_to.Tag = sDateTo;
                        date_to.Height = 25;
                        date_to.Margin = new Padding(9, 2, 2, 2);

                        boxH = date_to.Height;
                        boxSum += boxH + 30; //+30 for gap on bottom

                        if (filterElement.filterType == DbFilterElementType.DATETIME_TO || 
                            filterElement.filterType == DbFilterElementType.DATETIME_FROM_TO)
                        {
                            date_to.SetDateTimePicker(filterElement.dateTo);
                        }

                        flowFilterElements.Controls.Add(date_to);

                        this.CheckForSelection();

                        flowFilterElements.ResumeLayout(false);
                        flowFilterElements.PerformLayout();
                    }
                    else //otherfield (text, number, enum)
                    {
                        // Text, number and enum columns: without, with and a search box.
                        CheckBox cb_null = new CheckBox
                        {
                            AutoSize = false,
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = nullValue,
                            Tag = nullValue
                        };

                        if (filterElement.filterType == DbFilterElementType.OTHER && 
                            filterElement.condition == DbFilterCondition.NULL)
                        {
                            cb_null.Checked = true;
                        }

                        cb_null.CheckedChanged += useNullValueChanged;

                        int boxH = cb_null.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cb_null);

                        //create both null & not null checkbxb
                        CheckBox cb_notnull = new CheckBox
                        {
                            Font = boxFont,
                            Margin = boxPad,
                            Width = 200,
                            Text = notNullValue,
                            Tag = notNullValue
                        };

                        if (filterElement.filterType == DbFilterElementType.OTHER && filterElement.condition == DbFilterCondition.NOT_NULL)
                        {
                            cb_notnull.Checked = true;
                        }

                        cb_notnull.CheckedChanged += notUseNullValueChanged;

                        boxH = cb_notnull.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(cb_notnull);

                        // The search box starts enabled only if 'with' was pre-checked just above;
                        // notUseNullValueChanged keeps it in step afterwards. Its tag is the
                        // not-null string, but tag lookups only look at checkboxes, so it does not
                        // clash with that box.
                        TextBox tb_searchBox = new TextBox
                        {
                            Font = boxFont,
                            Enabled = cb_notnull.Checked,
                            Margin = boxPad,
                            Width = 200,
                            Text = "",
                            Tag = notNullValue
                        };

                        if (filterElement.filterType == DbFilterElementType.OTHER && 
                            filterElement.condition == DbFilterCondition.NOT_NULL)
                        {
                            // The saved search text is restored only for a saved not-null filter
                            // of type OTHER.
                            tb_searchBox.Text = filterElement.notNullValue;
                        }

                        boxH = tb_searchBox.Height;
                        boxSum += boxH;

                        flowFilterElements.Controls.Add(tb_searchBox);

                        this.CheckForSelection();

                        flowFilterElements.ResumeLayout(false);
                        flowFilterElements.PerformLayout();
                    }
                }
            }
        }

        // uncheck checkboxes if "null" is checked
        private void useNullValueChanged(object sender, EventArgs e)
        {
            // Unchecking a box fires its own handler with Checked false, so nothing cascades back
            // here, except that clearing 'with' makes notUseNullValueChanged disable the search
            // box. Every checkbox Tag is read as a string, so this handler is attached only in
            // panels with string tags.
            CheckBox box = (CheckBox)sender;
            if(box.Checked)
            {
                foreach(Control c in flowFilterElements.Controls)
                {
                    if(c is CheckBox)
                    {
                        CheckBox other_box = (CheckBox)c;
                        if(!(other_box.Tag as string).Equals(nullValue))
                        {
                            other_box.Checked = false;
                            this.Update();
                        }
                    }
                }
            }
        }

        // uncheck checkboxes if "not null" is checked
        private void notUseNullValueChanged(object sender, EventArgs e)
        {
            // Checking 'with' clears without and any date or card type boxes; each cleared box's
            // handler sees Checked false and does nothing more.
            CheckBox box = (CheckBox)sender;
            if (box.Checked)
            {
                foreach (Control c in flowFilterElements.Controls)
                {
                    if (c is CheckBox)
                    {
                        CheckBox other_box = (CheckBox)c;
                        if (!(other_box.Tag as string).Equals(notNullValue))
                        {
                            other_box.Checked = false;
                            this.Update();
                        }
                    }
                }
            }

            foreach (Control c in flowFilterElements.Controls)
            {
                if (c is TextBox)
                {
                    // Runs on both checking and unchecking, so the search box is enabled exactly
                    // while 'with' is checked.
                    c.Enabled = box.Checked;
                }
            }
        }

        /// <summary>
        /// Single choice for int-tagged lists: when a box is checked, every box with a different
        /// int Tag is unchecked, so only boxes with the checked id stay checked. It is attached
        /// only in FillProtocolElement, where all tags are ints.
        /// </summary>
        private void useSingleSelect(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if(box.Checked)
            {
                foreach (Control c in flowFilterElements.Controls)
                {
                    if (c is CheckBox)
                    {
                        CheckBox other_box = (CheckBox)c;
                        // Comparing tags rather than references is what skips the checked box
                        // itself.
                        if(((int)other_box.Tag) != ((int)box.Tag))
                        {
                            other_box.Checked = false;
                            this.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When a card type box is checked, clears without and with, and then every box whose tag
        /// differs from the checked name. Through the UI, one card type name is therefore selected
        /// at a time, and SaveSelection stores it as a one-element id list.
        /// </summary>
        private void useSeletedCardtype(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (box.Checked)
            {
                foreach (Control c in flowFilterElements.Controls)
                {
                    if (c is CheckBox)
                    {
                        CheckBox other = (CheckBox)c;
                        string tag = (other.Tag as string);
                        if (tag.Equals(nullValue) || tag.Equals(notNullValue))
                        {
                            other.Checked = false;
                            this.Update();
                        }

                        if(!tag.Equals(box.Tag as string))
                        {
                            other.Checked = false;
                            this.Update();
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the date choices consistent when a box becomes checked: the specific date excludes
        /// everything else, while from and to may be checked together but clear without, with and
        /// specific. Example: with 'from' checked, checking 'to' leaves both checked and saves
        /// DATETIME_FROM_TO; checking 'specific' then clears both.
        /// </summary>
        private void dateTimeChanged(object sender, EventArgs e)
        {
            CheckBox box = (CheckBox)sender;
            if (box.Checked)
            {
                string tag = (box.Tag as string);
                // Specific date: clear every other checkbox, whatever its tag.
                if(tag.Equals(sDateSpec))
                {
                    foreach (Control c in flowFilterElements.Controls)
                    {
                        if (c is CheckBox)
                        {
                            CheckBox other_box = (CheckBox)c;
                            if(!(other_box.Tag as string).Equals(tag))
                            {
                                other_box.Checked = false;
                                this.Update();
                            }
                            
                        }
                    }
                }
                else
                {
                    foreach (Control c in flowFilterElements.Controls)
                    {
                        if (c is CheckBox)
                        {
                            CheckBox other_box = (CheckBox)c;
                            string thisTag = (other_box.Tag as string);
                            // Range bound: keep both from and to and clear the rest, so a range
                            // can be built from two clicks.
                            if (!thisTag.Equals(sDateTo) && !thisTag.Equals(sDateFrom))
                            {
                                other_box.Checked = false;
                                this.Update();
                            }

                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Double-clicking the title toggles the panel the same way as clicking the arrow.
        /// </summary>
        private void lbColumnName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.pnArrows_Click(this, new EventArgs());
        }
    }
}
