/*
 * A plain 400 by 600 window titled 千里眼云价格, with no controls of its own.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZendaRio
{
    public class FYunPrice : Form
    {
        public FYunPrice()
        {
            this.Text = "千里眼云价格";
            this.Size = new Size(400, 600);
        }
    }
}
