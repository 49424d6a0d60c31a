/*
 * Provides a settings panel for a printer, an encoder and a signature pad. LoadConfiguration fills
 * the combo boxes from the installed printers, the serial ports, the encoder reader names and the
 * printer-type dictionary. It preselects the values stored through HardwareConfig and the sign-pad
 * part of the global system configuration. SaveSettings reads the combo texts back and turns the
 * printer-type text back into its integer key. It then writes a HardwareSettings through
 * HardwareConfig, stores the updated system configuration and notifies the owning frmSettings. The
 * test buttons connect to the chosen printer or encoder, report the result in a message box and
 * disconnect.
 */
namespace ID_Office_360.src.Settings
{
    using ID_Office_360.Properties;
    using ID_Office_360.src.Colors;
    using ID_Office_360.src.Configuration;
    using ID_Office_360.src.CustomElements;
    using ID_Office_360.src.DataStructures;
    using ID_Office_360.src.Encoding;
    using ID_Office_360.src.Language;
    using ID_Office_360.src.Printing;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Windows.Forms;

    public class ucHardwareSettings : UserControl
    {
        /// <summary>
        /// Set true when the printer name, printer type, encoder name or COM port combo gains
        /// focus, and cleared by SaveSettings and SetNotEdit. Pen width and color are not tracked
        /// by this flag; isInEdit compares them directly.
        /// </summary>
        private bool inEdit = false;
        private IContainer components;
        private Label lbPrint;
        private Panel pnDetailsContainer;
        private Label lbCode;
        private Panel panel1;
        private ucCombobox cbPrinterNames;
        private ucCombobox cbEncoderComPorts;
        private ucCombobox cbEncoderNames;
        private ucCombobox cbPrinterType;
        private Button btnTestPrinter;
        private Button btnTestReaderConnection;
        private Button btnPrinterSettings;
        private Label lbEthernet;
        private CheckBox chbEthernet;
        private Label lbSignPad;
        private Panel panel2;
        private ucCombobox cbPenWidth;
        private ucCombobox cbPenType;
        private Button button2;
        private Panel panel3;
        private Panel panel4;
        private ColorDialog colorDialog1;
        /// <summary>
        /// Assigned in LoadConfiguration and null before that call; SaveSettings skips the
        /// HardwareSaved notification while it is null.
        /// </summary>
        private frmSettings master;
        /// <summary>
        /// SaveSettings parses the selected entry with Convert.ToInt32, so every entry must be an
        /// integer string.
        /// </summary>
        private List<string> penWidth = new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" };

        public ucHardwareSettings()
        {
            this.InitializeComponent();
        }

        public void SetNotEdit() => this.inEdit = false;

        /// <summary>
        /// Reports unsaved changes. For example, if the stored pen width is 3 and the combo shows
        /// "5", the text comparison "5" vs "3" returns true even if inEdit is false. The same
        /// happens if the swatch color differs from the stored color. Otherwise it falls back to
        /// the focus-based flag.
        /// </summary>
        public bool isInEdit()
        {
            if (!this.cbPenWidth.GetText().Equals(frmMainApp.GetSysConfig().signPadConfig.penWidth.ToString()))
            {
                return true;
            }
            if (this.panel4.BackColor != frmMainApp.GetSysConfig().signPadConfig.color)
            {
                return true;
            }
            return this.inEdit;
        }

