/*
 * Builds the application's start menu: a maximised form whose buttons open the stock, order,
 * inventory, movement, work, buying, set and mode screens. Each button Click and Enter key press
 * is forwarded to a menu handler, and that handler creates and shows the matching form. The buying
 * screen first asks for a store in a modal dialog and passes the chosen code on. DataService's
 * connection event keeps two buttons and the status bar in step with the online state. The
 * constructor stores the instance in a static field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRARENEX.BarcodeScanner.Services;
using EventArgs = System.EventArgs;

namespace BRARENEX.BarcodeScanner.Forms
{
    /// <summary>
    /// Main form.
    /// </summary>
    public class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reference to form instance.
        /// </summary>
        public static FormMain myInstance = null;

        public FormMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
			
            //
            // Set form title.
            //
            Text = Text + " " + GetType().Assembly.GetName().Version.ToString(2);

            // Each construction overwrites this shared static field, so it refers to the most
            // recently created main form.
            myInstance = this;

            // Subscribing before the state call below means the form follows later connection
            // changes. SetFormState then applies the state as it is at this moment.
            DataService.InternetConnectionStateChanged += new DataService.InternetConnectionStateChangedDelegate(DataService_InternetConnectionStateChanged);
            // Enables or disables the connection-dependent buttons and fills the status bar from
            // the current DataService state.
            SetFormState(DataService.IsConnected);
            // Starts keyboard focus on the mode button, whose KeyDown handler opens the mode
            // dialog when Enter is pressed.
            buttonMenu3_1.Focus();

            // make the mouse pointer normal again.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Gets called when internet connection status changes.
        /// </summary>
        /// <param name="args">Arguments class.</param>
        private void DataService_InternetConnectionStateChanged(Services.EventArgs args)
        {
            // The parameter type is written as Services.EventArgs because the using alias at the
            // top makes the bare name EventArgs mean System.EventArgs.
            SetFormState(args._isConnected);
        }

        /// <summary>
        /// Sets the form state accordingly to argument.
        /// </summary>
        /// <param name="isConnected">Is connection to internet available?</param>
        private void SetFormState(bool isConnected)
        {
            // Only the stock button and the mode button depend on the connection. All other
            // buttons stay enabled when offline.
            buttonMenu1_1.Enabled = buttonMenu3_1.Enabled = isConnected;

            // The user name is read again on every call. A connected user shown as X gives
            // "Kasutaja: X. Seis: ONLINE", and "OFFLINE" replaces the last word when the
            // connection is lost.
            statusBar1.Text = String.Format("Kasutaja: {0}. Seis: {1}",
                DataService.UserName,
                isConnected ? "ONLINE" : "OFFLINE");
        }

        #region Menu Item Events

        /// <summary>
        /// Opens up new items menu.
        /// </summary>
        private void menuItemStore_Click(object sender, System.EventArgs e)
        {
            // The wait cursor covers only the construction of the new form. Show is not modal, so
            // the cursor is reset as soon as Show returns, and the main form stays open
            // underneath.
            Cursor.Current = Cursors.WaitCursor;

            Form_1_1_Store formStore = new Form_1_1_Store();
            formStore.Show();
            // make the mouse pointer normal again.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Uses the same wait-cursor, create and Show pattern as the stock handler, but opens the
        /// ULL screen.
        /// </summary>
        private void menuItemULL_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Form_1_2_ULL formULL = new Form_1_2_ULL();
            formULL.Show();
            // make the mouse pointer normal again.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Opens up paklist menu.
        /// </summary>
        private void menuItemActionSelling_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Form_2_1_Selling_DocList formSelling = new Form_2_1_Selling_DocList();
            formSelling.Show();

            // make the mouse pointer normal again.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens up inventory menu.
        /// </summary>
        private void menuItemActionInventory_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Form_2_2_Inventory_DocList formInventory = new Form_2_2_Inventory_DocList();
            formInventory.Show();

            // make the mouse pointer normal again.
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Opens up movement menu.
        /// </summary>
        private void menuItemActionMovement_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Form_2_3_Movement_DocList formMovement = new Form_2_3_Movement_DocList();
            formMovement.Show();

            // make the mouse pointer normal again.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Opens up work sheet menu
        /// </summary>
        private void menuItemActionWork_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Form_2_4_Work_DocList formWork = new Form_2_4_Work_DocList();
            formWork.Show();

            // make the mouse pointer normal again.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Open buying menu.
        /// </summary>
        private void menuItemActionBuying_Click(object sender, System.EventArgs e)
        {
            // The store picker is shown modally, so the buying screen opens only after a store has
            // been chosen.
            FormStore formStores = new FormStore();

            DialogResult drFormStores = formStores.ShowDialog();

            if (drFormStores == DialogResult.OK)
            {
                // StoreCode is read before Dispose so the value is taken from a live form. The
                // code is then passed to the buying form's constructor.
                string _storeCode = formStores.StoreCode;
                formStores.Dispose();

                Cursor.Current = Cursors.WaitCursor;
                Form_2_5_Buying formBuying =
                    new Form_2_5_Buying(_storeCode);
                formBuying.Show();
                // make the mouse pointer normal again.
                Cursor.Current = Cursors.Default;
            }
            else
            {
                // Forms shown with ShowDialog are not disposed when closed, so the picker is
                // disposed on the cancel path as well as on the OK path.
                formStores.Dispose();
            }
        }

        /// <summary>
        /// Open Komplekt menu.
        /// </summary>
         private void menuItemActionComplect_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            Form_2_6_Comp_DocList formComp = new Form_2_6_Comp_DocList();
            formComp.Show();
            // make the mouse pointer normal again.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Changes program work mode.
        /// </summary>
        private void menuItemMode_Click(object sender, System.EventArgs e)
        {
            // The mode dialog is modal: the main menu is blocked until it closes, and then it is
            // disposed.
            Form_3_1_Online _form31Online = new Form_3_1_Online();
            _form31Online.ShowDialog();
            _form31Online.Dispose();
        }
        #endregion

        #region Menu Item Events

        /// <summary>
        /// Opens up new items menu.
        /// </summary>
        private void buttonMenu1_1_Click(object sender, System.EventArgs e)
        {
            // Each button handler reuses the matching menu handler, passing this form and
            // System.EventArgs.Empty (through the alias), so a button and its menu item take the
            // same path.
            menuItemStore_Click(this, EventArgs.Empty);
        }

        private void pihukasButton_1_2_ULL_Click(object sender, System.EventArgs e)
        {
            menuItemULL_Click(this, EventArgs.Empty);
        }
        /// <summary>
        /// Opens up paklist menu.
        /// </summary>
        private void buttonMenu2_1_Click(object sender, System.EventArgs e)
        {
            menuItemActionSelling_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens up inventory menu.
        /// </summary>
        private void buttonMenu2_2_Click(object sender, System.EventArgs e)
        {
            menuItemActionInventory_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens up Movement menu.
        /// </summary>
        private void buttonMenu2_3_Click(object sender, System.EventArgs e)
        {
            menuItemActionMovement_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Opens up work sheet menu
        /// </summary>
        private void buttonMenu2_4_Click(object sender, System.EventArgs e)
        {
            menuItemActionWork_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Open buying menu.
        /// </summary>
        private void buttonMenu2_5_Click(object sender, System.EventArgs e)
        {
            menuItemActionBuying_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Open Komplekt menu.
        /// </summary>
        private void buttonMenu2_6_Click(object sender, System.EventArgs e)
        {
            menuItemActionComplect_Click(this, EventArgs.Empty);
        }
        /// <summary>
        /// Changes program work mode.
        /// </summary>
        private void buttonMenu3_1_Click(object sender, System.EventArgs e)
        {
            menuItemMode_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Closes programm.
        /// </summary>
        private void pihukasButtonLogout_Click(object sender, System.EventArgs e)
        {
            // Button1 is Yes and is the default button, so pressing Enter in the dialog confirms
            // the exit.
            DialogResult _dlgResult =
                 MessageBox.Show("Kas oled kindel?", "Hoiatus",
                 MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                 MessageBoxDefaultButton.Button1);

            if (_dlgResult == DialogResult.Yes)
            {
                // Application.Exit closes every open form, including screens opened non-modally
                // from this menu.
                Application.Exit();
            }
        }
        /// <summary>
        /// Each KeyDown handler runs the button's click action only for Enter and ignores every
        /// other key. Only the logout button has no KeyDown handler, so it responds to clicks only.
        /// </summary>
        private void buttonMenu1_1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonMenu1_1_Click(this, EventArgs.Empty);
            }
        }

        private void pihukasButton_1_2_ULL_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                pihukasButton_1_2_ULL_Click(this, EventArgs.Empty);
            }
        }

         private void buttonMenu2_1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonMenu2_1_Click(this, EventArgs.Empty);
            }
        }

        private void buttonMenu2_2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonMenu2_2_Click(this, EventArgs.Empty);
            }
        }

        private void buttonMenu2_3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonMenu2_3_Click(this, EventArgs.Empty);
            }
        }

        private void buttonMenu2_4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonMenu2_4_Click(this, EventArgs.Empty);
            }
        }

        private void buttonMenu2_5_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonMenu2_5_Click(this, EventArgs.Empty);
            }
        }

        private void buttonMenu2_6_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonMenu2_6_Click(this, EventArgs.Empty);
            }
        }

        private void buttonMenu3_1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonMenu3_1_Click(this, EventArgs.Empty);
            }
        }

        #region Controls

        /// <summary>
        /// TabIndex values set in InitializeComponent give the tab order: stock is 0, ULL is 1, the
        /// six action buttons are 2 to 7, mode is 8 and logout is 9.
        /// </summary>
        private System.Windows.Forms.StatusBar statusBar1;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonMenu2_5;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonMenu2_4;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonMenu2_3;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonMenu2_2;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonMenu2_1;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonMenu2_6;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonMenu1_1;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton buttonMenu3_1;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton pihukasButtonLogout;
        private BRARENEX.BarcodeScanner.UserControls.PihukasButton pihukasButton_1_2_ULL;
        #endregion Controls

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer adds nothing to components, so it can still be null here, and the check
            // covers that case. Child controls are disposed by the base call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.buttonMenu1_1 = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonMenu2_1 = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonMenu2_2 = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonMenu2_3 = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonMenu2_4 = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonMenu2_5 = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonMenu2_6 = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.buttonMenu3_1 = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.pihukasButtonLogout = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.pihukasButton_1_2_ULL = new BRARENEX.BarcodeScanner.UserControls.PihukasButton();
            this.SuspendLayout();
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 431);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(638, 24);
            // 
            // buttonMenu1_1
            // 
            this.buttonMenu1_1.Location = new System.Drawing.Point(3, 8);
            this.buttonMenu1_1.Name = "buttonMenu1_1";
            this.buttonMenu1_1.Size = new System.Drawing.Size(93, 20);
            this.buttonMenu1_1.TabIndex = 0;
            this.buttonMenu1_1.Text = "Laoseis";
            this.buttonMenu1_1.Click += new System.EventHandler(this.buttonMenu1_1_Click);
            this.buttonMenu1_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMenu1_1_KeyDown);
            // 
            // buttonMenu2_1
            // 
            this.buttonMenu2_1.Location = new System.Drawing.Point(3, 41);
            this.buttonMenu2_1.Name = "buttonMenu2_1";
            this.buttonMenu2_1.Size = new System.Drawing.Size(130, 20);
            this.buttonMenu2_1.TabIndex = 2;
            this.buttonMenu2_1.Text = "Müügitellimus";
            this.buttonMenu2_1.Click += new System.EventHandler(this.buttonMenu2_1_Click);
            this.buttonMenu2_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMenu2_1_KeyDown);
            // 
            // buttonMenu2_2
            // 
            this.buttonMenu2_2.Location = new System.Drawing.Point(3, 67);
            this.buttonMenu2_2.Name = "buttonMenu2_2";
            this.buttonMenu2_2.Size = new System.Drawing.Size(130, 20);
            this.buttonMenu2_2.TabIndex = 3;
            this.buttonMenu2_2.Text = "Inventuur";
            this.buttonMenu2_2.Click += new System.EventHandler(this.buttonMenu2_2_Click);
            this.buttonMenu2_2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMenu2_2_KeyDown);
            // 
            // buttonMenu2_3
            // 
            this.buttonMenu2_3.Location = new System.Drawing.Point(3, 93);
            this.buttonMenu2_3.Name = "buttonMenu2_3";
            this.buttonMenu2_3.Size = new System.Drawing.Size(130, 20);
            this.buttonMenu2_3.TabIndex = 4;
            this.buttonMenu2_3.Text = "Liikumine";
            this.buttonMenu2_3.Click += new System.EventHandler(this.buttonMenu2_3_Click);
            this.buttonMenu2_3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMenu2_3_KeyDown);
            // 
            // buttonMenu2_4
            // 
            this.buttonMenu2_4.Location = new System.Drawing.Point(3, 119);
            this.buttonMenu2_4.Name = "buttonMenu2_4";
            this.buttonMenu2_4.Size = new System.Drawing.Size(130, 20);
            this.buttonMenu2_4.TabIndex = 5;
            this.buttonMenu2_4.Text = "Tööteleht";
            this.buttonMenu2_4.Click += new System.EventHandler(this.buttonMenu2_4_Click);
            this.buttonMenu2_4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMenu2_4_KeyDown);
            // 
            // buttonMenu2_5
            // 
            this.buttonMenu2_5.Location = new System.Drawing.Point(3, 145);
            this.buttonMenu2_5.Name = "buttonMenu2_5";
            this.buttonMenu2_5.Size = new System.Drawing.Size(130, 20);
            this.buttonMenu2_5.TabIndex = 6;
            this.buttonMenu2_5.Text = "Ostutellimus";
            this.buttonMenu2_5.Click += new System.EventHandler(this.buttonMenu2_5_Click);
            this.buttonMenu2_5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMenu2_5_KeyDown);
            // 
            // buttonMenu2_6
            // 
            this.buttonMenu2_6.Location = new System.Drawing.Point(3, 171);
            this.buttonMenu2_6.Name = "buttonMenu2_6";
            this.buttonMenu2_6.Size = new System.Drawing.Size(130, 20);
            this.buttonMenu2_6.TabIndex = 7;
            this.buttonMenu2_6.Text = "Komplekt";
            this.buttonMenu2_6.Click += new System.EventHandler(this.buttonMenu2_6_Click);
            this.buttonMenu2_6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMenu2_6_KeyDown);
            // 
            // buttonMenu3_1
            // 
            this.buttonMenu3_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMenu3_1.Location = new System.Drawing.Point(3, 379);
            this.buttonMenu3_1.Name = "buttonMenu3_1";
            this.buttonMenu3_1.Size = new System.Drawing.Size(130, 20);
            this.buttonMenu3_1.TabIndex = 8;
            this.buttonMenu3_1.Text = "Sünkroniseerimine";
            this.buttonMenu3_1.Click += new System.EventHandler(this.buttonMenu3_1_Click);
            this.buttonMenu3_1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonMenu3_1_KeyDown);
            // 
            // pihukasButtonLogout
            // 
            this.pihukasButtonLogout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pihukasButtonLogout.Location = new System.Drawing.Point(3, 405);
            this.pihukasButtonLogout.Name = "pihukasButtonLogout";
            this.pihukasButtonLogout.Size = new System.Drawing.Size(130, 20);
            this.pihukasButtonLogout.TabIndex = 9;
            this.pihukasButtonLogout.Text = "Välju";
            this.pihukasButtonLogout.Click += new System.EventHandler(this.pihukasButtonLogout_Click);
            // 
            // pihukasButton_1_2_ULL
            // 
            this.pihukasButton_1_2_ULL.Location = new System.Drawing.Point(102, 8);
            this.pihukasButton_1_2_ULL.Name = "pihukasButton_1_2_ULL";
            this.pihukasButton_1_2_ULL.Size = new System.Drawing.Size(60, 20);
            this.pihukasButton_1_2_ULL.TabIndex = 1;
            this.pihukasButton_1_2_ULL.Text = "ULL";
            this.pihukasButton_1_2_ULL.Click += new System.EventHandler(this.pihukasButton_1_2_ULL_Click);
            this.pihukasButton_1_2_ULL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.pihukasButton_1_2_ULL_KeyDown);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Controls.Add(this.pihukasButton_1_2_ULL);
            this.Controls.Add(this.pihukasButtonLogout);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.buttonMenu1_1);
            this.Controls.Add(this.buttonMenu2_1);
            this.Controls.Add(this.buttonMenu2_2);
            this.Controls.Add(this.buttonMenu2_3);
            this.Controls.Add(this.buttonMenu2_4);
            this.Controls.Add(this.buttonMenu2_5);
            this.Controls.Add(this.buttonMenu2_6);
            this.Controls.Add(this.buttonMenu3_1);
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.Text = "BRARENEX BarcodeScanner";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);

        }
        #endregion Windows Form Designer generated code

            #endregion

    }
}
