/*
 * Builds an outbound bill from scanned barcodes: each scan adds a row at the wholesale price, and
 * each edit recomputes that row's subtotal. The 出库 button checks every row before it books
 * anything. Once all rows pass, it creates one StoreBills record and posts a negative stock
 * movement per row against that bill's ID. It then optionally prints the bill and clears the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 批量出库：扫码商品出库给客户，生成出库单（StoreBills），可打印出库单
    /// </summary>
    public class FrmStoreOut : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox i_Name;
        private TextBox i_Tel;
        private TextBox i_Address;
        private TextBox i_Remark;
        private InputBarCode i_BarCode;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn cBar;
        private DataGridViewTextBoxColumn cName;
        private DataGridViewTextBoxColumn cStyle;
        private DataGridViewTextBoxColumn cPrice;
        private DataGridViewTextBoxColumn cCount;
        private DataGridViewTextBoxColumn cSum;
        private CheckBox IsPrt;
        private Button btOK;

        public FrmStoreOut()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.i_Name = new TextBox();
            this.i_Tel = new TextBox();
            this.i_Address = new TextBox();
            this.i_Remark = new TextBox();
            this.i_BarCode = new InputBarCode();
            this.dataGridView1 = new DataGridView();
            this.cBar = new DataGridViewTextBoxColumn();
            this.cName = new DataGridViewTextBoxColumn();
            this.cStyle = new DataGridViewTextBoxColumn();
            this.cPrice = new DataGridViewTextBoxColumn();
            this.cCount = new DataGridViewTextBoxColumn();
            this.cSum = new DataGridViewTextBoxColumn();
            this.IsPrt = new CheckBox();
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Text = "客户";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 14);
            this.label2.Text = "电话";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 14);
            this.label3.Text = "地址";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 44);
            this.label4.Text = "备注";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(380, 44);
            this.label5.Text = "扫描条码";
            this.i_Name.Location = new System.Drawing.Point(40, 10);
            this.i_Name.Name = "i_Name";
            this.i_Name.Size = new System.Drawing.Size(150, 21);
            this.i_Tel.Location = new System.Drawing.Point(232, 10);
            this.i_Tel.Name = "i_Tel";
            this.i_Tel.Size = new System.Drawing.Size(140, 21);
            this.i_Address.Location = new System.Drawing.Point(412, 10);
            this.i_Address.Name = "i_Address";
            this.i_Address.Size = new System.Drawing.Size(220, 21);
            this.i_Remark.Location = new System.Drawing.Point(40, 40);
            this.i_Remark.Name = "i_Remark";
            this.i_Remark.Size = new System.Drawing.Size(332, 21);
            this.i_BarCode.Location = new System.Drawing.Point(440, 40);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.Size = new System.Drawing.Size(192, 21);
            this.i_BarCode.InputEnter += new InputBarCode.Input_Enter(this.i_BarCode_InputEnter);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.cBar, this.cName, this.cStyle, this.cPrice, this.cCount, this.cSum });
            this.dataGridView1.Location = new System.Drawing.Point(8, 70);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(624, 300);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.cBar.HeaderText = "条码";
            this.cBar.Name = "cBar";
            this.cBar.ReadOnly = true;
            this.cName.HeaderText = "名称";
            this.cName.Name = "cName";
            this.cName.ReadOnly = true;
            this.cStyle.HeaderText = "款号";
            this.cStyle.Name = "cStyle";
            this.cStyle.ReadOnly = true;
            this.cPrice.HeaderText = "单价";
            this.cPrice.Name = "cPrice";
            this.cCount.HeaderText = "数量";
            this.cCount.Name = "cCount";
            this.cSum.HeaderText = "小计";
            this.cSum.Name = "cSum";
            this.cSum.ReadOnly = true;
            this.IsPrt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.IsPrt.AutoSize = true;
            this.IsPrt.Location = new System.Drawing.Point(470, 382);
            this.IsPrt.Name = "IsPrt";
            this.IsPrt.Text = "打印出库单";
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.Location = new System.Drawing.Point(557, 378);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.Text = "出库";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 412);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.i_Name, this.i_Tel,
                this.i_Address, this.i_Remark, this.i_BarCode, this.dataGridView1, this.IsPrt, this.btOK });
            this.Name = "FrmStoreOut";
            this.Text = "批量出库";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void i_BarCode_InputEnter(object sender, string value)
        {
            // A false return is reported as an unknown barcode.
            if (!_LG.Pro.AddBillsRow(dataGridView1, value, "WholesalePrice"))
                MessageBox.Show("该条码不存在！");
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recomputes the row's subtotal after its price or count cell changes.
            _LG.Pro.SumBillsRow(dataGridView1.Rows[e.RowIndex]);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (dataGridView1.Rows.Count < 1) return;
            int total = 0, stock = 0;
            double sum = 0;
            DataTable dtOut = new DataTable();
            foreach (string c in new[] { "条码", "名称", "单价", "数量", "小计", "备注" }) dtOut.Columns.Add(c);
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // An empty or non-integer count parses to 0 and is refused below, which stops the
                // whole bill.
                int count = myCheck.isInt(Convert.ToString(r.Cells["cCount"].Value), 0);
                if (count < 1) { MessageBox.Show(r.Cells["cName"].Value + " [" + r.Cells["cBar"].Value + "]\r\n请输入出库数量!"); return; }
                // On failure, stock holds the current quantity for the message; returning here
                // leaves no bill and no stock change.
                if (!_LG.Stock.Check(r.Cells["cBar"].Value.ToString(), count, ref stock))
                {
                    MessageBox.Show(r.Cells["cName"].Value + " [" + r.Cells["cBar"].Value + "]\r\n库存不足,现有库存为 " + stock);
                    return;
                }
                // Re-summing here keeps 小计 in step with the count just checked, since both sum and
                // dtOut read that value.
                _LG.Pro.SumBillsRow(r);
                total += count;
                sum += myCheck.isMoney(r.Cells["cSum"].Value, 0);
                dtOut.Rows.Add(r.Cells["cBar"].Value, r.Cells["cName"].Value + "_" + r.Cells["cStyle"].Value, r.Cells["cPrice"].Value, count, r.Cells["cSum"].Value, "");
            }
            // The bill is created only after every row has passed, so its ID can tag each stock
            // movement and the printout.
            int billsID = _LG.Stock.AddBills(total, sum, i_Name.Text, i_Tel.Text, i_Address.Text, i_Remark.Text);
            foreach (DataRow r in dtOut.Rows)
            {
                _LG.Stock.Oper(r["条码"].ToString(), -Convert.ToInt32(r["数量"]), "出库", billsID, i_Remark.Text);
                _LG.Pro.ShowInStore(r["条码"].ToString());
            }
            if (IsPrt.Checked)
            {
                // The do-while prints at least once, even when PrtCountOut is 0; a value of "3"
                // prints three copies.
                int prtCont = myCheck.isInt(myConfigXml.Get("PrtCountOut", "1"), 1);
                do
                {
                    _LG.Print.PrintOutStore(dtOut, billsID.ToString(), i_Name.Text, i_Tel.Text, i_Address.Text, i_Remark.Text);
                    prtCont--;
                } while (prtCont > 0);
            }
            dataGridView1.Rows.Clear();
            MessageBox.Show("出库完成，出库单号：" + billsID);
        }
    }
}
