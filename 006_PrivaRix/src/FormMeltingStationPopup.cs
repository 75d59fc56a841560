/*
 * Shows a topmost dialog with a coloured panel and a bag count, and closes it either when OK is
 * pressed or after 30 seconds. The timer's tick calls the same handler as the button, so both
 * paths stop and dispose the timer before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrivaRix
{
    public partial class FormMeltingStationPopup : Form
    {
        private Timer _tCloseMe;
        public FormMeltingStationPopup(Color color, int numOfBags)
        {
            InitializeComponent();
            panelBg.BackColor = color;
            labelNumOfBags.Text = String.Format("{0} kotte", numOfBags);
            _tCloseMe = new Timer();
            // The interval is 30000 milliseconds, which is 30 seconds.
            _tCloseMe.Interval = 30000;
            _tCloseMe.Tick += new EventHandler(_tCloseMe_Tick);
            _tCloseMe.Enabled = true;
            buttonDone.Focus();
        }

        void _tCloseMe_Tick(object sender, EventArgs e)
        {
            buttonDone_Click(buttonDone, EventArgs.Empty);
        }

        private void buttonDone_Click(object sender, EventArgs e)
        {
            // The timer is set to null after the first close, so a later click or tick skips
            // straight to Close.
            if (_tCloseMe != null)
            {
                _tCloseMe.Enabled = false;
                _tCloseMe.Dispose();
                _tCloseMe = null;
            }
            this.Close();
        }
    }
}
