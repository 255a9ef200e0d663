/*
 * Shows the comma-separated field expressions as checked items and returns the checked ones in
 * SelField. Closing without OK keeps the string that was passed in.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 选择导出的字段（"表达式 as 名称" 以 ',' 分隔）
    /// </summary>
    public class FrmSelOutField : Form
    {
        /// <summary>
        /// 选中的字段，以 ',' 分隔（未改动时为全部）
        /// </summary>
        public string SelField = "";
        private CheckedListBox i_Fields;
        private Button btOK;

        public FrmSelOutField(string fields)
        {
            InitializeComponent();
            Icon = Program.ICO;
            SelField = fields;
            foreach (string f in fields.Split(','))
                if (f.Trim() != "") i_Fields.Items.Add(f.Trim(), true);
        }

        private void InitializeComponent()
        {
            this.i_Fields = new CheckedListBox();
            this.btOK = new Button();
            this.SuspendLayout();
            this.i_Fields.CheckOnClick = true;
            this.i_Fields.Location = new System.Drawing.Point(8, 8);
            this.i_Fields.Name = "i_Fields";
            this.i_Fields.Size = new System.Drawing.Size(220, 260);
            this.btOK.Location = new System.Drawing.Point(153, 276);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.Text = "确定";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(236, 310);
            this.Controls.AddRange(new Control[] { this.i_Fields, this.btOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSelOutField";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择导出的字段";
            this.ResumeLayout(false);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (i_Fields.CheckedItems.Count < 1) { MessageBox.Show("请至少选择一个字段！"); return; }
            string[] sel = new string[i_Fields.CheckedItems.Count];
            i_Fields.CheckedItems.CopyTo(sel, 0);
            // Items were trimmed when added, so "a as A, b as B" with the second item unchecked
            // yields "a as A".
            SelField = string.Join(",", sel);
            Close();
        }
    }
}
