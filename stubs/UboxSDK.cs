// Stand-in for the USB phone box's SDK and driver: the box is a device and is not rebuilt here.
// Each line appended to ubox.txt in the working directory is one event, "EVENT_NAME [argument]",
// raised on the thread that called ubox_open. Dialing is written to standard output.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZendaRio
{
    public delegate void UBoxEventNotifyProc(IntPtr uboxHnd, UBOX_EVENT eventID, IntPtr param1, IntPtr param2, IntPtr param3, IntPtr param4);

    public enum UBOX_EVENT
    {
        UBOX_EVENT_DEVICE_PLUG_IN,
        UBOX_EVENT_DEVICE_PLUG_OUT,
        UBOX_EVENT_DEVICE_ERROR,
        UBOX_EVENT_LINE_RINGING,
        UBOX_EVENT_LINE_HOOK_OFF,
        UBOX_EVENT_LINE_HOOK_UP,
        UBOX_EVENT_LINE_HANG,
        UBOX_EVENT_CALLER_ID,
        UBOX_EVENT_CALLOUTFINISH,
        UBOX_EVENT_DTMF_DOWN,
        UBOX_EVENT_DTMF_UP
    }

    public enum UBOX_WORK_MODE
    {
        UBOX_MODE_RECORD
    }

    public static class UboxSDK
    {
        private const string EventFile = "ubox.txt";
        private static readonly IntPtr BoxHandle = (IntPtr)1;

        private static UBoxEventNotifyProc _callback;
        private static Timer _timer;
        private static long _readPos;
        private static string _userNum = "";

        public static int ubox_open(UBoxEventNotifyProc callback, UBOX_WORK_MODE mode)
        {
            _callback = callback;
            _readPos = File.Exists(EventFile) ? new FileInfo(EventFile).Length : 0;
            if (_timer != null)
                _timer.Dispose();
            _timer = new Timer();
            _timer.Interval = 200;
            _timer.Tick += delegate { ReadEvents(); };
            _timer.Start();
            return 0;
        }

        public static void ubox_close_logfile()
        {
        }

        public static int ubox_get_usernum(IntPtr uboxHnd, IntPtr buffer, int len)
        {
            byte[] num = new byte[len];
            int count = Math.Min(_userNum.Length, len - 1);
            System.Text.Encoding.Default.GetBytes(_userNum, 0, count, num, 0);
            Marshal.Copy(num, 0, buffer, len);
            return 0;
        }

        public static int ubox_send_dtmf(IntPtr uboxHnd, string digits)
        {
            Console.WriteLine("ubox_send_dtmf " + uboxHnd + " " + digits);
            return 0;
        }

        private static void ReadEvents()
        {
            if (!File.Exists(EventFile) || new FileInfo(EventFile).Length <= _readPos)
                return;
            string[] lines;
            using (FileStream fs = new FileStream(EventFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Seek(_readPos, SeekOrigin.Begin);
                StreamReader reader = new StreamReader(fs);
                lines = reader.ReadToEnd().Split('\n');
                _readPos = fs.Length;
            }
            foreach (string line in lines)
            {
                string[] parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                UBOX_EVENT eventID;
                if (parts.Length == 0 || !Enum.TryParse(parts[0], out eventID))
                    continue;
                string arg = parts.Length > 1 ? parts[1].Trim() : "";
                IntPtr param1 = IntPtr.Zero;
                if (eventID == UBOX_EVENT.UBOX_EVENT_DEVICE_PLUG_IN)
                    _userNum = arg;
                else if (eventID == UBOX_EVENT.UBOX_EVENT_CALLER_ID)
                    param1 = Marshal.StringToHGlobalAnsi(arg);
                _callback(BoxHandle, eventID, param1, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
                if (param1 != IntPtr.Zero)
                    Marshal.FreeHGlobal(param1);
            }
        }
    }
}
