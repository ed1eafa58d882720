namespace TALVERA
{
	partial class Form2
	{
		private DevComponents.DotNetBar.ButtonX buttonX1;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
			this.SuspendLayout();
			// 
			// buttonX1
			// 
			this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.buttonX1.Location = new System.Drawing.Point(368, 30);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new System.Drawing.Size(75, 23);
			this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 0;
			this.buttonX1.Text = "Sync";
			this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
			// 
			// labelX1
			// 
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(45, 30);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(226, 23);
			this.labelX1.TabIndex = 1;
			this.labelX1.Text = "Process";
			// 
			// labelX2
			// 
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(46, 84);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(295, 151);
			this.labelX2.TabIndex = 2;
			// 
			// circularProgress1
			// 
			this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.circularProgress1.Location = new System.Drawing.Point(370, 129);
			this.circularProgress1.Name = "circularProgress1";
			this.circularProgress1.Size = new System.Drawing.Size(75, 69);
			this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
			this.circularProgress1.TabIndex = 3;
			// 
			// Form2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(455, 298);
			this.Controls.Add(this.circularProgress1);
			this.Controls.Add(this.labelX2);
			this.Controls.Add(this.labelX1);
			this.Controls.Add(this.buttonX1);
			this.DoubleBuffered = true;
			this.Name = "Form2";
			this.Text = "Sync Data";
			this.ResumeLayout(false);
		}
	}
}
