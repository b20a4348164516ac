using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;
using static ZendaRio.Tests.TestEnv;

namespace ZendaRio.Tests
{
    public class BoxTests
    {
        [Fact]
        public void State_text_follows_device_events()
        {
            NewWorkDir();
            using FrmMain main = Start();
            ToolStripMenuItem state = Field<ToolStripMenuItem>(Field<FrmTel>(main, "__fPopupFrm"), "TelState");
            // Each row pairs an event line with the state text expected after it; the plug-in row
            // also carries 80012345 as the box's user number.
            string[,] events = {
                { "UBOX_EVENT_DEVICE_PLUG_IN 80012345", "设备插入" }, { "UBOX_EVENT_LINE_RINGING", "振铃" },
                { "UBOX_EVENT_LINE_HOOK_OFF", "摘机" }, { "UBOX_EVENT_LINE_HOOK_UP", "挂机" },
                { "UBOX_EVENT_LINE_HANG", "线路悬空" }, { "UBOX_EVENT_DEVICE_ERROR", "设备错误" },
                { "UBOX_EVENT_CALLOUTFINISH", "软件拨号完成" }, { "UBOX_EVENT_DEVICE_PLUG_OUT", "设备拨出" } };
            for (int i = 0; i < events.GetLength(0); i++)
            {
                BoxEvent(events[i, 0]);
                Assert.True(Pump(() => state.Text == events[i, 1]), events[i, 0] + " gave " + state.Text);
            }
        }

        [Fact]
        public void Callback_button_dials_the_shown_number_on_the_plugged_in_box()
        {
            NewWorkDir();
            using FrmMain main = Start();
            FrmTel popup = Field<FrmTel>(main, "__fPopupFrm");
            // Lookups go to loopback port 1, so the test uses no lookup service of its own.
            popup._ServerUrl = "http://127.0.0.1:1";
            ComboBox tel = Field<ComboBox>(popup, "cbbTel");
            ToolStripMenuItem callback = Field<ToolStripMenuItem>(popup, "toolStripMenuItem8");
            System.IO.StringWriter output = CaptureOutput();

            BoxEvent("UBOX_EVENT_DEVICE_PLUG_IN 80012345");
            BoxEvent("UBOX_EVENT_CALLER_ID 13800138000");
            Assert.True(Pump(() => popup.Visible && tel.Text == "13800138000"));
            callback.PerformClick();
            Assert.Contains("ubox_send_dtmf 1 13800138000", output.ToString());

            // A caller ID with no number empties the combo box, and the click that follows must
            // not dial.
            BoxEvent("UBOX_EVENT_CALLER_ID");
            Assert.True(Pump(() => tel.Text == ""));
            callback.PerformClick();
            BoxEvent("UBOX_EVENT_CALLER_ID 13800138000");
            BoxEvent("UBOX_EVENT_DEVICE_PLUG_OUT");
            Assert.True(Pump(() => Field<ToolStripMenuItem>(popup, "TelState").Text == "设备拨出"));
            callback.PerformClick();
            // After the box is unplugged, a click dials nothing even with a number shown, so the
            // output holds only the first dial.
            Assert.Single(Regex.Matches(output.ToString(), "ubox_send_dtmf"));
        }
    }
}
