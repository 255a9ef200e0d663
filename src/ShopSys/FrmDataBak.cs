/*
 * Backs up the current connection's database to a .bak file and restores it from one, using SQL
 * Server BACKUP and RESTORE sent through mySQL.Exec. The default path is a timestamped file under
 * the DataBak folder.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 数据备份：备份数据库到文件，从备份文件恢复
    /// </summary>
    public class FrmDataBak : Form
    {
        private Label label1;
        private TextBox i_Path;
        private Button btBrowse;
        private Button btBak;
        private Button btRestore;

        public FrmDataBak()
        {
            InitializeComponent();
            Icon = Program.ICO;
            i_Path.Text = mySub.Root("DataBak\\" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak");
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.i_Path = new TextBox();
            this.btBrowse = new Button();
            this.btBak = new Button();
            this.btRestore = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Text = "备份文件";
            this.i_Path.Location = new System.Drawing.Point(70, 16);
            this.i_Path.Name = "i_Path";
            this.i_Path.Size = new System.Drawing.Size(330, 21);
            this.btBrowse.Location = new System.Drawing.Point(406, 14);
            this.btBrowse.Name = "btBrowse";
            this.btBrowse.Size = new System.Drawing.Size(50, 25);
            this.btBrowse.Text = "…";
            this.btBrowse.Click += new EventHandler(this.btBrowse_Click);
            this.btBak.Location = new System.Drawing.Point(70, 50);
            this.btBak.Name = "btBak";
            this.btBak.Size = new System.Drawing.Size(90, 28);
            this.btBak.Text = "备份数据";
            this.btBak.Click += new EventHandler(this.btBak_Click);
            this.btRestore.Location = new System.Drawing.Point(170, 50);
            this.btRestore.Name = "btRestore";
            this.btRestore.Size = new System.Drawing.Size(90, 28);
            this.btRestore.Text = "恢复数据";
            this.btRestore.Click += new EventHandler(this.btRestore_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 96);
            this.Controls.AddRange(new Control[] { this.label1, this.i_Path, this.btBrowse, this.btBak, this.btRestore });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmDataBak";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "数据备份";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private string Db()
        {
            // Brackets the name and doubles any ']' so it stays a single identifier. A null name
            // becomes "[]".
            return "[" + (mySQL.Get(SqlConnItem.Database) ?? "").Replace("]", "]]") + "]";
        }

        private void btBrowse_Click(object sender, EventArgs e)
        {
            // CheckFileExists is false so a new backup file name can be chosen.
            OpenFileDialog dlg = new OpenFileDialog { Filter = "备份文件 (*.bak)|*.bak|所有文件|*.*", CheckFileExists = false, FileName = i_Path.Text };
            if (dlg.ShowDialog() == DialogResult.OK) i_Path.Text = dlg.FileName;
        }

        private void btBak_Click(object sender, EventArgs e)
        {
            // "with init" overwrites any backup sets already in the file. Success is judged by
            // whether the file now exists, not by what Exec returns.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(i_Path.Text));
            mySQL.Exec("backup database " + Db() + " to disk='" + i_Path.Text.Replace("'", "''") + "' with init");
            MessageBox.Show(System.IO.File.Exists(i_Path.Text) ? "备份完成！" : "备份失败，请查看日志！");
        }

        private void btRestore_Click(object sender, EventArgs e)
        {
            if (!System.IO.File.Exists(i_Path.Text)) { MessageBox.Show("备份文件不存在！"); return; }
            if (MessageBox.Show("恢复后当前数据将被备份文件中的数据替换，确定要恢复吗？", "重要提示", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            // The batch order matters. It switches to master so the target database is not in use,
            // forces single-user mode with rollback immediate to drop other connections, restores
            // over the database with replace, then returns it to multi-user. A nonzero result
            // counts as success.
            int done = mySQL.Exec("use master\r\nalter database " + Db() + " set single_user with rollback immediate\r\nrestore database " + Db()
                + " from disk='" + i_Path.Text.Replace("'", "''") + "' with replace\r\nalter database " + Db() + " set multi_user");
            MessageBox.Show(done != 0 ? "恢复完成！" : "恢复失败，请查看日志！");
        }
    }
}
