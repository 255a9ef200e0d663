/*
 * Shared helpers. mySub builds paths under the application base folder, makes random digit,
 * character and hex strings, and appends to a daily log file. myConfigXml keeps settings and
 * remembered logins in Config.xml in that folder. Each of its calls reloads the file through Doc,
 * and writes save the whole document back, so no state is held between calls. Get writes a missing
 * key's default back to the file, so even reading a setting can create or change it.
 */
using System;
using System.IO;
using System.Xml;

//公共过程
public class mySub
{
    /// <summary>
    /// Only the first argument is used; backslashes become the platform separator and the result is
    /// joined to the base directly, with no separator inserted.
    /// </summary>
    public static string Root(params string[] path)
    {
        if (path.Length > 0)
        {
            return AppDomain.CurrentDomain.SetupInformation.ApplicationBase + path[0].Replace('\\', Path.DirectorySeparatorChar);
        }
        else
        {
            return AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        }
    }
    /// <summary>
    /// 随机数
    /// </summary>
    public static String RandomNum(int num)
    {
        String Num = "";
        Random ran = new Random();
        for (int i = 0; i < num; i++)
        {
            // Each step appends one digit 0–9, so num 6 gives six characters; num 0 or less
            // returns an empty string.
            Num = Num + Convert.ToString(ran.Next(10));

        }
        return Num;
    }

    /// <summary>
    /// 随机数
    /// </summary>
    public static int RandomNum(int minNum, int MaxNum)
    {
        System.Random ro = new System.Random();
        // The upper bound is exclusive: RandomNum(1, 10) returns 1 to 9.
        return ro.Next(minNum, MaxNum);
    }

    /// <summary>
    /// 随机字符,作验证码
    /// </summary>
    public static String RandomStr(String inputStr, int num)
    {
        String str = ""; Random ran = new Random();
        for (int i = 0; i < num; i++)
        {
            // Characters are drawn with replacement, so one can repeat; an empty inputStr makes
            // Substring throw.
            str = str + inputStr.Substring(ran.Next(inputStr.Length), 1);

        }
        return str;

    }

    /// <summary>
    /// 随机16进制
    /// </summary>
    public static String RandomHex(int num)
    {
        String inputStr = "0123456789ABCDEF";
        String str = ""; Random ran = new Random();
        for (int i = 0; i < num; i++)
        {
            // Next(16) is always a valid index into the 16-character set.
            str = str + inputStr.Substring(ran.Next(16), 1);

        }
        return str;

    }
    public static void Log(string msg)
    {
        // The file name is "Log" plus today's date in yyyy-MM-dd format; no newline is added, so
        // each caller must supply its own.
        File.AppendAllText(Root("Log" + DateTime.Today.ToString("yyyy-MM-dd") + ".txt"), msg);
    }
    public mySub()
    {
    }
}


public   class myConfigXml
{
    static string FP;
    static myConfigXml()
    {
        // Resolved once per process when the class is first used.
        FP = mySub.Root("Config.xml");
    }
    //得到 参数List的 XmlDocument对象 
    private static XmlDocument Doc()
    {
        XmlDocument Doc = new XmlDocument();
        if (File.Exists(FP))
        {
            // Without a file, Doc stays empty and the root check below builds a fresh document.
            Doc.Load(FP);
        }
        XmlNode root = Doc.SelectSingleNode("root");
        if (root == null)
        {
            // A file whose top element is not root is also replaced in memory, and the next save
            // overwrites it.
            Doc.LoadXml("<?xml version=\"1.0\" encoding=\"gb2312\"?><root></root>");
        }
        return Doc;
    }

    //设置 XML中指定key参数的值
    public static void Set(string key, string value)
    {
        XmlDocument Doc = myConfigXml.Doc();
        XmlNode NodeKey = Doc.SelectSingleNode("root/" + key);

        if (NodeKey == null)
        {
            // A slash path such as "A/B" creates root/A and then root/A/B, each only if it is
            // absent.
            string[] keyArray = key.Split('/');
            string p1 = "root";
            foreach (string item in keyArray)
            {
                if (Doc.SelectSingleNode(p1 + "/" + item) == null)
                {
                    XmlElement xmle = Doc.CreateElement(item);
                    Doc.SelectSingleNode(p1).AppendChild(xmle);
                }
                
                p1 += "/" + item;
            }
            Doc.SelectSingleNode("root/" + key).InnerText = value;
        }
        else
        {
            NodeKey.InnerText = value;
        }

        // Saves the whole document on every call.
        Doc.Save(FP);
    }

    //得到 XML中key参数的值
    public static string Get(string key,  string DefaultValue)
    {
        XmlDocument Doc = myConfigXml.Doc();
        XmlNode NodeKey = Doc.SelectSingleNode("root/" + key);
        if (NodeKey == null)
        {
            // The default is persisted, so later reads find the key and the file shows it.
            Set(key, DefaultValue);
            return DefaultValue;
        }
        return NodeKey.InnerText;
    }

    //增加 登陆过的UserList 记录
    public static void UserList(string uid,string pwd)
    {
        // The password is stored only in encrypted form, in the pwd attribute.
        pwd = myCipher.EncodeDES(pwd, "KEYXXXXX", "IVXXXXXX");
        XmlDocument Doc = myConfigXml.Doc();
        XmlNode root = Doc.SelectSingleNode("root/UserList");

        if (root == null)
        {
            XmlElement xmle = Doc.CreateElement("UserList");
            Doc.SelectSingleNode("root").AppendChild(xmle);
            root = Doc.SelectSingleNode("root/UserList");
        }
        for (int i = 0; i < root.ChildNodes.Count; i++)
        {
            XmlNode node = root.ChildNodes.Item(i);
            // An entry for the same uid is dropped so that the new one replaces it.
            if (node.InnerText == uid)
            {
                root.RemoveChild(node);
            } 
        }
        
        XmlElement xmle2= Doc.CreateElement("UserInfo");
        xmle2.InnerText = uid;
        xmle2.SetAttribute("pwd", pwd);
        // Inserting first keeps the newest login at index 0 of UserList().
        root.InsertBefore(xmle2, root.FirstChild);
        Doc.Save(FP);
    }  
    
    //获取 登陆过的UserList 记录数组
    public static string[] UserList()
    {
        XmlDocument Doc = myConfigXml.Doc();
        XmlNode root = Doc.SelectSingleNode("root/UserList");
        if (root == null)
        {
            // Returns null when no list exists, whereas UserList(uid) returns an empty string.
            return null;
        }
        string[] arr =new string [root.ChildNodes.Count];
        for (int i = 0; i < root.ChildNodes.Count; i++)
        {
            XmlNode node = root.ChildNodes.Item(i);
            arr[i] = node.InnerText;
        } 
        return arr;
    }

    //获取 指定用户的密码
    public static string UserList(string uid)
    {
        XmlDocument Doc = myConfigXml.Doc();
        XmlNode root = Doc.SelectSingleNode("root/UserList");
        if (root == null)
        {
            return "";
        }
        for (int i = 0; i < root.ChildNodes.Count; i++)
        {
            XmlNode node = root.ChildNodes.Item(i);
            if (node.InnerText == uid)
            {
                // Decrypts with the same key and IV used by UserList(uid, pwd).
                string pwd = myCipher.DecodeDES(node.Attributes["pwd"].Value, "KEYXXXXX", "IVXXXXXX");
                return pwd;
            } 
        }
        return "";
    }

}
