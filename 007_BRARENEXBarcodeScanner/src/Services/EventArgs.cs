/*
 * Event data carrying a single connection flag, passed once to the constructor and kept in a
 * public field.
 */
using System;
using System.Windows.Forms;

using System.Data.SqlServerCe;



namespace BRARENEX.BarcodeScanner.Services
{
    public class EventArgs : System.EventArgs
    {
        public bool _isConnected;

        public EventArgs(bool isConnected)
        {
            _isConnected = isConnected;
        }
    }
}
