using System;
using System.IO;
using System.Windows.Forms;
using ShopSys;
using ShopSys._LG;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShopSys.Tests
{
    /// <summary>
    /// A new database, set up as the program's Main does, and the seeded administrator logged in.
    /// </summary>
    public static class Db
    {
        public static void New()
        {
            string file = mySub.Root("ShopSys.db");
            if (File.Exists(file)) File.Delete(file);
            CheckData.UpdateDB();
            using (FrmLogin login = new FrmLogin(0))
            {
                login.Show();
                Application.DoEvents();
                Assert.True(login.Login("admin", "admin"));
                login.Close();
            }
        }
    }
}
