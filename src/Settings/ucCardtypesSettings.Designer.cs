using ID_Office_360.src.CustomElements;
using System.Drawing;
using System.Windows.Forms;

namespace ID_Office_360.src.Settings {
    partial class ucCardtypesSettings {
        private System.ComponentModel.IContainer components = null;
        private Label lbInfo;
        private Panel pnInfo;
        private Label lbNewData;
        private Panel pnCardtypeInfo;
        private ucCombobox cbCardtypes;
        private Label lbAutoNum;
        private Panel pnAutoNum;
        private ucTextbox ucFrom;
        private ucCombobox ucDbField;
        private ucTextbox ucTo;
        private CheckBox swAutoNum;
        private Label lbUseDefault;
        private CheckBox cbUseStandardCardtype;
        private Label lbCat;
        private CheckBox chbUseCat;
        private Button button1;
        private Panel panel1;
        private Label lbAutoNumMenu;
        private RadioButton rbPrint;
        private RadioButton rbInsert;
        private RadioButton rbCode;
        private Label lbAction;
        private CheckBox chbAllowDuplicates;
        private Label lbAllowDuplicates;
        private Panel panel2;
        private CheckBox chbRetry;
        private Label lbRetry;
        private Panel panel3;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lbInfo = new Label();
            this.lbNewData = new Label();
            this.pnCardtypeInfo = new Panel();
            this.lbUseDefault = new Label();
            this.cbUseStandardCardtype = new CheckBox();
            this.cbCardtypes = new ucCombobox();
            this.pnInfo = new Panel();
            this.button1 = new Button();
            this.lbCat = new Label();
            this.chbUseCat = new CheckBox();
            this.lbAutoNum = new Label();
            this.pnAutoNum = new Panel();
            this.ucFrom = new ucTextbox();
            this.ucDbField = new ucCombobox();
            this.ucTo = new ucTextbox();
            this.lbAction = new Label();
            this.rbCode = new RadioButton();
            this.rbPrint = new RadioButton();
            this.rbInsert = new RadioButton();
            this.swAutoNum = new CheckBox();
            this.panel1 = new Panel();
            this.chbAllowDuplicates = new CheckBox();
            this.lbAllowDuplicates = new Label();
            this.lbAutoNumMenu = new Label();
            this.panel2 = new Panel();
            this.chbRetry = new CheckBox();
            this.lbRetry = new Label();
            this.panel3 = new Panel();
            this.pnCardtypeInfo.SuspendLayout();
            this.pnInfo.SuspendLayout();
            this.pnAutoNum.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbInfo.ForeColor = Color.DimGray;
            this.lbInfo.Location = new Point(757, 12);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(77, 16);
            this.lbInfo.TabIndex = 59;
            this.lbInfo.Text = "Gruppierung";
            this.lbInfo.Visible = false;
            // 
            // lbNewData
            // 
            this.lbNewData.AutoSize = true;
            this.lbNewData.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbNewData.ForeColor = Color.DimGray;
            this.lbNewData.Location = new Point(349, 12);
            this.lbNewData.Name = "lbNewData";
            this.lbNewData.Size = new Size(142, 16);
            this.lbNewData.TabIndex = 62;
            this.lbNewData.Text = "Bei neuen Datensätzen";
            // 
            // pnCardtypeInfo
            // 
            this.pnCardtypeInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnCardtypeInfo.Controls.Add(this.lbUseDefault);
            this.pnCardtypeInfo.Controls.Add(this.cbUseStandardCardtype);
            this.pnCardtypeInfo.Controls.Add(this.cbCardtypes);
            this.pnCardtypeInfo.Location = new Point(339, 19);
            this.pnCardtypeInfo.Name = "pnCardtypeInfo";
            this.pnCardtypeInfo.Size = new Size(262, 109);
            this.pnCardtypeInfo.TabIndex = 61;
            this.pnCardtypeInfo.Paint += new PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // lbUseDefault
            // 
            this.lbUseDefault.AutoSize = true;
            this.lbUseDefault.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbUseDefault.Location = new Point(63, 21);
            this.lbUseDefault.Name = "lbUseDefault";
            this.lbUseDefault.Size = new Size(47, 16);
            this.lbUseDefault.TabIndex = 67;
            this.lbUseDefault.Text = "Default";
            // 
            // cbUseStandardCardtype
            // 
            this.cbUseStandardCardtype.Appearance = Appearance.Button;
            this.cbUseStandardCardtype.FlatAppearance.BorderSize = 0;
            this.cbUseStandardCardtype.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.cbUseStandardCardtype.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.cbUseStandardCardtype.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.cbUseStandardCardtype.Location = new Point(13, 20);
            this.cbUseStandardCardtype.Name = "cbUseStandardCardtype";
            this.cbUseStandardCardtype.Size = new Size(40, 20);
            this.cbUseStandardCardtype.TabIndex = 66;
            this.cbUseStandardCardtype.UseVisualStyleBackColor = true;
            this.cbUseStandardCardtype.CheckedChanged += new System.EventHandler(this.cbUseStandardCardtype_CheckedChanged);
            this.cbUseStandardCardtype.Paint += new PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // cbCardtypes
            // 
            this.cbCardtypes.BackColor = Color.White;
            this.cbCardtypes.Location = new Point(10, 56);
            this.cbCardtypes.Name = "cbCardtypes";
            this.cbCardtypes.Size = new Size(201, 42);
            this.cbCardtypes.TabIndex = 4;
            this.cbCardtypes.Enter += new System.EventHandler(this.cbCardtypes_Enter);
            // 
            // pnInfo
            // 
            this.pnInfo.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnInfo.Controls.Add(this.button1);
            this.pnInfo.Controls.Add(this.lbCat);
            this.pnInfo.Controls.Add(this.chbUseCat);
            this.pnInfo.Location = new Point(736, 18);
            this.pnInfo.Name = "pnInfo";
            this.pnInfo.Padding = new Padding(10, 25, 0, 20);
            this.pnInfo.Size = new Size(222, 110);
            this.pnInfo.TabIndex = 60;
            this.pnInfo.Visible = false;
            this.pnInfo.Paint += new PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // button1
            // 
            this.button1.Location = new Point(13, 57);
            this.button1.Name = "button1";
            this.button1.Size = new Size(115, 30);
            this.button1.TabIndex = 68;
            this.button1.Text = "Gruppen verwalten";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // lbCat
            // 
            this.lbCat.AutoSize = true;
            this.lbCat.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbCat.Location = new Point(65, 25);
            this.lbCat.Name = "lbCat";
            this.lbCat.Size = new Size(70, 16);
            this.lbCat.TabIndex = 67;
            this.lbCat.Text = "Gruppieren";
            // 
            // chbUseCat
            // 
            this.chbUseCat.Appearance = Appearance.Button;
            this.chbUseCat.FlatAppearance.BorderSize = 0;
            this.chbUseCat.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.chbUseCat.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.chbUseCat.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.chbUseCat.Location = new Point(13, 22);
            this.chbUseCat.Name = "chbUseCat";
            this.chbUseCat.Size = new Size(46, 22);
            this.chbUseCat.TabIndex = 66;
            this.chbUseCat.UseVisualStyleBackColor = true;
            this.chbUseCat.CheckedChanged += new System.EventHandler(this.chbUseCat_CheckedChanged);
            this.chbUseCat.Paint += new PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // lbAutoNum
            // 
            this.lbAutoNum.AutoSize = true;
            this.lbAutoNum.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbAutoNum.Location = new Point(64, 13);
            this.lbAutoNum.Name = "lbAutoNum";
            this.lbAutoNum.Size = new Size(122, 16);
            this.lbAutoNum.TabIndex = 65;
            this.lbAutoNum.Text = "Auto Nummerierung";
            // 
            // pnAutoNum
            // 
            this.pnAutoNum.Controls.Add(this.ucFrom);
            this.pnAutoNum.Controls.Add(this.ucDbField);
            this.pnAutoNum.Controls.Add(this.ucTo);
            this.pnAutoNum.Location = new Point(7, 45);
            this.pnAutoNum.Name = "pnAutoNum";
            this.pnAutoNum.Size = new Size(286, 54);
            this.pnAutoNum.TabIndex = 63;
            // 
            // ucFrom
            // 
            this.ucFrom.BackColor = Color.White;
            this.ucFrom.Location = new Point(2, 3);
            this.ucFrom.Name = "ucFrom";
            this.ucFrom.Size = new Size(124, 42);
            this.ucFrom.TabIndex = 0;
            this.ucFrom.Enter += new System.EventHandler(this.ucFrom_Enter);
            // 
            // ucDbField
            // 
            this.ucDbField.BackColor = Color.White;
            this.ucDbField.Location = new Point(2, 55);
            this.ucDbField.Name = "ucDbField";
            this.ucDbField.Size = new Size(190, 42);
            this.ucDbField.TabIndex = 2;
            this.ucDbField.Visible = false;
            this.ucDbField.Enter += new System.EventHandler(this.ucDbField_Enter);
            // 
            // ucTo
            // 
            this.ucTo.BackColor = Color.White;
            this.ucTo.Location = new Point(136, 3);
            this.ucTo.Name = "ucTo";
            this.ucTo.Size = new Size(124, 42);
            this.ucTo.TabIndex = 1;
            this.ucTo.MouseEnter += new System.EventHandler(this.ucTo_MouseEnter);
            // 
            // lbAction
            // 
            this.lbAction.AutoSize = true;
            this.lbAction.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbAction.Location = new Point(7, 8);
            this.lbAction.Name = "lbAction";
            this.lbAction.Size = new Size(48, 16);
            this.lbAction.TabIndex = 66;
            this.lbAction.Text = "Aktion:";
            // 
            // rbCode
            // 
            this.rbCode.AutoSize = true;
            this.rbCode.Font = new Font("Arial", 9.75F);
            this.rbCode.Location = new Point(168, 30);
            this.rbCode.Name = "rbCode";
            this.rbCode.Size = new Size(55, 20);
            this.rbCode.TabIndex = 5;
            this.rbCode.TabStop = true;
            this.rbCode.Text = "Code";
            this.rbCode.UseVisualStyleBackColor = true;
            this.rbCode.CheckedChanged += new System.EventHandler(this.rbCode_CheckedChanged);
            // 
            // rbPrint
            // 
            this.rbPrint.AutoSize = true;
            this.rbPrint.Font = new Font("Arial", 9.75F);
            this.rbPrint.Location = new Point(88, 30);
            this.rbPrint.Name = "rbPrint";
            this.rbPrint.Size = new Size(52, 20);
            this.rbPrint.TabIndex = 4;
            this.rbPrint.TabStop = true;
            this.rbPrint.Text = "Print";
            this.rbPrint.UseVisualStyleBackColor = true;
            this.rbPrint.CheckedChanged += new System.EventHandler(this.rbPrint_CheckedChanged);
            // 
            // rbInsert
            // 
            this.rbInsert.AutoSize = true;
            this.rbInsert.Font = new Font("Arial", 9.75F);
            this.rbInsert.Location = new Point(8, 30);
            this.rbInsert.Name = "rbInsert";
            this.rbInsert.Size = new Size(57, 20);
            this.rbInsert.TabIndex = 3;
            this.rbInsert.TabStop = true;
            this.rbInsert.Text = "Insert";
            this.rbInsert.UseVisualStyleBackColor = true;
            this.rbInsert.CheckedChanged += new System.EventHandler(this.rbInsert_CheckedChanged);
            // 
            // swAutoNum
            // 
            this.swAutoNum.Appearance = Appearance.Button;
            this.swAutoNum.FlatAppearance.BorderSize = 0;
            this.swAutoNum.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.swAutoNum.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.swAutoNum.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.swAutoNum.Location = new Point(13, 12);
            this.swAutoNum.Name = "swAutoNum";
            this.swAutoNum.Size = new Size(40, 20);
            this.swAutoNum.TabIndex = 64;
            this.swAutoNum.UseVisualStyleBackColor = true;
            this.swAutoNum.CheckStateChanged += new System.EventHandler(this.swAutoNum_CheckStateChanged);
            this.swAutoNum.Paint += new PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.swAutoNum);
            this.panel1.Controls.Add(this.lbAutoNum);
            this.panel1.Controls.Add(this.pnAutoNum);
            this.panel1.Location = new Point(19, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(309, 110);
            this.panel1.TabIndex = 66;
            this.panel1.Paint += new PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // chbAllowDuplicates
            // 
            this.chbAllowDuplicates.Appearance = Appearance.Button;
            this.chbAllowDuplicates.FlatAppearance.BorderSize = 0;
            this.chbAllowDuplicates.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.chbAllowDuplicates.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.chbAllowDuplicates.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.chbAllowDuplicates.Location = new Point(9, 13);
            this.chbAllowDuplicates.Name = "chbAllowDuplicates";
            this.chbAllowDuplicates.Size = new Size(40, 20);
            this.chbAllowDuplicates.TabIndex = 67;
            this.chbAllowDuplicates.UseVisualStyleBackColor = true;
            this.chbAllowDuplicates.CheckedChanged += new System.EventHandler(this.chbAllowDuplicates_CheckedChanged);
            this.chbAllowDuplicates.Paint += new PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // lbAllowDuplicates
            // 
            this.lbAllowDuplicates.AutoSize = true;
            this.lbAllowDuplicates.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbAllowDuplicates.Location = new Point(58, 15);
            this.lbAllowDuplicates.Name = "lbAllowDuplicates";
            this.lbAllowDuplicates.Size = new Size(122, 16);
            this.lbAllowDuplicates.TabIndex = 68;
            this.lbAllowDuplicates.Text = "Auto Nummerierung";
            // 
            // lbAutoNumMenu
            // 
            this.lbAutoNumMenu.AutoSize = true;
            this.lbAutoNumMenu.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbAutoNumMenu.ForeColor = Color.DimGray;
            this.lbAutoNumMenu.Location = new Point(39, 9);
            this.lbAutoNumMenu.Name = "lbAutoNumMenu";
            this.lbAutoNumMenu.Size = new Size(77, 16);
            this.lbAutoNumMenu.TabIndex = 67;
            this.lbAutoNumMenu.Text = "Gruppierung";
            this.lbAutoNumMenu.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rbPrint);
            this.panel2.Controls.Add(this.lbAction);
            this.panel2.Controls.Add(this.rbInsert);
            this.panel2.Controls.Add(this.rbCode);
            this.panel2.Location = new Point(19, 134);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(309, 68);
            this.panel2.TabIndex = 69;
            this.panel2.Paint += new PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // chbRetry
            // 
            this.chbRetry.Appearance = Appearance.Button;
            this.chbRetry.FlatAppearance.BorderSize = 0;
            this.chbRetry.FlatAppearance.CheckedBackColor = Color.Transparent;
            this.chbRetry.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.chbRetry.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.chbRetry.Location = new Point(9, 50);
            this.chbRetry.Name = "chbRetry";
            this.chbRetry.Size = new Size(40, 20);
            this.chbRetry.TabIndex = 69;
            this.chbRetry.UseVisualStyleBackColor = true;
            this.chbRetry.CheckedChanged += new System.EventHandler(this.chbRetry_CheckedChanged);
            this.chbRetry.Paint += new PaintEventHandler(this.cbUseStandardCardtype_Paint);
            // 
            // lbRetry
            // 
            this.lbRetry.AutoSize = true;
            this.lbRetry.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lbRetry.Location = new Point(58, 52);
            this.lbRetry.Name = "lbRetry";
            this.lbRetry.Size = new Size(122, 16);
            this.lbRetry.TabIndex = 70;
            this.lbRetry.Text = "Auto Nummerierung";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chbRetry);
            this.panel3.Controls.Add(this.chbAllowDuplicates);
            this.panel3.Controls.Add(this.lbAllowDuplicates);
            this.panel3.Controls.Add(this.lbRetry);
            this.panel3.Location = new Point(18, 208);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(310, 90);
            this.panel3.TabIndex = 70;
            this.panel3.Paint += new PaintEventHandler(this.pnCardtypeInfo_Paint);
            // 
            // ucCardtypesSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lbAutoNumMenu);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lbNewData);
            this.Controls.Add(this.pnCardtypeInfo);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.pnInfo);
            this.Name = "ucCardtypesSettings";
            this.Size = new Size(780, 376);
            this.Paint += new PaintEventHandler(this.pnCardtypeInfo_Paint);
            this.pnCardtypeInfo.ResumeLayout(false);
            this.pnCardtypeInfo.PerformLayout();
            this.pnInfo.ResumeLayout(false);
            this.pnInfo.PerformLayout();
            this.pnAutoNum.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
