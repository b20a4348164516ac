/*
 * Connects on a background thread to the server named by the saved url and sends the uid as one
 * UTF-8 line. It then raises SendTelNum with each line the server sends back, until the connection
 * closes. Handlers run on that background thread, not on the UI thread. With an empty url,
 * OnlineSocket starts nothing.
 */
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ZendaRio
{
    /// <summary>
    /// The client for the program's server, which sends it numbers to dial.
    /// </summary>
    class MySocketCls
    {
        public event SendTelNum SendTelNum;

        public void OnlineSocket()
        {
            // The log-on parameters: url (host:port), uid, pwd. With no url the program runs offline.
            string[] loginInfo = myFun.getLoginInfo();
            if (loginInfo[0] == "")
                return;
            // The url and uid are read once here, so later changes to the log-on parameters take
            // effect only on the next OnlineSocket call.
            Thread thread = new Thread(() => Receive(loginInfo[0], loginInfo[1]));
            thread.IsBackground = true;
            thread.Start();
        }

        private void Receive(string url, string uid)
        {
            try
            {
                string[] hostPort = url.Split(':');
                using (TcpClient client = new TcpClient(hostPort[0], int.Parse(hostPort[1])))
                {
                    NetworkStream stream = client.GetStream();
                    // UTF8Encoding(false) writes no byte-order mark, so the server's first line is
                    // exactly the uid.
                    StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false));
                    writer.WriteLine(uid);
                    writer.Flush();
                    StreamReader reader = new StreamReader(stream, Encoding.UTF8);
                    string telNum;
                    // Every line, empty ones included, goes to the handler; ReadLine gives null
                    // once the server closes the connection.
                    while ((telNum = reader.ReadLine()) != null)
                    {
                        if (SendTelNum != null)
                            SendTelNum(telNum);
                    }
                }
            }
            catch { }
        }
    }
}
