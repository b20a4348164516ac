/*
 * Plays the server side of MySocketCls with a TcpListener on a free loopback port, saved as the
 * log-on url before the program starts. It checks that a number the server sends is dialed on the
 * plugged-in box.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using Xunit;
using static ZendaRio.Tests.TestEnv;

namespace ZendaRio.Tests
{
    public class SocketTests
    {
        [Fact]
        public void A_number_from_the_server_is_dialed()
        {
            NewWorkDir();
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            myFun.SaveLoginInfo("127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port, "zhang3", "secret");
            StringWriter output = CaptureOutput();
            using FrmMain main = Start();
            BoxEvent("UBOX_EVENT_DEVICE_PLUG_IN 80012345");
            // One entry in ChannelArray shows the plug-in event was handled before the server
            // sends a number.
            Assert.True(Pump(() => Field<System.Collections.ArrayList>(main, "ChannelArray").Count == 1));

            using (TcpClient client = server.AcceptTcpClient())
            {
                StreamReader reader = new StreamReader(client.GetStream());
                // The client's first line must be the uid saved above.
                Assert.Equal("zhang3", reader.ReadLine());
                StreamWriter writer = new StreamWriter(client.GetStream());
                // The trailing empty line is sent as well; only the dial of 13800138000 is
                // checked.
                writer.Write("13800138000\n\n");
                writer.Flush();
                Assert.True(Pump(() => output.ToString().Contains("ubox_send_dtmf 1 13800138000")));
            }
            server.Stop();
        }
    }
}
