/*
 * Shows a small caller-information window for one incoming number. The owner sets FTelNum and then
 * calls ShowTelFrm. That call displays the number, may copy it to the clipboard, may strip a
 * one-character prefix, and asks the server over HTTP for the caller's call count, rank, company
 * and address. GetSettingInfo reads its options from telsetting.xml when the form loads. timer1
 * hides the window after the configured number of seconds. timer2 counts the visible seconds down
 * once per second. A user close only hides the form, so the same instance is reused for each later
 * call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ZendaRio
{
    public partial class FrmTel : Form
    {
        public string FTelCompany;
        public string __FUserNameCN;
        public string __FCompanyID;
        /// <summary>
        /// These defaults stay in effect when telsetting.xml is missing or cannot be read.
        /// </summary>
        public string _TelArea = "0755";
        public string _DelPrefix;
        public bool _AutoHide;
        public bool _AutoCopy;
        public bool _OnlyLocalDB;
        public bool _ConnMode;
        public string _ServerUrl = "http://tel.callinfo.example";
        /// <summary>
        /// The value is in seconds; GetSettingInfo multiplies it by 1000 to get the timer1
        /// interval.
        /// </summary>
        public int _HideTime = 30;

        private string __FTelNum = "";

        [DllImport("user32.dll")]
        public static extern int SetWindowPos(int hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        /// <summary>
        /// This property can only be written; each assignment replaces the status text in the menu
        /// bar.
        /// </summary>
        public string __FTelState
        {
            set { TelState.Text = value; }
        }

        public string FTelNum
        {
            get
            {
                return __FTelNum;

            }
            set
            {
                __FTelNum = value;
            }
        }


        /// <summary>
        /// ShowTelFrm does not raise this event; the call-back button raises it with the current
        /// contents of the number box.
        /// </summary>
        public event SendTelNum SendTelNum;


        public FrmTel()
        {
           
            InitializeComponent();
        }

        private void FrmTel_Load(object sender, EventArgs e)
        {
            Rectangle workingArea = Screen.GetWorkingArea(this);
            // Places the form in the bottom-right corner with a 5-pixel margin. For example, a
            // 1920-wide working area and a 275-wide form give x = 1920 - 275 - 5 = 1640.
            this.Location = new Point(workingArea.Width - this.Width - 5, workingArea.Height - this.Height - 5);
            this.Text = "顺风耳来电报价系统";
            // In the Win32 API, -1 means topmost. The flags 67 combine SWP_NOSIZE, SWP_NOMOVE and
            // SWP_SHOWWINDOW, so the zero position and size arguments are ignored.
            SetWindowPos((int)this.Handle, -1, 0, 0, 0, 0, 67);
            GetSettingInfo();
        }

        private void FrmTel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only closes started by the user are cancelled. Closes caused by Application.Exit or
            // by Windows shutdown still end the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
                timer1.Enabled = true;
            }
        }

        #region 取得配置信息

        public void GetSettingInfo()
        {
            // This path is built from the executable's folder, while myFun resolves info.xml
            // against the current directory.
            string strFilePath = System.Windows.Forms.Application.StartupPath + "\\telsetting.xml";
            if (File.Exists(strFilePath))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(strFilePath);

                    // The file must look like <TelInfo><tel area=... />. A missing node or
                    // attribute throws, and the exception is swallowed below. Because the fields
                    // are assigned in order, the ones read before the failure keep their new
                    // values and the rest keep their defaults.
                    XmlNode myNode = doc.SelectSingleNode("TelInfo").SelectSingleNode("tel");
                    _TelArea = myNode.Attributes["area"].Value;
                    _DelPrefix = myNode.Attributes["delprefix"].Value;
                    // Only the exact text "1" turns an option on; any other value turns it off.
                    _AutoHide = myNode.Attributes["autohide"].Value == "1" ? true : false;
                    _AutoCopy = myNode.Attributes["autocopy"].Value == "1" ? true : false;
                    _OnlyLocalDB = myNode.Attributes["onlylocal"].Value == "1" ? true : false;
                    _ConnMode = myNode.Attributes["connmode"].Value == "1" ? true : false;
                    _ServerUrl = myNode.Attributes["serverurl"].Value;
                    // Text that is not a number throws at this point, so the timer interval is
                    // left unchanged.
                    _HideTime = int.Parse(myNode.Attributes["hidetime"].Value);
                    timer1.Interval = _HideTime * 1000;

                }
                catch { }
            }

        }
        #endregion


        public void ShowTelFrm()
        {
            this.Show();
            if (_AutoHide == true)
            {
                // Disabling and then re-enabling the timer restarts the hide countdown from the
                // full interval, even if the timer was already running. The label is reset to
                // match.
                timer1.Enabled = false;
                timer1.Enabled = true;
                TimeToClose.Text = _HideTime.ToString();
            }
            // The number box shows the number as received, before any prefix is removed.
            cbbTel.Text = __FTelNum;
            // A new call shows none of the previous caller's details, also when the lookup fails.
            TelInCount.Text = lblRank.Text = cbbCompany.Text = cbbAddress.Text = FTelCompany = "";
            if (_AutoCopy == true)
            {
                Clipboard.SetDataObject(__FTelNum);
            }
            // Numbers that are empty or contain '?' are shown, but no server lookup is made for
            // them.
            if (!string.IsNullOrEmpty(__FTelNum) && __FTelNum.IndexOf("?") < 0)
            {
                if (string.IsNullOrEmpty(_DelPrefix) == false)
                {
                    // Only the first character is compared with the whole prefix, so a prefix
                    // longer than one character never matches. For example, a prefix of "0" turns
                    // "013800" into "13800", and FTelNum then returns the shortened number.
                    if (__FTelNum[0].ToString() == _DelPrefix)
                    {
                        __FTelNum = __FTelNum.Substring(1);
                    }
                }
                // The HTTP request runs synchronously on the UI thread, so the form does not
                // respond until a reply arrives or the request fails.
                GetTelInfoFromServer(_TelArea, __FTelNum, __FUserNameCN, __FCompanyID);
            }

        }

        #region 从服务器数据库中读取号码信息
        private string[] GetTelInfoFromServer(string TelArea, string TelNum, string UserName, string CompanyId)
        {
            string[] ss = new string[5] { "", "", "", "", "" };
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = Encoding.UTF8;
                    string _SN_ = "YOUR_SERIAL_KEY";
                    // The key parameter is the lowercase hex MD5 of the number followed by the
                    // fixed key.
                    string url = _ServerUrl + "/SfeTelApi.ashx?a=" + TelArea + "&t=" + TelNum + "&u=" + UserName + "&cid=" + CompanyId + "&key=" + myFun.Md5(TelNum + _SN_);
                    JObject obj = (JObject)JsonConvert.DeserializeObject(wc.DownloadString(url));
                    // The fields are filled only when state is "1". Otherwise, and on any network
                    // or parse error, the fields keep the empty values that ShowTelFrm set.
                    if (obj["state"].ToString() == "1")
                    {
                        TelInCount.Text = obj["times"].ToString();
                        lblRank.Text = obj["rank"].ToString();
                        cbbCompany.Text = obj["company"].ToString();
                        FTelCompany = obj["company"].ToString();
                        cbbAddress.Text = obj["address"].ToString();
                    }
                }
            }
            catch { }
            return ss;
        }

        #endregion


        private void timer2_Tick(object sender, EventArgs e)
        {
            // The label text is parsed on every tick, and the count stops at 0.
            if (int.Parse(TimeToClose.Text) > 0)
            {
                TimeToClose.Text = (int.Parse(TimeToClose.Text) - 1).ToString();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Hides the form once and then stops, so the timer fires only once per ShowTelFrm
            // call.
            this.Hide();
            timer1.Enabled = false;
        }

        #region button events

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // Sends whatever is in the number box, which the user may have edited.
            SendTelNum.Invoke(cbbTel.Text);
        }

        private void toBaiDu_Click(object sender, EventArgs e)
        {
            if (cbbTel.Text != "")
            {
                // The number is escaped before it is placed in the query string of the Baidu
                // search.
                System.Diagnostics.Process.Start("http://www.baidu.com/s?wd=" + Uri.EscapeDataString(cbbTel.Text));
            }
        }

        private void 复制ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClipboardAsync.SetText(cbbTel.Text);
        }
        #endregion

    }
}
