/*
 * Button that turns SkyBlue while it has focus and LightGray when focus leaves, so the focused
 * button stays visible during keypad navigation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace BRARENEX.BarcodeScanner.UserControls
{
    public class PihukasButton : Button
    {
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.BackColor = System.Drawing.Color.SkyBlue;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.BackColor = System.Drawing.Color.LightGray;
        }
    }
}