        /// <summary>
        /// Must run before isInEdit or SaveSettings are meaningful, because the pen width combo and
        /// the color swatch in panel4 are only filled here. It also keeps the master reference used
        /// after saving.
        /// </summary>
        public void LoadConfiguration(frmSettings master)
        {
            this.master = master;
            this.cbEncoderComPorts.SetHint(LocaleWrapper.GetMsg(localeComponent.ComPort));
            this.cbEncoderNames.SetHint(LocaleWrapper.GetMsg(localeComponent.EncoderName));
            this.cbPrinterNames.SetHint(LocaleWrapper.GetMsg(localeComponent.Printername));
            this.cbPrinterType.SetHint(LocaleWrapper.GetMsg(localeComponent.Txt_PrinterType));
            // The pad type list has a single entry, preselected by index 0.
            this.cbPenType.InitCombobox(new List<string> { "Signotec" }, 0);
            this.cbPenWidth.InitCombobox(this.penWidth, frmMainApp.GetSysConfig().signPadConfig.penWidth.ToString());
            this.cbPenWidth.SetHint("Pen Width");
            this.panel4.BackColor = frmMainApp.GetSysConfig().signPadConfig.color;
            this.lbSignPad.Text = LocaleWrapper.GetMsg(localeComponent.Signpad);
            this.cbPenType.SetHint(LocaleWrapper.GetMsg(localeComponent.Signpad_type));
            this.lbPrint.Text = LocaleWrapper.GetMsg(localeComponent.Btn_Print);
            this.lbCode.Text = LocaleWrapper.GetMsg(localeComponent.Code);
            List<string> readerNames = new List<string>();
            readerNames = ENCODER.LoadReaderNames();
            HardwareConfig hd2 = new HardwareConfig();
            // The previously saved settings supply the preselection for the encoder, COM port,
            // printer name, printer type and Ethernet flag.
            HardwareSettings oldSettings = hd2.GetHardwareSettings();
            this.cbEncoderNames.InitCombobox(readerNames, oldSettings.encoderName);
            List<string> source = System.Linq.Enumerable.ToList<string>(SerialPort.GetPortNames());
            this.cbEncoderComPorts.InitCombobox(source, oldSettings.encoderComport);
            List<string> printers = new List<string>();
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                printers.Add(printer);
            }
            this.cbPrinterNames.InitCombobox(printers, oldSettings.printerName);
            List<string> printerTypes = new List<string>();
            Dictionary<int, string> printerTypeDict = PrinterWrapper.GetPrintertypes();
            foreach (KeyValuePair<int, string> item in printerTypeDict)
            {
                printerTypes.Add(item.Value);
            }
            // Reverse lookup from the stored integer type to its display text. If no key matches,
            // the empty string is passed as the selection.
            string currentKeyValue = "";
            foreach (KeyValuePair<int, string> item in printerTypeDict)
            {
                if (oldSettings.printerType != item.Key)
                    continue;
                currentKeyValue = item.Value;
                break;
            }
            this.cbPrinterType.InitCombobox(printerTypes, currentKeyValue);
            // The Ethernet flag is stored as an int, and any nonzero value checks the box. The
            // box's visibility is only changed by clicks on the printer-type combo.
            this.chbEthernet.Checked = oldSettings.isEthernetPrinter != 0;
        }

        public void SaveSettings()
        {
            // Maps the shown type text back to its key, taking the first entry whose text matches.
            // If nothing matches, for example an empty selection, the type saved is 0.
            Dictionary<int, string> printerTypeDict = PrinterWrapper.GetPrintertypes();
            int selectedtype = 0;
            foreach (KeyValuePair<int, string> item in printerTypeDict)
            {
                if (!this.cbPrinterType.GetText().Equals(item.Value))
                    continue;
                selectedtype = item.Key;
                break;
            }
            HardwareConfig hd = new HardwareConfig();
            HardwareSettings hs = new HardwareSettings();
            hs.printerName = this.cbPrinterNames.GetText();
            hs.printerType = selectedtype;
            hs.isEthernetPrinter = this.chbEthernet.Checked ? 1 : 0;
            hs.encoderName = this.cbEncoderNames.GetText();
            hs.encoderComport = this.cbEncoderComPorts.GetText();
            // The global configuration is fetched, modified in place and then handed back through
            // SetSysConfig after the hardware settings are written.
            SystemConfiguration systemConfiguration = frmMainApp.GetSysConfig();
            systemConfiguration.signPadConfig.color = this.panel4.BackColor;
            // Convert.ToInt32 throws FormatException for text that is not an integer, such as an
            // empty string, before anything is saved.
            systemConfiguration.signPadConfig.penWidth = Convert.ToInt32(this.cbPenWidth.GetText());
            // The same sign-pad object is stored both in the hardware settings and in the system
            // configuration.
            hs.SignPadConfig = systemConfiguration.signPadConfig;
            hd.SaveHardwareSettings(hs);
            frmMainApp.SetSysConfig(systemConfiguration);
            this.inEdit = false;
            if (this.master == null)
            {
                return;
            }
            this.master.HardwareSaved();
        }

