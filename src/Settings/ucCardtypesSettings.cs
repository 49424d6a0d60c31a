/*
 * Settings page for card-type defaults and auto-numbering. LoadConfiguration sets localized texts
 * and starts a background worker that reads card types and column names from the system and
 * customer databases; when it completes, the controls are filled from the current system
 * configuration. Most change handlers compare their control with the stored configuration and set
 * the shared inEdit flag, which the owning form reads through isInEdit. SaveSettings copies the
 * control values into the configuration, then a second worker checks the auto-number range against
 * the card types' ranges before storing it and calling back the owning form.
 */
using ID_Office_360.src.Colors;
using ID_Office_360.src.Configuration;
using ID_Office_360.src.CustomElements;
using ID_Office_360.src.Database;
using ID_Office_360.src.DataStructures;
using ID_Office_360.src.Language;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Numerics;
using System.Windows.Forms;

namespace ID_Office_360.src.Settings {
    public partial class ucCardtypesSettings : UserControl {
        /// <summary>
        /// Set by Load_DoWork; Save_DoWork reuses its systemDBConfig, so a save needs a finished
        /// load.
        /// </summary>
        private IDO360_DBConfig config;
        /// <summary>
        /// Handlers overwrite each other's value, so this reflects whichever handler ran last.
        /// </summary>
        private bool inEdit;
        private frmSettings master;
        /// <summary>
        /// Replaced on the worker thread in Load_DoWork and read by the completion handler and by
        /// saving.
        /// </summary>
        private List<IDO360_CardType> cardTypes = new();
        /// <summary>
        /// Customer column names first, then system field names; feeds the auto-number field
        /// combobox.
        /// </summary>
        private List<string> dbCols = new();
        public ucCardtypesSettings() {
            InitializeComponent();
        }
        
        /// <summary>
        /// Keeps master for the save callback and resets the edit flag. The controls stay unfilled
        /// until the background load completes.
        /// </summary>
        public void LoadConfiguration(frmSettings master) {
            this.master = master;
            inEdit = false;

            lbInfo.Text = LocaleWrapper.GetMsg(localeComponent.Groups);
            lbCat.Text = LocaleWrapper.GetMsg(localeComponent.GroupsActive);
            
            cbCardtypes.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_Cardtypes));

            lbNewData.Text = LocaleWrapper.GetMsg(localeComponent.OnNewData);
            lbUseDefault.Text = LocaleWrapper.GetMsg(localeComponent.DefaultCardtype);
            lbAutoNum.Text = LocaleWrapper.GetMsg(localeComponent.AutoNum);
            lbAutoNumMenu.Text = LocaleWrapper.GetMsg(localeComponent.AutoNum);

            // Combines two localized texts with a space between them.
            lbAction.Text = LocaleWrapper.GetMsg(localeComponent.Import_Action) + " " + LocaleWrapper.GetMsg(localeComponent.AutoNum);
            rbInsert.Text = LocaleWrapper.GetMsg(localeComponent.Create);
            rbPrint.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            rbCode.Text = LocaleWrapper.GetMsg(localeComponent.Code);
            lbRetry.Text = LocaleWrapper.GetMsg(localeComponent.Txt_RetryOption);

