/*
 * Runs the popup's number lookup against a local HTTP server owned by the test. The server answers
 * a full JSON record for 13800138000 and state 0 for any other number, and records the t query
 * parameter of each request. The tests ring numbers into a FrmTel and check which fields it fills
 * or clears and which numbers it asked for. A prefix set in _DelPrefix must be stripped from the
 * asked number but kept in the shown one.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static ZendaRio.Tests.TestEnv;

namespace ZendaRio.Tests
{
    public class LookupTests : IDisposable
    {
        // A lookup service of the test's own: it knows 13800138000 and records the numbers asked for.
        private readonly HttpListener _listener = new HttpListener();
        /// <summary>
        /// Filled on the server thread, under a lock on the list itself.
        /// </summary>
        private readonly List<string> _asked = new List<string>();
        private readonly string _url;

        public LookupTests()
        {
            NewWorkDir();
            // Binding port 0 makes the system pick a free port; the port is then released so
            // HttpListener can claim the same number.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            _url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            _listener.Prefixes.Add(_url + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                // Serves one request at a time until Dispose closes the listener; GetContext then
                // throws HttpListenerException, which ends the loop.
                while (true)
                {
                    HttpListenerContext context = _listener.GetContext();
                    string number = context.Request.QueryString["t"];
                    lock (_asked) _asked.Add(number);
                    // State 1 carries times, rank, company and address; state 0 carries nothing,
                    // and the popup must clear those fields.
                    string json = number == "13800138000"
                        ? "{\"state\":\"1\",\"times\":\"3\",\"rank\":\"A\",\"company\":\"星河电子\",\"address\":\"深南大道1号\"}"
                        : "{\"state\":\"0\"}";
                    byte[] body = Encoding.UTF8.GetBytes(json);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException) { }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private FrmTel ShownPopup()
        {
            FrmTel popup = new FrmTel();
            popup.ShowTelFrm();
            popup._ServerUrl = _url;
            return popup;
        }

        private static void Ring(FrmTel popup, string number)
        {
            // A ring is simulated by setting FTelNum and calling ShowTelFrm; the asserts that
            // follow read the fields at once without pumping, so the lookup must be finished when
            // ShowTelFrm returns.
            popup.FTelNum = number;
            popup.ShowTelFrm();
        }

        [Fact]
        public void A_known_number_fills_the_popup_and_an_unknown_one_clears_it()
        {
            FrmTel popup = ShownPopup();
            Ring(popup, "13800138000");
            Assert.Equal("13800138000", Field<ComboBox>(popup, "cbbTel").Text);
            Assert.Equal("3", Field<ToolStripMenuItem>(popup, "TelInCount").Text);
            Assert.Equal("A", Field<ToolStripMenuItem>(popup, "lblRank").Text);
            Assert.Equal("星河电子", Field<TextBox>(popup, "cbbCompany").Text);
            Assert.Equal("深南大道1号", Field<TextBox>(popup, "cbbAddress").Text);

            Ring(popup, "02168881234");
            Assert.Equal("02168881234", Field<ComboBox>(popup, "cbbTel").Text);
            Assert.Equal("", Field<ToolStripMenuItem>(popup, "TelInCount").Text);
            Assert.Equal("", Field<ToolStripMenuItem>(popup, "lblRank").Text);
            Assert.Equal("", Field<TextBox>(popup, "cbbCompany").Text);
            Assert.Equal("", Field<TextBox>(popup, "cbbAddress").Text);
            // Exactly one request per ring, in ring order.
            Assert.Equal(new[] { "13800138000", "02168881234" }, _asked);
        }

        [Fact]
        public void The_prefix_is_dropped_only_from_numbers_that_start_with_it()
        {
            FrmTel popup = ShownPopup();
            popup._DelPrefix = "9";
            Ring(popup, "913800138000");
            Assert.Equal("913800138000", Field<ComboBox>(popup, "cbbTel").Text);
            Ring(popup, "02168881234");
            // 913800138000 is asked as 13800138000 without its leading 9, while 02168881234 does
            // not start with 9 and is asked unchanged.
            Assert.Equal(new[] { "13800138000", "02168881234" }, _asked);
        }
    }
}
