using System.Windows.Forms;
using System.Data;

namespace ShopSys._LG
{
    public class Pro
    {
        //载入商品名称
        public static void LoadName(ref TextBoxEx cb)
        {
            DataTable d = mySQL.Table("SELECT   NameStr   FROM  ProList group by NameStr   order by NameStr");
            cb.LoadItem(d); 
        }

        //载入商品类型
        public static void LoadClass(ref TextBoxEx cb)
        {
            DataTable d = mySQL.Table("SELECT   ProClass   FROM  ProList group by ProClass   order by ProClass");
            cb.LoadItem(d);
        }
        //载入库存商品名称（库存非零）
        public static void LoadNameStoreCheck(ref TextBoxEx cb)
        {
            DataTable d = mySQL.Table(@"SELECT  NameStr+'('+cast(sum(StockCount) as varchar(8) )+')' 
           FROM  ProList where StockCount>0 group by NameStr  order by NameStr");
            cb.LoadItem(d);
        }

    }
}