            ucFrom.SetHint(LocaleWrapper.GetMsg(localeComponent.From));
            ucTo.SetHint(LocaleWrapper.GetMsg(localeComponent.To));
            ucDbField.SetHint(LocaleWrapper.GetMsg(localeComponent.Field));
            lbAllowDuplicates.Text = LocaleWrapper.GetMsg(localeComponent.AllowDuplicates);
            // Changing Checked here raises chbUseCat_CheckedChanged, which enables or disables
            // button1.
            if (frmMainApp.GetSysConfig().useCategory) {
                chbUseCat.Checked = true;
            } else {
                chbUseCat.Checked = false;
            }
            // DoWork runs off the UI thread; RunWorkerCompleted returns to the UI thread, where
            // the controls are touched.
            BackgroundWorker loadWorker = new();
            loadWorker.DoWork += Load_DoWork;
            loadWorker.RunWorkerCompleted += Load_RunWorkerCompleted;
            loadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Fills every control from the stored system configuration once the database data is in
        /// cardTypes and dbCols.
        /// </summary>
        private void Load_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            string defaultCardtypeName = "";
            // With a default card type in use, the list has no blank entry and the stored default
            // is preselected by matching its id to a name.
            if (frmMainApp.GetSysConfig().useDefaultCardtype) {
                foreach (IDO360_CardType ct in cardTypes) {
                    if (ct.cardTypeId == frmMainApp.GetSysConfig().defaultCardtypeId) {
                        defaultCardtypeName = ct.name;
                        break;
                    }
                }
                List<string> cardtypeName = new();
                foreach (IDO360_CardType ct in cardTypes) {
                    cardtypeName.Add(ct.name);
                }
                cbCardtypes.InitCombobox(cardtypeName, defaultCardtypeName);
                cbUseStandardCardtype.Checked = true;
            } else {
                // Without a default card type, a blank first entry is added and index 0 selected,
                // so no card type appears chosen.
                List<string> cardtypeName = new();
                cardtypeName.Add("");
                foreach (IDO360_CardType ct in cardTypes) {
                    cardtypeName.Add(ct.name);
                }
                cbCardtypes.InitCombobox(cardtypeName, 0);
                cbUseStandardCardtype.Checked = false;
            }
            // Preselects the stored auto-number column, or the cardId column when none is stored.
            string autoNumCol = frmMainApp.GetSysConfig().autoNumCol;
            ucDbField.InitCombobox(dbCols, string.IsNullOrEmpty(autoNumCol) ? RequiredCustomerFields.cardId.ToString() : autoNumCol);

            // Concatenating with a string turns the stored integers into text.
            ucFrom.SetText(frmMainApp.GetSysConfig().autoNumFrom+"");
            ucTo.SetText(frmMainApp.GetSysConfig().autoNumTo+"");

            swAutoNum.Checked = frmMainApp.GetSysConfig().globalAutoNum;
            // A trigger value other than these three leaves all radio buttons unchanged.
            switch (frmMainApp.GetSysConfig().autoNumTrigger) {
                case AutoNumTrigger.INSERT:
                    rbInsert.Checked = true;
                    break;
                case AutoNumTrigger.PRINT:
                    rbPrint.Checked = true;
                    break;
                case AutoNumTrigger.CODE:
                    rbCode.Checked = true;
                    break;
            }

            // Setting Checked to its current value raises no CheckedChanged, so the handler is
            // called directly to bring inEdit in line with the loaded state.
            chbAllowDuplicates.Checked = frmMainApp.GetSysConfig().allowDuplicates;
            chbAllowDuplicates_CheckedChanged(this, new EventArgs());

            chbRetry.Checked = frmMainApp.GetSysConfig().retryFails;
            chbRetry_CheckedChanged(this, new EventArgs());

