/*
 * Form that only builds its designer layout; its Load handler does nothing.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
	public partial class FrmPOS : Form
	{
        public FrmPOS()
        {
            InitializeComponent();
        }

        private void FrmPOS_Load(object sender, EventArgs e)
        {

        }
    }
}
