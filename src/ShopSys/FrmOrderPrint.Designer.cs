namespace ShopSys
{
    partial class FrmOrderPrint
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
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.ShowBar = new System.Windows.Forms.CheckBox();
            this.ShowPrice = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // ShowBar
            // 
            this.ShowBar.AutoSize = true;
            this.ShowBar.Checked = true;
            this.ShowBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ShowBar.Location = new System.Drawing.Point(649, 5);
            this.ShowBar.Name = "ShowBar";
            this.ShowBar.Size = new System.Drawing.Size(48, 16);
            this.ShowBar.TabIndex = 1;
            this.ShowBar.Text = "条码";
            this.ShowBar.UseVisualStyleBackColor = true;
            this.ShowBar.CheckedChanged += new System.EventHandler(this.ShowPrice_CheckedChanged);
            // 
            // ShowPrice
            // 
            this.ShowPrice.AutoSize = true;
            this.ShowPrice.Checked = true;
            this.ShowPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ShowPrice.Location = new System.Drawing.Point(722, 5);
            this.ShowPrice.Name = "ShowPrice";
            this.ShowPrice.Size = new System.Drawing.Size(48, 16);
            this.ShowPrice.TabIndex = 1;
            this.ShowPrice.Text = "价格";
            this.ShowPrice.UseVisualStyleBackColor = true;
            this.ShowPrice.CheckedChanged += new System.EventHandler(this.ShowPrice_CheckedChanged);
            // 
            // FrmOrderPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(968, 468);
            this.Controls.Add(this.ShowPrice);
            this.Controls.Add(this.ShowBar);
            this.Name = "FrmOrderPrint";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmOrderPrint";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmOrderPrint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.CheckBox ShowBar;
        private System.Windows.Forms.CheckBox ShowPrice;
    }
}