            // These run last, so the swAutoNum comparison decides inEdit after loading and
            // pnAutoNum and cbCardtypes get their enabled state.
            cbUseStandardCardtype_CheckedChanged(this, new EventArgs());
            swAutoNum_CheckStateChanged(this, new EventArgs());
        }
        /// <summary>
        /// Reads only from the databases and touches no control; results go into fields for the
        /// completion handler.
        /// </summary>
        private void Load_DoWork(object sender, DoWorkEventArgs e) {
            config = ConfigWrapper.GetConfigData();

            DatabaseWrapper dbWrapper = new(config.systemDBConfig);
            DatabaseWrapper dbWrapper2 = new(config.customerDBConfig);
            cardTypes = dbWrapper.GetLayouts(true, false);
            List<CustomerField> cols = dbWrapper2.GetCustomerColumns(config.customerTable, false);
            List<SystemField> sCols = dbWrapper.GetSystemFields();
            dbCols = new();
            foreach (CustomerField pr in cols) {
                dbCols.Add(pr.name);
            }
            foreach (SystemField pr in sCols) {
                dbCols.Add(pr.systemFieldName);
            }
        }

        /// <summary>
        /// Lets the owning form ask whether this page holds changes that differ from the stored
        /// configuration.
        /// </summary>
        public bool isInEdit() {
            return inEdit;
        }

        /// <summary>
        /// Public entry point that runs the same path as the save button.
        /// </summary>
        public void SaveSettings() {
            btnSave_Click(this, new EventArgs());
        }
        /// <summary>
        /// Both range fields must parse as int before any setting is written, e.g. "1000" and "abc"
        /// shows a message, focuses ucFrom and returns with nothing changed.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            SystemConfiguration cfg = frmMainApp.GetSysConfig();
            if (!int.TryParse(ucFrom.GetText(), out int numFrom) || !int.TryParse(ucTo.GetText(), out int numTo)) {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                ucFrom.Focus();
                return;
            }
            cfg.useCategory = chbUseCat.Checked;
            cfg.useDefaultCardtype = cbUseStandardCardtype.Checked;
            int cardTypeId = 0;
            // The chosen name must be non-empty; its id is found by exact name match, and when no
            // name matches the id stays 0.
            if (cfg.useDefaultCardtype) {
                string ct = cbCardtypes.GetText();
                if (string.IsNullOrEmpty(ct)) {
                    MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                    cbCardtypes.Focus();
                    return;
                }                
                foreach (IDO360_CardType cardtype in cardTypes) {
                    if (cardtype.name.Equals(ct)) {
                        cardTypeId = cardtype.cardTypeId;
                        break;
                    }
                }
            }
            cfg.defaultCardtypeId = cardTypeId;
            cfg.globalAutoNum = swAutoNum.Checked;
            cfg.autoNumCol = ucDbField.GetText();
            // The range values were parsed before any setting was changed.
            cfg.autoNumFrom = numFrom;
            cfg.autoNumTo = numTo;
            // When no radio button is checked, the previous trigger is kept.
            if (rbInsert.Checked) {
                cfg.autoNumTrigger = AutoNumTrigger.INSERT;
            }
            if (rbPrint.Checked) {
                cfg.autoNumTrigger = AutoNumTrigger.PRINT;
            }
            if (rbCode.Checked) {
                cfg.autoNumTrigger = AutoNumTrigger.CODE;
            }
            cfg.allowDuplicates = chbAllowDuplicates.Checked;
            cfg.retryFails = chbRetry.Checked;
            BackgroundWorker saveWorker = new();
            saveWorker.DoWork += Save_DoWork;
            saveWorker.RunWorkerCompleted += Save_RunWorkerCompleted;
            // The configuration object travels to Save_DoWork as the worker argument.
            saveWorker.RunWorkerAsync(cfg);
        }

        private void Save_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Both paths in Save_DoWork set a bool Result.
            if (e.Error != null) {
                MessageBox.Show(e.Error.Message);
                return;
            }
            // A false result means the range overlaps another card type's range or is not
            // ascending.
            if (!((bool)e.Result)) {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Err_NumRangeConflict));
                return;
            }
            // The owning form is only notified after a successful save.
            master.CardtypeSaved();
        }
        /// <summary>
        /// The range check runs only with global auto-numbering on and uses card types fetched
        /// fresh from the database. On conflict nothing is stored and inEdit stays true; on success
        /// the configuration is saved, set in memory and announced as changed.
        /// </summary>
        private void Save_DoWork(object sender, DoWorkEventArgs e) {
            SystemConfiguration cfg = (SystemConfiguration)e.Argument;
            DatabaseWrapper dbWrapper = new(config.systemDBConfig);
            if (cfg.globalAutoNum) {
                List<IDO360_CardType> cards = dbWrapper.GetLayouts(true, false);
                if (!NumRangeValid(cards, cfg.autoNumFrom, cfg.autoNumTo)) {
                    e.Result=false;
                    inEdit = true;
                    return;
                }
            }
            dbWrapper.SaveSystemConfig(cfg);
            frmMainApp.SetSysConfig(cfg);
            frmMainApp.SettingsChanged(UserAction.CARDTYPE_SETTINGS);
            inEdit = false;
            e.Result=true;
        }

        /// <summary>
        /// Rejects from &gt;= to, then every card type with autoNum whose inclusive range overlaps.
        /// Example against 150–300: 100–200 fails because 200 lies inside, 50–400 fails because it
        /// encloses it, 300–400 fails because 300 equals numTo, and 301–400 passes.
        /// </summary>
        private bool NumRangeValid(List<IDO360_CardType> cards, int from, int to) {
            bool valid = true;
            if (from >= to) {
                return false;
            }
            foreach (IDO360_CardType ct in cards) {
                if (ct.autoNum) {
                    if (from >= ct.numFrom && from <= ct.numTo) {//if from falls in range
                        return false;
                    } else if (to >= ct.numFrom && to <= ct.numTo) {//if to falls in range
                        return false;
                    } else if (from <= ct.numFrom && to >= ct.numTo) {//if range encloses the card type's range
                        return false;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Only a difference from the stored useCategory sets inEdit; matching leaves it as it was.
        /// </summary>
        private void chbUseCat_CheckedChanged(object sender, EventArgs e) {
            button1.Enabled = chbUseCat.Checked;
            if (frmMainApp.GetSysConfig().useCategory && !chbUseCat.Checked) {
                inEdit = true;
            }else if (!frmMainApp.GetSysConfig().useCategory && chbUseCat.Checked) {
                inEdit = true;
            }
        }

        /// <summary>
        /// Merely entering the combobox counts as an edit, even without a change.
        /// </summary>
        private void cbCardtypes_Enter(object sender, EventArgs e) {
            inEdit = true;
        }

        private void cbUseStandardCardtype_CheckedChanged(object sender, EventArgs e) {
            cbCardtypes.Enabled = cbUseStandardCardtype.Checked;
            if (frmMainApp.GetSysConfig().useDefaultCardtype && !cbUseStandardCardtype.Checked) {
                inEdit = true;
            }else if (!frmMainApp.GetSysConfig().useDefaultCardtype && cbUseStandardCardtype.Checked) {
                inEdit = true;
            }
        }

        /// <summary>
        /// Draws a checkbox as a toggle switch: a pill from two half-circle arcs with a white knob,
        /// right on green when checked, left on the outline colour otherwise. For a 40×20 box the
        /// arcs are 19 px, the right one at x 19, and the 15 px knob sits at x 21 or x 2.
        /// </summary>
        private void cbUseStandardCardtype_Paint(object sender, PaintEventArgs e) {
            CheckBox c=sender as CheckBox;
            int offset = c.Height - 1;
            Rectangle rt=new Rectangle(0, 0, offset, offset);
            Rectangle rt2 = new Rectangle(c.Width - offset-2,0, offset, offset);
            GraphicsPath path=new GraphicsPath();
            path.StartFigure();
            path.AddArc(rt, 90, 180);
            path.AddArc(rt2, 270, 180);
            path.CloseFigure();
            int offset2 = c.Height - 5;
            
            
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Clearing with the parent's colour covers the button-style drawing before the switch
            // is painted.
            e.Graphics.Clear(c.Parent.BackColor);
            if (c.Checked) {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(c.Width-c.Height+1, 2, offset2, offset2));
            } else {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, offset2, offset2));
            }
            
        }

        /// <summary>
        /// Draws a light grey rounded border, shared by the panels and the control itself. Each
        /// corner arc uses a 10 px box, and the 2 px inset keeps the right and bottom edges inside
        /// the drawing area.
        /// </summary>
        private void pnCardtypeInfo_Paint(object sender, PaintEventArgs e) {
            Control p = sender as Control;           
            int radius = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, radius, radius, 180, 90);//TL
            path.AddArc(p.Width - radius-2, 0, radius, radius, 270, 90);//TR
            path.AddArc(p.Width - radius - 2, p.Height - radius-2, radius, radius, 0, 90);//BR
            path.AddArc(0, p.Height - radius - 2, radius, radius, 90, 90);//BL
            // The path is not closed, so this line draws the left edge from the bottom corner up
            // to the top one.
            path.AddLine(0, p.Height - radius, 0, radius / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1), path);
        }

        /// <summary>
        /// Enables the range panel with the switch; inEdit is true only when the switch differs
        /// from the stored globalAutoNum, otherwise false.
        /// </summary>
        private void swAutoNum_CheckStateChanged(object sender, EventArgs e) {
            pnAutoNum.Enabled = swAutoNum.Checked;
            if (frmMainApp.GetSysConfig().globalAutoNum && swAutoNum.Checked) {
                inEdit = false;
            }else if (!frmMainApp.GetSysConfig().globalAutoNum && !swAutoNum.Checked) {
                inEdit = false;
            } else {
                inEdit = true;
            }
        }

        /// <summary>
        /// Empty or unparsable text counts as 0, and BigInteger also compares values beyond int
        /// range. Example: stored 1000 with text "1000" gives false, an empty field gives 0 and so
        /// true.
        /// </summary>
        private void ucFrom_Enter(object sender, EventArgs e) {
            string txt = ucFrom.GetText();
            BigInteger val = 0;
            if (!string.IsNullOrEmpty(txt)) {
                BigInteger.TryParse(txt, out val);
            }

            if (frmMainApp.GetSysConfig().autoNumFrom != val) {
                inEdit = true;
                return;
            }
            inEdit = false;
        }

        /// <summary>
        /// Same comparison as ucFrom_Enter, against autoNumTo, but raised when the mouse enters the
        /// field.
        /// </summary>
        private void ucTo_MouseEnter(object sender, EventArgs e) {
            string txt = ucTo.GetText();
            BigInteger val = 0;
            if (!string.IsNullOrEmpty(txt)) {
                BigInteger.TryParse(txt, out val);
            }

            if (frmMainApp.GetSysConfig().autoNumTo != val) {
                inEdit = true;
                return;
            }
            inEdit = false;
        }

        /// <summary>
        /// Exact text comparison with the stored column name; any difference counts as an edit.
        /// </summary>
        private void ucDbField_Enter(object sender, EventArgs e) {
            string val = ucDbField.GetText();
            if (frmMainApp.GetSysConfig().autoNumCol.Equals(val)) {
                inEdit = false;
                return;
            }
            inEdit = true;
        }

        /// <summary>
        /// True only when the stored trigger is INSERT and this button has become unchecked; every
        /// other case sets false.
        /// </summary>
        private void rbInsert_CheckedChanged(object sender, EventArgs e) {
            if (frmMainApp.GetSysConfig().autoNumTrigger == AutoNumTrigger.INSERT && !rbInsert.Checked) {
                inEdit = true;
                return;
            }
            inEdit = false;
        }

        private void rbPrint_CheckedChanged(object sender, EventArgs e) {
            if (frmMainApp.GetSysConfig().autoNumTrigger == AutoNumTrigger.PRINT && !rbPrint.Checked) {
                inEdit = true;
                return;
            }
            inEdit = false;
        }

        private void rbCode_CheckedChanged(object sender, EventArgs e) {
            if (frmMainApp.GetSysConfig().autoNumTrigger == AutoNumTrigger.CODE && !rbCode.Checked) {
                inEdit = true;
                return;
            }
            inEdit = false;
        }

        /// <summary>
        /// True when the checkbox differs from the stored allowDuplicates, false when they match.
        /// </summary>
        private void chbAllowDuplicates_CheckedChanged(object sender, EventArgs e) {
            if (frmMainApp.GetSysConfig().allowDuplicates && !chbAllowDuplicates.Checked) {
                inEdit = true;
                return;
            }else if (!frmMainApp.GetSysConfig().allowDuplicates && chbAllowDuplicates.Checked) {
                inEdit = true;
                return;
            }
            inEdit = false;
        }

        /// <summary>
        /// True when the checkbox differs from the stored retryFails, false when they match.
        /// </summary>
        private void chbRetry_CheckedChanged(object sender, EventArgs e) {
            if (frmMainApp.GetSysConfig().retryFails && !chbRetry.Checked) {
                inEdit = true;
                return;
            }else if (!frmMainApp.GetSysConfig().retryFails && chbRetry.Checked) {
                inEdit = true;
                return;
            }
            inEdit = false;
        }
    }
}
