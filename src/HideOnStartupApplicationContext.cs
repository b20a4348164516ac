/*
 * Runs the message loop without a main form, so the form passed in is not shown at startup. The
 * loop ends when that form closes.
 */
using System.Windows.Forms;

namespace ZendaRio
{
    class HideOnStartupApplicationContext : ApplicationContext
    {
        private Form mainFormInternal;

        public HideOnStartupApplicationContext(Form mainForm)
        {
            this.mainFormInternal = mainForm;
            this.mainFormInternal.FormClosed += mainFormInternal_FormClosed;
        }

        private void mainFormInternal_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Application.Exit closes every open form and ends the loop started by
            // Application.Run.
            Application.Exit();
        }
    }
}
