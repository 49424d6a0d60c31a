using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ID_Office_360.src.CustomElements;

namespace ID_Office_360
{
    partial class frmRegister
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel6 = new System.Windows.Forms.Panel();
            this.pnRegContainer = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tbRegKey = new ucTextbox();
            this.tbCommission = new ucTextbox();
            this.tbMACAddr = new ucTextbox();
            this.tbSystemServer = new ucTextbox();
            this.tbSNR = new ucTextbox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.lbOnline = new System.Windows.Forms.Label();
            this.cbRegOnline = new System.Windows.Forms.CheckBox();
            this.pnRegContainer.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.LightGray;
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 390);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(422, 1);
            this.panel6.TabIndex = 2;
            // 
            // pnRegContainer
            // 
            this.pnRegContainer.BackColor = System.Drawing.Color.White;
            this.pnRegContainer.Controls.Add(this.panel7);
            this.pnRegContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnRegContainer.Location = new System.Drawing.Point(0, 0);
            this.pnRegContainer.Name = "pnRegContainer";
            this.pnRegContainer.Padding = new System.Windows.Forms.Padding(10);
            this.pnRegContainer.Size = new System.Drawing.Size(422, 390);
            this.pnRegContainer.TabIndex = 3;
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.White;
            this.panel7.Controls.Add(this.tbRegKey);
            this.panel7.Controls.Add(this.tbCommission);
            this.panel7.Controls.Add(this.tbMACAddr);
            this.panel7.Controls.Add(this.tbSystemServer);
            this.panel7.Controls.Add(this.tbSNR);
            this.panel7.Controls.Add(this.btnRegister);
            this.panel7.Controls.Add(this.lbOnline);
            this.panel7.Controls.Add(this.cbRegOnline);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(10, 10);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(402, 370);
            this.panel7.TabIndex = 0;
            this.panel7.Paint += new System.Windows.Forms.PaintEventHandler(this.panel7_Paint);
            // 
            // tbRegKey
            // 
            this.tbRegKey.BackColor = System.Drawing.Color.White;
            this.tbRegKey.Location = new System.Drawing.Point(18, 220);
            this.tbRegKey.Name = "tbRegKey";
            this.tbRegKey.Size = new System.Drawing.Size(363, 90);
            this.tbRegKey.TabIndex = 91;
            // 
            // tbCommission
            // 
            this.tbCommission.BackColor = System.Drawing.Color.White;
            this.tbCommission.Location = new System.Drawing.Point(18, 92);
            this.tbCommission.Name = "tbCommission";
            this.tbCommission.Size = new System.Drawing.Size(363, 42);
            this.tbCommission.TabIndex = 90;
            // 
            // tbMACAddr
            // 
            this.tbMACAddr.BackColor = System.Drawing.Color.White;
            this.tbMACAddr.Location = new System.Drawing.Point(18, 135);
            this.tbMACAddr.Name = "tbMACAddr";
            this.tbMACAddr.Size = new System.Drawing.Size(363, 42);
            this.tbMACAddr.TabIndex = 89;
            // 
            // tbSystemServer
            // 
            this.tbSystemServer.BackColor = System.Drawing.Color.White;
            this.tbSystemServer.Location = new System.Drawing.Point(18, 177);
            this.tbSystemServer.Name = "tbSystemServer";
            this.tbSystemServer.Size = new System.Drawing.Size(363, 42);
            this.tbSystemServer.TabIndex = 88;
            // 
            // tbSNR
            // 
            this.tbSNR.BackColor = System.Drawing.Color.White;
            this.tbSNR.Location = new System.Drawing.Point(18, 48);
            this.tbSNR.Name = "tbSNR";
            this.tbSNR.Size = new System.Drawing.Size(363, 42);
            this.tbSNR.TabIndex = 87;
            // 
            // btnRegister
            // 
            this.btnRegister.FlatAppearance.BorderSize = 0;
            this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRegister.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegister.Location = new System.Drawing.Point(256, 322);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(121, 35);
            this.btnRegister.TabIndex = 84;
            this.btnRegister.Text = "Registrieren";
            this.btnRegister.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnRegister.Paint += new System.Windows.Forms.PaintEventHandler(this.panel7_Paint);
            // 
            // lbOnline
            // 
            this.lbOnline.AutoSize = true;
            this.lbOnline.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbOnline.Location = new System.Drawing.Point(70, 19);
            this.lbOnline.Name = "lbOnline";
            this.lbOnline.Size = new System.Drawing.Size(43, 16);
            this.lbOnline.TabIndex = 69;
            this.lbOnline.Text = "Offline";
            // 
            // cbRegOnline
            // 
            this.cbRegOnline.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbRegOnline.FlatAppearance.BorderSize = 0;
            this.cbRegOnline.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.cbRegOnline.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.cbRegOnline.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.cbRegOnline.Location = new System.Drawing.Point(18, 15);
            this.cbRegOnline.Name = "cbRegOnline";
            this.cbRegOnline.Size = new System.Drawing.Size(46, 22);
            this.cbRegOnline.TabIndex = 68;
            this.cbRegOnline.UseVisualStyleBackColor = true;
            this.cbRegOnline.CheckedChanged += new System.EventHandler(this.cbRegOnline_CheckedChanged);
            this.cbRegOnline.Paint += new System.Windows.Forms.PaintEventHandler(this.cbRegOnline_Paint);
            // 
            // frmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(422, 391);
            this.Controls.Add(this.pnRegContainer);
            this.Controls.Add(this.panel6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmRegister_Load);
            this.pnRegContainer.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel6;
        private Panel pnRegContainer;
        private Panel panel7;
        private Label lbOnline;
        private CheckBox cbRegOnline;
        private Button btnRegister;
        private ucTextbox tbRegKey;
        private ucTextbox tbCommission;
        private ucTextbox tbMACAddr;
        private ucTextbox tbSystemServer;
        private ucTextbox tbSNR;
    }
}
