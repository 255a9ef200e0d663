/*
 * Books branded goods into stock from a grid with one row per colour and one column per size.
 * Brand, style, colour and size-table records all live in ProProperty and are told apart by
 * TypeID: 1 for brands, 2 for styles, 3 for colours and 4 for size lists. On confirm,
 * UpdateTrademarkInfo and then UpdateStyleInfo find or create the brand and style records, and
 * their results are kept in the TrademarkID/TrademarkNob and ThisStyleID/ThisStyleNob fields. Each
 * filled grid cell then becomes a barcode made of brand code, style code, colour code and column
 * suffix. That barcode gets a ProList row, a stock operation and, optionally, a printed label.
 * InitTable rebuilds the grid whenever the style text changes or a size table is picked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 品牌服装进出库
    /// </summary>
    public partial class FrmTrademarkInStore : Form
    {
        public string BarCode;
        /// <summary>
        /// ID of the size-table row whose list supplied the grid's size columns; InitTable sets it
        /// and button1_Click stores it in the style record.
        /// </summary>
        public int SelSizeID = 0;//尺码表ID
        public int ThisStyleID = 0;//款号ID
        public int TrademarkID = 0;//品牌ID

        /// <summary>
        /// Eight-character, zero-padded style code; it forms the second barcode segment.
        /// </summary>
        public String ThisStyleNob = "";
        /// <summary>
        /// Four-character brand code, numbered from 1001; it forms the first barcode segment.
        /// </summary>
        public String TrademarkNob = "";
        //进出库
        bool OperStore = true;

        public FrmTrademarkInStore(bool _OperStore)
        {
            // Stored before InitializeComponent, so the flag is already set by the time any
            // designer-wired handler can run.
            OperStore = _OperStore;
            InitializeComponent();
           
            this.Icon = Program.ICO;
        }

        private void FrmTrademarkInStore_Load(object sender, EventArgs e)
        {
            // Writing X1..X3 fires their TextChanged handlers (PP1..PP3), so each price box is
            // recomputed at once; P1..P3 are still empty here, so every price becomes "0".
            X1.Text = myConfigXml.Get("FrmTrademarkInStore_XX1", "0.6");
            X2.Text = myConfigXml.Get("FrmTrademarkInStore_XX2", "0.9");
            X3.Text = myConfigXml.Get("FrmTrademarkInStore_XX3", "1");
            RebateVal.Text = myConfigXml.Get("InStoreRebateDefVal", "1");
            // Called by hand so the grid and the button strip are laid out for the initial panel
            // size before any resize happens.
            panel1_SizeChanged(null, null);
            // Builds the grid with an empty brand and style, so the size list comes from the
            // default size tables.
            InitTable(0);
        }

        //入库
        private void button1_Click(object sender, EventArgs e)
        {
            // Unregistered copies stop once five stock records exist (a count above 4).
            if (!Program.SoftReg && ShopSys._LG.SoftReg.StockCount() > 4)
            {
                MessageBox.Show("试用软件，库存只有5条数据!");
                return;
            }

            double iPrice = 0;
            if (iName.Text == "")
            {
                MessageBox.Show("请输入名称!");
                return;
            }
            if (iStyleNo.Text == "")
            {
                MessageBox.Show("请输入款号!");
                return;
            }
            if (!double.TryParse(iPurchasePrice.Text, out iPrice))
            {
                MessageBox.Show("请输入进货价!");
                return;
            }

            // A purchase price of 0 is allowed, but only after the user confirms it.
            if (iPrice == 0 && MessageBox.Show("进货价为0，是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }

                // Brand must be resolved first, because UpdateStyleInfo reads TrademarkID. Both
                // calls may insert new records here, and short-circuiting means no style is
                // created when the brand check fails.
                if (!UpdateTrademarkInfo(true) || !UpdateStyleInfo(true, true))
                {
                    return;
                }

            // Saves the chosen size table on the style record, so the next InitTable(0) for this
            // style uses the same sizes.
            mySQL.Exec("UPDATE  [ProProperty] SET  [Nobd] = '" + SelSizeID + " ' WHERE ID=" + ThisStyleID);

            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                // Rows with no colour name are skipped, which includes the grid's empty new-row
                // line.
                if (dataGridView1.Rows[j].Cells[0].Value != null && dataGridView1.Rows[j].Cells[0].Value.ToString() != "")
                {
                    string ColorNob = GetColorNob(dataGridView1.Rows[j].Cells[0].Value.ToString(), ThisStyleID);
                    for (int i = 1; i < dataGridView1.Columns.Count; i++)
                    {
                        if (dataGridView1.Rows[j].Cells[i].Value != null)
                        {
                            // Column names are "N" plus two digits, so "N03" yields "03". Example:
                            // brand "1001", style "00012345", colour "02" and column "03" give
                            // barcode "1001000123450203".
                            string s = dataGridView1.Columns[i].Name.Substring(1, 2);
                            string barCode = string.Format("{0}{1}{2}{3}", TrademarkNob, ThisStyleNob, ColorNob, s);
                            // A quantity that is not an integer becomes 0, and AddStore ignores
                            // it.
                            AddStore(barCode, dataGridView1.Rows[j].Cells[0].Value.ToString(),  //颜色
                                dataGridView1.Columns[i].HeaderText,         //尺码
                                myCheck.isInt(dataGridView1.Rows[j].Cells[i].Value.ToString(),0));                  //进货数量
                        }
                        
                    }   
                }


            }
            MessageBox.Show("操作完成！");

            // Clearing the style fires iStyleNo_TextChanged, which rebuilds the grid. Setting
            // DialogResult then closes the form when it was opened with ShowDialog.
            iStyleNo.Text = "";
            this.DialogResult = DialogResult.OK;
        }


        //更新品牌信息
        private bool UpdateTrademarkInfo(bool showMsg)
        {

            // A blank brand returns false and leaves TrademarkID and TrademarkNob as they were.
            if (iTrademar.Text.Trim().Length < 1)
            {
                if(showMsg)  MessageBox.Show("请输入品牌！");
                return false;
            }

            // Single quotes are doubled so the name fits inside a SQL string literal.
            string sqlq1 = iTrademar.Text.Replace("'","''");
            System.Data.DataTable dt1 =mySQL.Table("SELECT ID,Nob" 
                + " FROM ProProperty where NameStr='" + sqlq1 + "' and  TypeID=1");
            if (dt1.Rows.Count < 1)
            {
                // With showMsg false this only looks up the brand: the ID is reset to 0 and
                // nothing is inserted.
                if (!showMsg) { TrademarkID = 0; return false; }    //仅浏览时不新增品牌
                 dt1 =mySQL.Table("SELECT ID,Nob FROM ProProperty where TypeID=1 order by Nob ");
                // Codes are compared in order against 1001, 1002, and so on, and the first gap is
                // reused. Example: with 1001, 1002 and 1004 in use, i=2 expects "1003", finds
                // "1004", and the new brand gets 1003.
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    string tNum = dt1.Rows[i][1].ToString();
                    int j = i + 1001;

                    string ss = j.ToString().PadLeft(4, '0');


                    if (tNum != ss)
                    {
                        TrademarkID = Convert.ToInt32(mySQL.ExecuteScalar("INSERT INTO  ProProperty (Nob,NameStr,ParentNob,TypeID,Nobd)\r\n                        VALUES('" + ss + "','" + sqlq1 + "',0,1,'')  select @@IDENTITY"));
                        TrademarkNob = ss;
                        return true;
                    }
                    
                }
                // No gap was found, so the next number follows the count: with 1001..1003 in use,
                // n is 1004.
                int n = dt1.Rows.Count + 1001;
                TrademarkNob = n.ToString().PadLeft(4, '0');

               

                // The SELECT @@IDENTITY appended to the insert returns the new row's ID in the
                // same call.
                TrademarkID = Convert.ToInt32(mySQL.ExecuteScalar("INSERT INTO  ProProperty (Nob,NameStr,ParentNob,TypeID,Nobd)\r\n                        VALUES('" + TrademarkNob + "','" + sqlq1 + "',0,1,'')  select @@IDENTITY"));
            }
            else
            {
                // When several brands share the name, the first row returned is used.
                TrademarkID = Convert.ToInt32(dt1.Rows[0][0]);
                TrademarkNob = dt1.Rows[0][1].ToString();
            }
            
            return true;
        }


        //更新款号信息
        private bool UpdateStyleInfo(bool showMsg, bool isAdd)
        {
            // Style records are children of a brand, so a brand ID of 0 means no style can be
            // looked up or created.
            if (TrademarkID == 0)
            {
                ThisStyleID = 0;
                ThisStyleNob = "";
                if (showMsg) MessageBox.Show("请输入品牌!");
                return false;
            }

            // ParentNob of a style holds the brand's ID, not the brand's Nob code.
            System.Data.DataTable dt1 =mySQL.Table("SELECT ID,Nob FROM ProProperty where NameStr='" + iStyleNo.Text.Replace("'", "''")
                + "' and  TypeID=2 and ParentNob=" + TrademarkID);
            if (dt1.Rows.Count < 1)
            {
                ThisStyleID = 0;
                ThisStyleNob = "";
                // Only the confirm path (isAdd) creates styles; browsing just reports "not found"
                // with ID 0.
                if (isAdd)
                {
                    // Style codes are derived from the typed number itself, so the input has to
                    // pass myCheck.isInt.
                    if (!myCheck.isInt(iStyleNo.Text))
                    {
                        if (showMsg) MessageBox.Show("输入的款号不是纯数字，要手动编号!");
                        ThisStyleID = 0;
                        ThisStyleNob = "";
                        return false;
                    }
                    // The code is padded to eight characters, so a longer input cannot fit the
                    // barcode's style segment.
                    if (iStyleNo.Text.Length > 8)
                    {
                        if (showMsg) MessageBox.Show("输入的款号长度大于8，要手动编号!");
                        ThisStyleID = 0;
                        ThisStyleNob = "";
                        return false;
                    }

                    // Example: "123" becomes "00000123".
                    ThisStyleNob = iStyleNo.Text.PadLeft(8, '0');
                    ThisStyleID = Convert.ToInt32(mySQL.ExecuteScalar("INSERT INTO  ProProperty (Nob,NameStr,ParentNob,TypeID,Nobd)\r\n                        VALUES('" + ThisStyleNob + "','" + 
                        iStyleNo.Text + "'," + TrademarkID + ",2,'') select @@IDENTITY"));
                    return true;
                }
                return false;

            }
            else
            {
                ThisStyleID = Convert.ToInt32(dt1.Rows[0][0]);
                ThisStyleNob = dt1.Rows[0][1].ToString();
            }
            return true;
        }

        //返回颜色编号
        private string GetColorNob(string colorName,int StyleID)
        {
            // Colours are looked up by name under the given style ID, so the same colour name gets
            // its own code in each style.
            object objColorNob = mySQL.ExecuteScalar("SELECT Nob FROM ProProperty where NameStr='" + colorName.Replace("'", "''") + "'" +
               " and  TypeID=3 and ParentNob=" + StyleID );
            if (objColorNob == null)
            {
                System.Data.DataTable dt1 =mySQL.Table("SELECT Nob FROM ProProperty where TypeID=3 and ParentNob=" + StyleID + " order by Nob ");
                // Gap-filling as for brands, but numbered from "01" in two digits: with 01 and 03
                // in use, a new colour gets "02".
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    string tNum = dt1.Rows[i][0].ToString();
                    int j = i + 1;

                    string ss = j.ToString().PadLeft(2, '0');

                    if (tNum != ss)
                    {
                        mySQL.Exec("INSERT INTO  ProProperty (Nob,NameStr,ParentNob,TypeID,Nobd)\r\n                        VALUES('"
                            + ss + "','" + colorName.Replace("'", "''") + "'," + StyleID +
                            ",3,'')");
                       
                        return ss;
                    }
                }

                // No gap was found: with nine colours, the new one is "10". From 100 colours on,
                // the code has three digits.
                int n = dt1.Rows.Count + 1;
                string tt = n.ToString().PadLeft(2, '0');

                mySQL.Exec("INSERT INTO  ProProperty (Nob,NameStr,ParentNob,TypeID,Nobd)\r\n                        VALUES('"
                            + tt + "','" + colorName.Replace("'", "''") + "'," + StyleID +
                            ",3,'')");
                return tt;
            }
            return objColorNob.ToString();
        }

        //添加储存
        private void AddStore(string barCode, string xColor, string xSize, int xCount)
        {

            // A zero quantity produces no product row, no stock movement and no label.
            if (xCount == 0) return;

            if (iStyleNo.Text == "") iStyleNo.Text = "0";
            // A discount that is not a valid amount falls back to 1.
            Double tRebate = myCheck.isMoney(RebateVal.Text,1);
            // Refreshes the descriptive fields and prices of an existing barcode; stock quantity
            // is not touched here.
            string sqlI = "UPDATE ProList\r\n            SET Supplier='"
                              + iSupplier.Text.Replace("'", "''")
                              + "'\r\n            ,ProClass ='" + i_ProClass.Text.Replace("'", "''")
                              + "'\r\n            ,NameStr ='" + iName.Text.Replace("'", "''")
                              + "'\r\n            ,NameStrPY=dbo.myGetPy('" + iName.Text.Replace("'", "''")
                              + "') \r\n            ,PurchasePrice = " + myCheck.isMoney(iPurchasePrice.Text, 0)
                              + "\r\n            ,SellingPrice = "
                              + myCheck.isMoney(iSellingPrice.Text, 0)
                              + "\r\n            ,WholesalePrice ="
                              + myCheck.isMoney(iWholesalePrice.Text, 0)
                              + "\r\n            ,RebateVal="
                              + tRebate
                              + "\r\n            WHERE BarCode= '" + barCode.Replace("'", "''")
                              + "' ";

            // No row was updated, so the barcode is new and is inserted with StockCount 0. The
            // stock operation below then adds the quantity.
            if (mySQL.Exec(sqlI) == 0)
            {
                //条码列表
                sqlI = "INSERT INTO ProList \r\n            (InData,BarCode,Trademar,StyleNo,ProColor,ProSize,ProClass,NameStr"
                              + "\r\n            ,PurchasePrice,SellingPrice,WholesalePrice,StockCount,NameStrPY,RebateVal,Supplier)\r\n            VALUES\r\n            ('"
                              + System.DateTime.Now                        //InData
                              + "'\r\n            ,'" + barCode.Replace("'", "''")                        //BarCode
                              + "'\r\n            ,'" + iTrademar.Text.Replace("'", "''")                 //Trademar
                              + "','" + iStyleNo.Text.Replace("'", "''")                     //StyleNo
                              + "','" + xColor.Replace("'", "''")                   //ProColor
                              + "','" + xSize.Replace("'", "''")                      //ProSize
                              + "'\r\n           ,'" + i_ProClass.Text.Replace("'", "''")                //ProClass
                              + "' ,'" + iName.Text.Replace("'", "''")                    //NameStr
                              + "'\r\n            ," + myCheck.isMoney(iPurchasePrice.Text, 0)             //PurchasePrice
                              + "\r\n            ," + myCheck.isMoney(iSellingPrice.Text, 0)              //SellingPrice
                              + "\r\n            ," + myCheck.isMoney(iWholesalePrice.Text, 0)            //WholesalePrice
                              + "\r\n            ,0,dbo.myGetPy('" + iName.Text.Replace("'", "''")
                              + "')," + tRebate
                              + ",'" + iSupplier.Text.Replace("'", "''")
                              + "')";
                mySQL.Exec(sqlI);
            }
            // Runs for new and existing barcodes alike, recording xCount as an inbound movement.
            ShopSys._LG.Stock.Oper(barCode, xCount, "入库", 0, "");
            // Labels are printed only for positive quantities while the checkbox is ticked.
            if (IsPrt.Checked && xCount > 0)
            {
                ShopSys._LG.Print.PrintLabel(barCode, iName.Text, iStyleNo.Text, iSellingPrice.Text, xCount);
            }

        }

        //跳转
        private void ShowProinfo(string barCode)
        {
            // Hands the barcode to the first open form named "FrmStore"; nothing happens when none
            // is open.
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name == "FrmStore")
                {
                    FrmStore frm = (FrmStore)f;
                    frm.LockPro(barCode);
                    return;
                }
            }
        }


        private void btTrademar_Click(object sender, EventArgs e)
        {
            // Opens the brand editor modally with parent "0" and type 1, matching how brands are
            // stored.
            FrmProPropertyTrademar f = new FrmProPropertyTrademar("0", 1);
            f.ShowDialog();
        }

        private void btStyleNo_Click(object sender, EventArgs e)
        {
            // Resolves the brand first, creating it if it is new, so the style editor receives a
            // real brand ID.
            if(!UpdateTrademarkInfo(true)){
                return;
            }
            FrmProPropertyTrademar f = new FrmProPropertyTrademar(TrademarkID.ToString(), 2);
            f.ShowDialog();
        }

        /// <summary>
        /// Each multiplier and the discount are saved when their box loses focus, and
        /// FrmTrademarkInStore_Load restores them next time.
        /// </summary>
        private void X1_Leave(object sender, EventArgs e)
        {
            myConfigXml.Set("FrmTrademarkInStore_XX1", X1.Text);
        }

        private void X2_Leave(object sender, EventArgs e)
        {
            myConfigXml.Set("FrmTrademarkInStore_XX2", X2.Text);
        }

        private void X3_Leave(object sender, EventArgs e)
        {
            myConfigXml.Set("FrmTrademarkInStore_XX3", X3.Text);
        }

        private void RebateVal_Leave(object sender, EventArgs e)
        {
            myConfigXml.Set("InStoreRebateDefVal", RebateVal.Text);
        }


        #region 批发零售价格计算
        /// <summary>
        /// Purchase price is P1 × X1, truncated toward zero: 199 × 0.6 = 119.4 gives 119.
        /// Unparsable input counts as 0.
        /// </summary>
        private void PP1(object sender, EventArgs e)
        {
            double xx = 0;
            double pp = 0;
            double.TryParse(P1.Text, out pp);
            double.TryParse(X1.Text, out xx);
            iPurchasePrice.Text = ((int)(xx * pp)).ToString();
        }
        private void PP2(object sender, EventArgs e)
        {
            double xx = 0;
            double pp = 0;
            double.TryParse(P2.Text, out pp);
            double.TryParse(X2.Text, out xx);
            iWholesalePrice.Text = ((int)(xx * pp)).ToString();
        }
        private void PP3(object sender, EventArgs e)
        {
            double xx = 0;
            double pp = 0;
            double.TryParse(P3.Text, out pp);
            double.TryParse(X3.Text, out xx);
            iSellingPrice.Text = ((int)(xx * pp)).ToString();
        }

        /// <summary>
        /// P2 and P3 are read-only copies and have no TextChanged handler, so all three prices are
        /// recomputed here. Example: P1 = 300 with the defaults gives 180, 270 and 300.
        /// </summary>
        private void P1_TextChanged(object sender, EventArgs e)
        {
            P3.Text = P2.Text = P1.Text;
            PP1(null, null);
            PP2(null, null);
            PP3(null, null);
        }
        #endregion

        /// <summary>
        /// Wired to Enter, so the class list reloads each time the box gains focus.
        /// </summary>
        private void i_ProClass_DropDown(object sender, EventArgs e)
        {
            ShopSys._LG.Pro.LoadClass(ref i_ProClass);
        }

        //ID TypeID
        private void LoadDDL(int t, int pid, ComboBox cb)
        {
            // t is the TypeID and pid the ParentNob: brands use 0, and styles use the brand's ID.
            string sqlstr = "SELECT NameStr FROM ProProperty where [TypeID]=" + t +
               " and  ParentNob=" + pid;

                System.Data.DataTable dt1 =mySQL.Table(sqlstr);

            // Cleared first so opening the list again does not duplicate its entries.
            cb.Items.Clear();

            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                cb.Items.Add(dt1.Rows[i][0].ToString());
            }
        }

        //初始尺码表格
        private void InitTable(int DefSizeTable)
        {
            // The whole grid is rebuilt, so any quantities already typed are lost.
            dataGridView1.Columns.Clear();
            dataGridView1.Rows.Clear();

            // Refreshes the brand and style IDs without messages or inserts; a name not yet in the
            // database yields ID 0.
            UpdateTrademarkInfo(false);
            UpdateStyleInfo(false, false);

            string sizeTableSql = "";
            // A positive ID comes from the size editor and overrides the style's stored table.
            if (DefSizeTable > 0)
            {
                sizeTableSql = "SELECT ID, NameStr " +
                            " FROM ProProperty where TypeID=4  and ID=" + DefSizeTable + " order by Nobd desc";
            }
            else
            {
                //款号默认使用尺码表
                object objSizeTable = mySQL.ExecuteScalar("SELECT Nobd FROM ProProperty where TypeID=2 and ID="
                        + ThisStyleID);
                if (objSizeTable != null)
                {
                    // The style's own table (from its Nobd) is listed first, followed by tables
                    // flagged Nobd '1'. If the style has no stored table, only the flagged ones
                    // match.
                    sizeTableSql = "SELECT ID, NameStr "
                        + " FROM ProProperty where TypeID=4 and ID=" + myCheck.isInt(objSizeTable.ToString(), 0) +
                            @"
                            union all
                            SELECT ID, NameStr "
                        + " FROM ProProperty where TypeID=4  and Nobd='1'";
                }
                else
                {
                    // Reached when no style row matched; ordering by Nobd descending puts tables
                    // flagged '1' first.
                    sizeTableSql = "  SELECT ID, NameStr "
                        + " FROM ProProperty where TypeID=4    order by Nobd desc";
                }

            }



            System.Data.DataTable dt = mySQL.Table(sizeTableSql);
            string defSizeStr = "S,M,L,XL,XXL,XXXL,XXXXL";
            string[] Size;

            if (dt.Rows.Count > 0)
            {
                // Only the first returned table is used, and empty entries are dropped: "S,M,,L"
                // gives S, M and L.
                Size = dt.Rows[0][1].ToString().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                SelSizeID = myCheck.isInt(dt.Rows[0][0].ToString(), 0);
            }
            else
            {

                // No size table exists at all, so the default list is inserted, flagged Nobd '1',
                // and used.
                SelSizeID = Convert.ToInt32(mySQL.ExecuteScalar("INSERT INTO  ProProperty (Nob,NameStr,ParentNob,TypeID,Nobd)\r\n                        VALUES('','S,M,L,XL,XXL,XXXL,XXXXL',0,4,'1') select @@IDENTITY"));
                Size = defSizeStr.Split(new char[] { ',' });
            }
            DataGridViewTextBoxColumn aa = new DataGridViewTextBoxColumn();
            aa.Name = "N00";
            aa.HeaderText = "颜色";
            aa.Width = 70;
            dataGridView1.Columns.Add(aa);
            string defVals = "";
            for (int i = 0; i < Size.Length; i++)
            {
                DataGridViewTextBoxColumn bb = new DataGridViewTextBoxColumn();
                // Names run N01, N02, and so on; button1_Click takes the two digits after "N" as
                // the barcode size segment.
                bb.Name = "N" + (i + 1).ToString().PadLeft(2, '0');
                bb.HeaderText = Size[i];
                dataGridView1.Columns.Add(bb);
                // Holds one ",1" per size. Example: three sizes give ",1,1,1", used both as
                // constant SQL columns and as default row values.
                defVals += ",1";
            }


            // Each stored colour of the style comes back as its name plus a 1 for every size
            // column, so ItemArray matches the column count.
            System.Data.DataTable dtStyleSize = mySQL.Table(" SELECT [NameStr] " + defVals 
            + "  FROM  ProProperty" +
                    " where TypeID=3 and ParentNob=" + ThisStyleID +
                " order by  Nob");
            if (dtStyleSize == null)
            {
                // A style with no colours gets one placeholder colour row with quantity 1 in every
                // size.
                dataGridView1.Rows.Add(("混色" + defVals).Split(new char[] { ',' }));
                SumCount();
                return;
            }
            if (dtStyleSize.Rows.Count < 1)
            {
                dataGridView1.Rows.Add(("混色" + defVals).Split(new char[] { ',' }));
                SumCount();
                return;
            }
            foreach (System.Data.DataRow row in dtStyleSize.Rows)
            {
                dataGridView1.Rows.Add(row.ItemArray);
            }
            SumCount();
            
        }

        //统计件数
        private void SumCount()
        {
            // Adds every size cell in every row, skipping the colour column; text that is not a
            // number counts as 0.
            int Num = 0;
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Rows[j].Cells[i].Value != null)
                    {
                        Num += myCheck.isInt(dataGridView1.Rows[j].Cells[i].Value.ToString(), 0);
                    }
                }
            }
            ShowSum.Text = string.Format("共 {0} 件", Num);

        }

        private void iTrademar_DropDown(object sender, EventArgs e)
        {
            LoadDDL(1, 0 , iTrademar);
        }

        private void iStyleNo_DropDown(object sender, EventArgs e)
        {
            // Looks up the typed brand without creating it. For an unknown brand TrademarkID is 0,
            // so the list shows styles whose ParentNob is 0.
            UpdateTrademarkInfo(false);
            LoadDDL(2, TrademarkID, iStyleNo);
        }

        private void iName_DropDown(object sender, EventArgs e)
        {
            ShopSys._LG.Pro.LoadName(ref iName);
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            // The grid fills the panel, leaving 30 pixels on the right and 40 at the bottom for
            // the button strip.
            dataGridView1.Width = panel1.Width - dataGridView1.Left - 30;
            dataGridView1.Height = panel1.Height - dataGridView1.Top - 40;

            panel2.Top = panel1.Height - 40;

            // Keeps the size-table icon 27 pixels from the panel's right edge.
            btSize.Left = panel1.Width - 27;
        }

        private void iStyleNo_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, re-querying the database and resetting the grid.
            InitTable(0);
        }
 
        //款尺
        private void btSize_Click(object sender, EventArgs e)
        {
            FrmSizeItemEdit f = new FrmSizeItemEdit();
            f.ShowDialog();
            // A selected ID above zero forces that table; otherwise InitTable falls back to the
            // style's default.
            InitTable(f.SelID);
        }
 
 
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {            
            SumCount();

        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the supplier form without blocking this one, passing the current supplier
            // text.
            FrmSupplier f = new FrmSupplier(iSupplier.Text);
            f.Show();
        }
 
    }
}
