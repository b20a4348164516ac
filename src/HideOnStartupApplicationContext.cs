using System.Windows.Forms;

namespace ZendaRio
{
    class HideOnStartupApplicationContext : ApplicationContext
    {
        private Form mainFormInternal;

        public HideOnStartupApplicationContext(Form mainForm)
        {
            this.mainFormInternal = mainForm;
        }

        private void mainFormInternal_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
