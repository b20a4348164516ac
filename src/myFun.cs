/*
 * Static helpers. They build a machine code from the disk model, and they store and read saved
 * login details in info.xml, which is resolved against the current directory. The password is
 * encrypted with Windows DPAPI for the current user. All hashing goes through Md5, which returns
 * lowercase hex.
 */
using Microsoft.Win32;
using System;
using System.Data;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace ZendaRio
{
    internal class myFun
    {
        private const string _SN_ = "YOUR_SERIAL_KEY";

        /// <summary>
        /// Hashes the disk model, vt and the fixed key, then inserts a dash at positions 5, 11, 17
        /// and so on as the string grows. The 32 hex characters become
        /// XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XXXXX-XX, 38 characters in upper case.
        /// </summary>
        public static string GetMid(string vt)
        {
            string info = Md5(GetHDid() + vt + myFun._SN_);
            for (int i = 5; i < info.Length; i += 6)
            {
                info = info.Insert(i, "-");
            }
            return info.ToUpper();
        }

        private static string GetCpuInfo()
        {
            string cpuInfo = " ";
            ManagementClass mc = new ManagementClass("Win32_Processor");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                // When the machine has several processors, the last instance read replaces the
                // earlier ones.
                cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
            }
            return cpuInfo.ToString();
        }

        public static string GetHDid()
        {
            string HDid = " ";
            try
            {
                ManagementClass mc = new ManagementClass("Win32_DiskDrive");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Takes the first drive whose model text is not empty. If the query fails, the
                    // result is the initial " ", which trims to an empty string.
                    HDid = (string)mo.Properties["Model"].Value;
                    if (HDid != "")
                    {
                        break;
                    }
                }
            }
            catch { }
            return HDid.Trim().ToUpper();
        }

        private string GetMoAddress()
        {
            string MoAddress = " ";
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject mo in mc.GetInstances())
            {
                // When several adapters have IP enabled, the last one read replaces the earlier
                // ones.
                if ((bool)mo["IPEnabled"] == true)
                    MoAddress = mo["MacAddress"].ToString();
                mo.Dispose();
            }
            return MoAddress.ToString();
        }

        //判断是否保存登陆信息
        public static bool CheckLoginInfo()
        {
            bool _ret = false;
            string[] loginInfo = getLoginInfo();
            // Returns true only when all three saved values are non-empty, so any read failure in
            // getLoginInfo gives false.
            if (loginInfo[0] == "" || loginInfo[1] == "" || loginInfo[2] == "")
            {
                return false;
            }
            _ret = true;
            return _ret;
        }

        public static string[] getLoginInfo()
        {
            string[] srr = new string[3] { "", "", "" };
            try
            {
                // Values are assigned in order, so a failure partway through, such as a password
                // saved under a different Windows user, keeps the earlier values and leaves the
                // later ones as "".
                if (File.Exists("info.xml"))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load("info.xml");
                    XmlNode xn = doc.SelectSingleNode("itemlist").SelectSingleNode("item");
                    srr[0] = xn.Attributes["url"].Value;
                    srr[1] = xn.Attributes["uid"].Value;
                    srr[2] = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(xn.Attributes["pwd"].Value), null, DataProtectionScope.CurrentUser));
                }
            }
            catch { }
            return srr;
        }

        //保存登陆信息
        public static void SaveLoginInfo(string Url, string Uid, string Pwd)
        {
            Url = Url.Replace("http://", "").Replace("https://", "");
            Url = Url.Split('/')[0];
            // The password is kept encrypted for the current Windows user.
            Pwd = Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(Pwd), null, DataProtectionScope.CurrentUser));
            if (!File.Exists("info.xml"))
            {
                XmlDocument doc = new XmlDocument();
                XmlNode node = doc.CreateXmlDeclaration("1.0", "utf-8", "");
                doc.AppendChild(node);
                XmlNode root = doc.CreateElement("itemlist");
                XmlElement myNode = doc.CreateElement("item");
                myNode.SetAttribute("url", Url);
                myNode.SetAttribute("uid", Uid);
                myNode.SetAttribute("pwd", Pwd);
                root.AppendChild(myNode);
                doc.AppendChild(root);
                doc.Save("info.xml");
            }
            else
            {
                // Updating an existing file requires the itemlist/item element and all three
                // attributes to be present. Without them this throws, and nothing here catches the
                // exception.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load("info.xml");
                XmlNode xn = doc.SelectSingleNode("itemlist").SelectSingleNode("item");
                xn.Attributes["url"].Value = Url;
                xn.Attributes["uid"].Value = Uid;
                xn.Attributes["pwd"].Value = Pwd;
                doc.Save("info.xml");
            }
        }

        //MD5函数
        public static string Md5(string str)
        {
            MD5CryptoServiceProvider MD5Hasher = new MD5CryptoServiceProvider();

            byte[] Hashbytes = MD5Hasher.ComputeHash(Encoding.UTF8.GetBytes(str));

            // Produces the 32 lowercase hex characters of the MD5 of the UTF-8 bytes.
            return BitConverter.ToString(Hashbytes).Replace("-", "").ToLower();
        }
    } //End Class
}
