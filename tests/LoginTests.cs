/*
 * Checks the log-on dialog and the saved parameters. OK stores them in info.xml with the password
 * not in readable form, a new dialog reloads them, and Cancel discards edits. The second test
 * expects CheckLoginInfo to need a non-empty password. Once it holds, the cloud price window must
 * open 5 pixels from the right edge of the screen's working area.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;
using static ZendaRio.Tests.TestEnv;

namespace ZendaRio.Tests
{
    public class LoginTests
    {
        [Fact]
        public void The_dialog_saves_to_info_xml_reloads_and_cancel_keeps_it()
        {
            NewWorkDir();
            FSetICNETCookies dialog = new FSetICNETCookies();
            dialog.Show();
            Field<TextBox>(dialog, "txtUrl").Text = "http://127.0.0.1:9000/";
            Field<TextBox>(dialog, "txtUid").Text = "zhang3";
            Field<TextBox>(dialog, "txtPwd").Text = "secret";
            Field<Button>(dialog, "btnOK").PerformClick();
            Assert.Equal(new[] { "127.0.0.1:9000", "zhang3", "secret" }, myFun.getLoginInfo());
            Assert.DoesNotContain("secret", File.ReadAllText("info.xml"));

            FSetICNETCookies again = new FSetICNETCookies();
            again.Show();
            Assert.Equal("127.0.0.1:9000", Field<TextBox>(again, "txtUrl").Text);
            Assert.Equal("zhang3", Field<TextBox>(again, "txtUid").Text);
            Field<TextBox>(again, "txtUid").Text = "li4";
            Field<Button>(again, "btnCancel").PerformClick();
            // Cancel leaves the uid saved by the first dialog.
            Assert.Equal("zhang3", myFun.getLoginInfo()[1]);
        }

        [Fact]
        public void Cloud_price_opens_on_the_right_edge_once_log_on_is_saved()
        {
            NewWorkDir();
            using FrmMain main = Start();
            Assert.False(myFun.CheckLoginInfo());
            myFun.SaveLoginInfo("127.0.0.1:9000", "zhang3", "");
            Assert.False(myFun.CheckLoginInfo());
            myFun.SaveLoginInfo("127.0.0.1:9000", "zhang3", "secret");
            Assert.True(myFun.CheckLoginInfo());

            // Invokes the private menu handler by name, with a null sender and empty EventArgs.
            Call(main, "千里眼云价格ToolStripMenuItem_Click");
            FYunPrice price = Field<FYunPrice>(main, "__fYunPrice");
            Rectangle area = Screen.GetWorkingArea(main);
            Assert.True(price.Visible);
            // The expected X is working-area width minus window width minus 5: with a 1920-wide
            // area and a 400-wide window, 1515.
            Assert.Equal(area.Width - price.Width - 5, price.Location.X);
        }
    }
}
