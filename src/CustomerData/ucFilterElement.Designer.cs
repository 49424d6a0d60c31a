namespace ID_Office_360.src.CustomerData
{
    partial class ucFilterElement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnDescContainer = new System.Windows.Forms.Panel();
            this.lbColumnName = new System.Windows.Forms.Label();
            this.pnArrows = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowFilterElements = new System.Windows.Forms.FlowLayoutPanel();
            this.pnDivider = new System.Windows.Forms.Panel();
            this.pnDescContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnDescContainer
            // 
            this.pnDescContainer.Controls.Add(this.lbColumnName);
            this.pnDescContainer.Controls.Add(this.pnArrows);
            this.pnDescContainer.Controls.Add(this.panel2);
            this.pnDescContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDescContainer.Location = new System.Drawing.Point(0, 0);
            this.pnDescContainer.Name = "pnDescContainer";
            this.pnDescContainer.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.pnDescContainer.Size = new System.Drawing.Size(200, 28);
            this.pnDescContainer.TabIndex = 29;
            // 
            // lbColumnName
            // 
            this.lbColumnName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbColumnName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbColumnName.Location = new System.Drawing.Point(5, 0);
            this.lbColumnName.Name = "lbColumnName";
            this.lbColumnName.Size = new System.Drawing.Size(164, 28);
            this.lbColumnName.TabIndex = 2;
            this.lbColumnName.Text = "Ausweistyp";
            this.lbColumnName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbColumnName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbColumnName_MouseDoubleClick);
            // 
            // pnArrows
            // 
            this.pnArrows.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnArrows.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnArrows.Location = new System.Drawing.Point(169, 0);
            this.pnArrows.Name = "pnArrows";
            this.pnArrows.Size = new System.Drawing.Size(18, 28);
            this.pnArrows.TabIndex = 1;
            this.pnArrows.Click += new System.EventHandler(this.pnArrows_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(187, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(13, 28);
            this.panel2.TabIndex = 0;
            // 
            // flowFilterElements
            // 
            this.flowFilterElements.BackColor = System.Drawing.Color.White;
            this.flowFilterElements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFilterElements.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowFilterElements.Location = new System.Drawing.Point(0, 28);
            this.flowFilterElements.Name = "flowFilterElements";
            this.flowFilterElements.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.flowFilterElements.Size = new System.Drawing.Size(200, 5);
            this.flowFilterElements.TabIndex = 30;
            // 
            // pnDivider
            // 
            this.pnDivider.BackColor = System.Drawing.Color.LightGray;
            this.pnDivider.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnDivider.Location = new System.Drawing.Point(0, 28);
            this.pnDivider.Name = "pnDivider";
            this.pnDivider.Size = new System.Drawing.Size(200, 1);
            this.pnDivider.TabIndex = 3;
            // 
            // ucFilterElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnDivider);
            this.Controls.Add(this.flowFilterElements);
            this.Controls.Add(this.pnDescContainer);
            this.Name = "ucFilterElement";
            this.Size = new System.Drawing.Size(200, 33);
            this.pnDescContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnDescContainer;
        private System.Windows.Forms.Panel pnArrows;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lbColumnName;
        private System.Windows.Forms.FlowLayoutPanel flowFilterElements;
        private System.Windows.Forms.Panel pnDivider;
    }
}
