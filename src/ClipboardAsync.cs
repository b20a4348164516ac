using System.Threading;
using System.Windows.Forms;

namespace ZendaRio
{
    /// <summary>
    /// Puts text on the clipboard from an STA thread of its own, so the caller does not wait.
    /// </summary>
    static class ClipboardAsync
    {
        public static void SetText(string text)
        {
            // The clipboard refuses an empty text, and a throw on that thread would end the program.
            if (string.IsNullOrEmpty(text))
                return;
            Thread thread = new Thread(() => Clipboard.SetText(text));
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