        /// <summary>
        /// Connects with advanced set to false using the chosen reader name and port. On success it
        /// shows OK and disconnects. If Connect throws, only the localized encoder error plus the
        /// exception message is shown, and DisconnectReader is not called on that path.
        /// </summary>
        private void btnTestReaderConnection_Click(object sender, EventArgs e)
        {
            try
            {
                EncoderSettings encoderSettings = new EncoderSettings();
                encoderSettings.advanced = false;
                encoderSettings.encoderName = this.cbEncoderNames.GetText();
                encoderSettings.encoderComPort = this.cbEncoderComPorts.GetText();
                ENCODER.Connect(encoderSettings, false);
                MessageBox.Show("OK!");
                ENCODER.DisconnectReader();
            }
            catch (Exception ex)
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.ERROR_Encoder) + ": " + ex.Message);
            }
        }

        /// <summary>
        /// Resolves the printer-type key the same way SaveSettings does, defaulting to 0.
        /// DisconnectPrinter is called whether or not the connection succeeded.
        /// </summary>
        private void btnTestPrinter_Click(object sender, EventArgs e)
        {
            int num1 = 0;
            string text = this.cbPrinterType.GetText();
            foreach (KeyValuePair<int, string> printertype in PrinterWrapper.GetPrintertypes())
            {
                if (!printertype.Value.Equals(text))
                    continue;
                num1 = printertype.Key;
                break;
            }
            PrinterWrapper printerWrapper = new PrinterWrapper(this.cbPrinterNames.GetText(), num1);
            if (printerWrapper.ConnectPrinter())
            {
                MessageBox.Show("OK!");
                printerWrapper.DisconnectPrinter();
            }
            else
            {
                printerWrapper.DisconnectPrinter();
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.Status_PrinterConnectionFAIL));
            }
        }

        private void cbPrinterNames_Enter(object sender, EventArgs e) => this.inEdit = true;

        /// <summary>
        /// Draws the checkbox as a pill-shaped toggle. For a 46x22 box, num1 = 21, so the left arc
        /// sits in (0,0,21,21) and the right arc at x = 46-21-2 = 23. The knob diameter is 22-5 =
        /// 17. When checked, the knob sits at x = 46-22+1 = 25 on green; when unchecked, it sits at
        /// x = 2 on the outline color. The background is cleared to the parent color first so the
        /// corners blend in.
        /// </summary>
        private void chbEthernet_Paint(object sender, PaintEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            int num1 = checkBox.Height - 1;
            Rectangle rect1 = new Rectangle(0, 0, num1, num1);
            Rectangle rect2 = new Rectangle(checkBox.Width - num1 - 2, 0, num1, num1);
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddArc(rect1, 90f, 180f);
            path.AddArc(rect2, 270f, 180f);
            path.CloseFigure();
            int num2 = checkBox.Height - 5;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.Clear(checkBox.Parent.BackColor);
            if (checkBox.Checked)
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Green), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(checkBox.Width - checkBox.Height + 1, 2, num2, num2));
            }
            else
            {
                e.Graphics.FillPath(new SolidBrush(ColorCodes.Outline), path);
                e.Graphics.FillEllipse(new SolidBrush(Color.White), new Rectangle(2, 2, num2, num2));
            }
        }

        /// <summary>
        /// Outlines the sender with a light gray rounded rectangle using a corner diameter of 10.
        /// The right and bottom arcs are inset by 2 so the 1-pixel stroke stays inside the bounds.
        /// This handler is shared by the three group panels and by the control itself.
        /// </summary>
        private void pnDetailsContainer_Paint(object sender, PaintEventArgs e)
        {
            Control control = sender as Control;
            int num = 10;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, num, num, 180f, 90f);
            path.AddArc(control.Width - num - 2, 0, num, num, 270f, 90f);
            path.AddArc(control.Width - num - 2, control.Height - num - 2, num, num, 0.0f, 90f);
            path.AddArc(0, control.Height - num - 2, num, num, 90f, 90f);
            // Closes the left edge from y = Height-10 up to y = 5, because the arcs alone leave
            // that side open.
            path.AddLine(0, control.Height - num, 0, num / 2);
            e.Graphics.DrawPath(new Pen(Color.LightGray, 1f), path);
        }

        private void ucHardwareSettings_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Opens the Windows printer properties dialog through rundll32 with printui.dll. Quotes
        /// are removed from the name so it cannot end the quoted /n argument early. An empty name
        /// only shows the localized empty-values message.
        /// </summary>
        private void btnPrinterSettings_Click_1(object sender, EventArgs e)
        {
            string printerName = this.cbPrinterNames.GetText();
            if (string.IsNullOrEmpty(printerName))
            {
                MessageBox.Show(LocaleWrapper.GetMsg(localeComponent.EmptyVals));
                return;
            }
            try
            {
                Process process = new Process();
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                startInfo.FileName = "rundll32.exe";
                startInfo.Arguments = "printui.dll,PrintUIEntry /p /n \"" + printerName.Replace("\"", "") + "\"";
                process.StartInfo = startInfo;
                process.Start();
            }
            catch (Exception)
            {
                MessageBox.Show("Fehler beim Aufruf der Druckereinstellungen");
            }
        }

        /// <summary>
        /// Shows the Ethernet toggle only when the printer-type text contains "DASCOM". This is
        /// checked on mouse clicks on the combo, not when the settings are loaded.
        /// </summary>
        private void cbPrinterType_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.cbPrinterType.GetText().Contains("DASCOM"))
            {
                this.lbEthernet.Visible = true;
                this.chbEthernet.Visible = true;
            }
            else
            {
                this.lbEthernet.Visible = false;
                this.chbEthernet.Visible = false;
            }
        }

        /// <summary>
        /// Only an OK result changes the color. The swatch's BackColor serves as the store for the
        /// chosen pen color, which isInEdit and SaveSettings read.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = this.colorDialog1.ShowDialog();
            if (dialogResult != DialogResult.OK)
            {
                return;
            }
            this.panel4.BackColor = this.colorDialog1.Color;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three outlined groups (printer, encoder, signature pad), each with a caption
        /// label above it. The Enter handler that sets inEdit is wired only to the printer and
        /// encoder combos, not to the pen combos.
        /// </summary>
        private void InitializeComponent()
        {
            lbPrint = new Label();
            pnDetailsContainer = new Panel();
            lbEthernet = new Label();
            chbEthernet = new CheckBox();
            cbPrinterType = new ucCombobox();
            cbPrinterNames = new ucCombobox();
            btnTestPrinter = new Button();
            btnPrinterSettings = new Button();
            lbCode = new Label();
            panel1 = new Panel();
            btnTestReaderConnection = new Button();
            cbEncoderComPorts = new ucCombobox();
            cbEncoderNames = new ucCombobox();
            lbSignPad = new Label();
            panel2 = new Panel();
            button2 = new Button();
            panel3 = new Panel();
            panel4 = new Panel();
            cbPenWidth = new ucCombobox();
            cbPenType = new ucCombobox();
            colorDialog1 = new ColorDialog();
            pnDetailsContainer.SuspendLayout();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // lbPrint
            // 
            lbPrint.AutoSize = true;
            lbPrint.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbPrint.ForeColor = Color.DimGray;
            lbPrint.Location = new Point(36, 14);
            lbPrint.Name = "lbPrint";
            lbPrint.Size = new Size(55, 16);
            lbPrint.TabIndex = 54;
            lbPrint.Text = "Drucken";
            // 
            // pnDetailsContainer
            // 
            pnDetailsContainer.BackgroundImageLayout = ImageLayout.Stretch;
            pnDetailsContainer.Controls.Add(lbEthernet);
            pnDetailsContainer.Controls.Add(chbEthernet);
            pnDetailsContainer.Controls.Add(cbPrinterType);
            pnDetailsContainer.Controls.Add(cbPrinterNames);
            pnDetailsContainer.Controls.Add(btnTestPrinter);
            pnDetailsContainer.Controls.Add(btnPrinterSettings);
            pnDetailsContainer.Location = new Point(16, 19);
            pnDetailsContainer.Name = "pnDetailsContainer";
            pnDetailsContainer.Padding = new Padding(10, 25, 0, 20);
            pnDetailsContainer.Size = new Size(689, 79);
            pnDetailsContainer.TabIndex = 55;
            pnDetailsContainer.Paint += pnDetailsContainer_Paint;
            // 
            // lbEthernet
            // 
            lbEthernet.AutoSize = true;
            lbEthernet.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbEthernet.Location = new Point(185, 76);
            lbEthernet.Name = "lbEthernet";
            lbEthernet.Size = new Size(56, 16);
            lbEthernet.TabIndex = 71;
            lbEthernet.Text = "Ethernet";
            lbEthernet.Visible = false;
            // 
            // chbEthernet
            // 
            chbEthernet.Appearance = Appearance.Button;
            chbEthernet.FlatAppearance.BorderSize = 0;
            chbEthernet.FlatAppearance.CheckedBackColor = Color.Transparent;
            chbEthernet.FlatAppearance.MouseDownBackColor = Color.Transparent;
            chbEthernet.FlatAppearance.MouseOverBackColor = Color.Transparent;
            chbEthernet.Location = new Point(133, 73);
            chbEthernet.Name = "chbEthernet";
            chbEthernet.Size = new Size(46, 22);
            chbEthernet.TabIndex = 70;
            chbEthernet.UseVisualStyleBackColor = true;
            chbEthernet.Visible = false;
            chbEthernet.Paint += chbEthernet_Paint;
            // 
            // cbPrinterType
            // 
            cbPrinterType.BackColor = Color.White;
            cbPrinterType.Location = new Point(321, 25);
            cbPrinterType.Name = "cbPrinterType";
            cbPrinterType.Size = new Size(245, 42);
            cbPrinterType.TabIndex = 5;
            cbPrinterType.Enter += cbPrinterNames_Enter;
            cbPrinterType.MouseClick += cbPrinterType_MouseClick;
            // 
            // cbPrinterNames
            // 
            cbPrinterNames.BackColor = Color.White;
            cbPrinterNames.Location = new Point(14, 25);
            cbPrinterNames.Name = "cbPrinterNames";
            cbPrinterNames.Size = new Size(301, 42);
            cbPrinterNames.TabIndex = 0;
            cbPrinterNames.Enter += cbPrinterNames_Enter;
            // 
            // btnTestPrinter
            // 
            btnTestPrinter.Location = new Point(571, 31);
            btnTestPrinter.Name = "btnTestPrinter";
            btnTestPrinter.Size = new Size(71, 30);
            btnTestPrinter.TabIndex = 69;
            btnTestPrinter.Text = "Test";
            btnTestPrinter.UseVisualStyleBackColor = true;
            btnTestPrinter.Click += btnTestPrinter_Click;
            // 
            // btnPrinterSettings
            // 
            btnPrinterSettings.BackgroundImage = Resources.settings_normal;
            btnPrinterSettings.BackgroundImageLayout = ImageLayout.Zoom;
            btnPrinterSettings.ImageAlign = ContentAlignment.MiddleLeft;
            btnPrinterSettings.Location = new Point(648, 31);
            btnPrinterSettings.Name = "btnPrinterSettings";
            btnPrinterSettings.Size = new Size(30, 30);
            btnPrinterSettings.TabIndex = 58;
            btnPrinterSettings.TextAlign = ContentAlignment.MiddleRight;
            btnPrinterSettings.UseVisualStyleBackColor = true;
            btnPrinterSettings.Click += btnPrinterSettings_Click_1;
            // 
            // lbCode
            // 
            lbCode.AutoSize = true;
            lbCode.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbCode.ForeColor = Color.DimGray;
            lbCode.Location = new Point(36, 108);
            lbCode.Name = "lbCode";
            lbCode.Size = new Size(58, 16);
            lbCode.TabIndex = 56;
            lbCode.Text = "Codieren";
            // 
            // panel1
            // 
            panel1.BackgroundImageLayout = ImageLayout.Stretch;
            panel1.Controls.Add(btnTestReaderConnection);
            panel1.Controls.Add(cbEncoderComPorts);
            panel1.Controls.Add(cbEncoderNames);
            panel1.Location = new Point(16, 114);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(10, 25, 0, 20);
            panel1.Size = new Size(689, 91);
            panel1.TabIndex = 57;
            panel1.Paint += pnDetailsContainer_Paint;
            // 
            // btnTestReaderConnection
            // 
            btnTestReaderConnection.Location = new Point(446, 33);
            btnTestReaderConnection.Name = "btnTestReaderConnection";
            btnTestReaderConnection.Size = new Size(71, 30);
            btnTestReaderConnection.TabIndex = 70;
            btnTestReaderConnection.Text = "Test";
            btnTestReaderConnection.UseVisualStyleBackColor = true;
            btnTestReaderConnection.Click += btnTestReaderConnection_Click;
            // 
            // cbEncoderComPorts
            // 
            cbEncoderComPorts.BackColor = Color.White;
            cbEncoderComPorts.Location = new Point(321, 28);
            cbEncoderComPorts.Name = "cbEncoderComPorts";
            cbEncoderComPorts.Size = new Size(119, 42);
            cbEncoderComPorts.TabIndex = 2;
            cbEncoderComPorts.Enter += cbPrinterNames_Enter;
            // 
            // cbEncoderNames
            // 
            cbEncoderNames.BackColor = Color.White;
            cbEncoderNames.Location = new Point(14, 28);
            cbEncoderNames.Name = "cbEncoderNames";
            cbEncoderNames.Size = new Size(301, 42);
            cbEncoderNames.TabIndex = 1;
            cbEncoderNames.Enter += cbPrinterNames_Enter;
            // 
            // lbSignPad
            // 
            lbSignPad.AutoSize = true;
            lbSignPad.Font = new Font("Arial", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            lbSignPad.ForeColor = Color.DimGray;
            lbSignPad.Location = new Point(36, 218);
            lbSignPad.Name = "lbSignPad";
            lbSignPad.Size = new Size(114, 16);
            lbSignPad.TabIndex = 58;
            lbSignPad.Text = "Unterschriften-Pad";
            // 
            // panel2
            // 
            panel2.BackgroundImageLayout = ImageLayout.Stretch;
            panel2.Controls.Add(button2);
            panel2.Controls.Add(panel3);
            panel2.Controls.Add(cbPenWidth);
            panel2.Controls.Add(cbPenType);
            panel2.Location = new Point(16, 224);
            panel2.Name = "panel2";
            panel2.Padding = new Padding(10, 25, 0, 20);
            panel2.Size = new Size(689, 83);
            panel2.TabIndex = 59;
            panel2.Paint += pnDetailsContainer_Paint;
            // 
            // button2
            // 
            button2.BackgroundImage = Resources._017_edit_1;
            button2.BackgroundImageLayout = ImageLayout.Zoom;
            button2.Location = new Point(353, 20);
            button2.Name = "button2";
            button2.Size = new Size(25, 23);
            button2.TabIndex = 28;
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // panel3
            // 
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(panel4);
            panel3.Location = new Point(327, 29);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(3);
            panel3.Size = new Size(42, 32);
            panel3.TabIndex = 27;
            // 
            // panel4
            // 
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(3, 3);
            panel4.Name = "panel4";
            panel4.Size = new Size(34, 24);
            panel4.TabIndex = 0;
            // 
            // cbPenWidth
            // 
            cbPenWidth.BackColor = Color.White;
            cbPenWidth.Location = new Point(198, 25);
            cbPenWidth.Name = "cbPenWidth";
            cbPenWidth.Size = new Size(119, 42);
            cbPenWidth.TabIndex = 2;
            // 
            // cbPenType
            // 
            cbPenType.BackColor = Color.White;
            cbPenType.Location = new Point(14, 25);
            cbPenType.Name = "cbPenType";
            cbPenType.Size = new Size(180, 42);
            cbPenType.TabIndex = 1;
            // 
            // ucHardwareSettings
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(lbSignPad);
            Controls.Add(panel2);
            Controls.Add(lbCode);
            Controls.Add(panel1);
            Controls.Add(lbPrint);
            Controls.Add(pnDetailsContainer);
            Name = "ucHardwareSettings";
            Size = new Size(780, 376);
            Paint += pnDetailsContainer_Paint;
            pnDetailsContainer.ResumeLayout(false);
            pnDetailsContainer.PerformLayout();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
