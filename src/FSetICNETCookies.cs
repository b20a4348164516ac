/*
 * Edits the log-on parameters. On Load it fills the three boxes from myFun.getLoginInfo, reading
 * index 0 as url, 1 as uid and 2 as pwd. OK passes the boxes to myFun.SaveLoginInfo and closes;
 * Cancel closes without saving.
 */
using System;
using System.Windows.Forms;

namespace ZendaRio
{
    /// <summary>
    /// 设置参数: edits the log-on parameters kept in info.xml.
    /// </summary>
    public partial class FSetICNETCookies : Form
    {
        public FSetICNETCookies()
        {
            InitializeComponent();
        }

        private void FSetICNETCookies_Load(object sender, EventArgs e)
        {
            string[] loginInfo = myFun.getLoginInfo();
            txtUrl.Text = loginInfo[0];
            txtUid.Text = loginInfo[1];
            txtPwd.Text = loginInfo[2];
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            myFun.SaveLoginInfo(txtUrl.Text, txtUid.Text, txtPwd.Text);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
