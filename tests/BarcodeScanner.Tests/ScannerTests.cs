/*
 * Drives the scanner's DataService and its forms end to end. The static constructor prepares one
 * local database in a fresh temporary folder and starts the connection check and web service once
 * for the whole class. Each test then seeds rows with Exec (the local file) or Axapta (the server
 * database read by the service host), logs in through LogIn, and invokes private form handlers by
 * reflection through Call. Dismissing closes any message boxes those handlers raise and collects
 * their texts for the asserts. The database, DataService's static state and Application.OpenForms
 * are shared, so the assembly turns off parallel test runs, and ids carry the Run suffix so that
 * rows already in the server database do not collide.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRARENEX.BarcodeScanner.Forms;
using BRARENEX.BarcodeScanner.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BarcodeScanner.Tests
{
    /// <summary>
    /// 007 through its DataService and forms, on a local database in a temporary folder (what the
    /// server would have synced is written into it by the test), against 003's host on 8080.
    /// </summary>
    public class ScannerTests
    {
        /// <summary>
        /// A new folder for every run, made unique by the GUID, so CheckDatabase builds db.sdf from
        /// scratch and no local rows are carried over from an earlier run.
        /// </summary>
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "scanner-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Tick count taken when the class loads and appended to ids written to both databases.
        /// Tests that want a shorter key use Run.Substring(8), which keeps the characters from
        /// index 8 on.
        /// </summary>
        static readonly string Run = DateTime.Now.Ticks.ToString();

        /// <summary>
        /// Runs once, before any test. The order matters: the configuration system is restored
        /// before any DataService setup, and the folder and log path exist before CheckDatabase
        /// creates the database inside Dir.
        /// </summary>
        static ScannerTests()
        {
            // Mono's System.Web, once a web service client is made in an AppDomain other than the
            // first (as the test runner's), puts its web configuration in place of the domain's
            // config file, so that AppSettings come back empty; the domain's own is put back.
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object own = system.GetValue(null);
            // A client is created and disposed on purpose, so that the replacement happens here,
            // between the read above and the write-back below.
            new BRARENEX.BarcodeScanner.WCFService.SyncService().Dispose();
            system.SetValue(null, own);

            Directory.CreateDirectory(Dir);
            Logger.APPLICATION_PATH = Dir;
            // Must run before Exec, which opens Dir/db.sdf directly; the first test checks that
            // the file is there.
            DataService.CheckDatabase(Dir);
            // The connection check and the web service are started once for the class; the sync,
            // work-sheet and online tests call into them.
            DataService.InitInternetConnectionCheck();
            DataService.InitWebService();
        }

        static void Exec(string sql, params object[] values)
        {
            using (SqlCeConnection c = new SqlCeConnection("Data Source=" + Path.Combine(Dir, "db.sdf")))
            {
                c.Open();
                using (SqlCeCommand cmd = new SqlCeCommand(sql, c))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>A row of Axapta (axdb_new2 on the SQL Server stand-in), read by 003's host.</summary>
        static void Axapta(string sql, params object[] values)
        {
            // Uses the same positional @pN binding as Exec, but against the server database. Rows
            // written here reach the scanner only through the service or a sync.
            using (SqlConnection c = new SqlConnection("Data Source=127.0.0.1,1433;Initial Catalog=axdb_new2;User ID=sa;Password=sa"))
            {
                c.Open();
                using (SqlCommand cmd = new SqlCommand(sql, c))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes user T12U before inserting it, so repeated calls across tests never hit a
        /// duplicate key and the row is always in a known state. Login is then called with the
        /// password alone, and onlyMyData is passed through unchanged.
        /// </summary>
        static void LogIn(bool onlyMyData)
        {
            Exec("DELETE FROM [empltable] WHERE [emplid]=@p0", "T12U");
            Exec("INSERT INTO [empltable] ([emplid],[name],[hcdolphinpassword],[submit]) VALUES (@p0,'Testija','Pw12',0)", "T12U");
            Assert.True(DataService.Login("Pw12", onlyMyData));
        }

        /// <summary>
        /// Invokes a private instance method by name. Any exception the handler throws arrives
        /// wrapped in a TargetInvocationException.
        /// </summary>
        static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>Runs the action, closing each message box it shows; returns their texts.</summary>
        static List<string> Dismissing(Action action)
        {
            List<string> shown = new List<string>();
            // A WinForms Timer ticks on this thread's message loop. A message box opened by the
            // handler is modal and pumps messages itself, so the ticks keep firing while action()
            // is blocked and can close the box.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                // Boxes are matched by type name. ToList copies the list first, because Close
                // changes Application.OpenForms while the loop is running.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Takes the private msgbox_text field when the form has one and falls back to
                    // the caption when it does not.
                    shown.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.Close();
                }
            };
            timer.Start();
            // The timer is disposed in finally, so it stops even when the handler throws and
            // cannot close a box shown later by another test.
            try { action(); }
            finally { timer.Dispose(); }
            // The list is empty when no box appeared; the tests check that with Assert.Empty.
            return shown;
        }

        /// <summary>
        /// Loads every document of a type, using the given select list and ordered by id, and
        /// returns the row whose first column equals id. The select list must therefore put the id
        /// first. First throws when the document is missing, which fails the test.
        /// </summary>
        static DataRow Doc(string type, string select, string id)
        {
            return DataService.GetDocs(type, select, "[id]").Rows.Cast<DataRow>().First(r => r[0].ToString() == id);
        }

        [Fact]
        public void LocalDatabaseIsCreatedAndLoginNeedsTheRightPassword()
        {
            // The static constructor has already run by now, so the file exists before anyone logs
            // in.
            Assert.True(File.Exists(Path.Combine(Dir, "db.sdf")));
            LogIn(false);
            Assert.Equal("T12U", DataService.UserId);
            Assert.Equal("Testija", DataService.UserName);
            // A password that matches no user is refused.
            Assert.False(DataService.Login("vale", false));
        }

        [Fact]
        public void SellingRowIsAddedAndTheSamePalletRefused()
        {
            LogIn(false);
            string docId = "T12S" + Run;
            Exec("INSERT INTO [inventtable] ([itemid],[itemname],[defaultpalletqty],[unitid],[ull]) VALUES ('I12','Küünal',24,'tk','U12')");
            Exec("INSERT INTO [doc] ([id],[name],[type],[salesid],[deliverydate],[deliveryaddress]) VALUES (@p0,'Klient: 1','1','MT12','01.01.2027','Tallinn')", docId);
            Exec("INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[qty_ordered],[qty_scanned]) VALUES (@p0,'I12','',48,0)", docId);
            // The form is built directly from the document row; the aliases in the select list set
            // the column names that row carries.
            Form_2_1_Selling_Doc form = new Form_2_1_Selling_Doc(Doc("1", "[id],[salesid],LTRIM([id]) AS [comp_id],LTRIM([salesid]) AS [doc_id],[deliverydate] AS [month],[name] AS [client],[deliveryaddress] AS [addr],[is_entered] AS [sisestatud]", docId));

            // The first scan of the pallet, written in lower case with '+' as the separator, is
            // accepted without any message box.
            form.textBoxCode.Text = "i12+B1";
            Assert.Empty(Dismissing(() => Call(form, "CodeEntered")));
            // The same pallet written as I12-B1 counts as already read. It raises exactly one box,
            // with the text given.
            form.textBoxCode.Text = "I12-B1";
            Assert.Equal(new[] { "Alus on juba loetud" }, Dismissing(() => Call(form, "CodeEntered")));

            // Only one pallet was counted. With defaultpalletqty 24 against 48 ordered, both Tegi
            // and Teha stay at 24.
            DataRow row = DataService.GetSellingDocRows(docId).Rows[0];
            Assert.Equal(24.0, Convert.ToDouble(row["Tegi"]));
            Assert.Equal(24.0, Convert.ToDouble(row["Teha"]));
            form.Dispose();
        }

        [Fact]
        public void MovementDocumentIsCreatedForTheStoreAndFound()
        {
            LogIn(true);
            Exec("INSERT INTO [inventlocation] ([inventlocationid],[name]) VALUES (@p0,'Ladu')", "L12" + Run);
            Form_2_3_Movement_DocList list = new Form_2_3_Movement_DocList();
            // Shown so that the document form this list opens appears among the open forms.
            list.Show();
            // Typed in lower case. The expected name below keeps the lower case, so the code is
            // used exactly as entered.
            list.textBoxCode.Text = "l12" + Run;
            Call(list, "CodeEntered");

            // Entering a store code opens one movement document form without blocking. Single
            // fails when none is open or more than one is, so earlier tests must have closed
            // theirs.
            Form_2_3_Movement_Doc opened = Application.OpenForms.OfType<Form_2_3_Movement_Doc>().Single();
            // The new type-3 document is named with the fixed prefix followed by the store code as
            // typed.
            Assert.StartsWith("Liikumine lattu l12" + Run, DataService.GetDocs("3", "[name]", "[id]").Rows[0][0].ToString());
            opened.Close();
            list.Dispose();
        }

        [Fact]
        public void ScannedInventoryRowIsStoredAndSentBySync()
        {
            LogIn(false);
            string docId = "T13I" + Run;
            Exec("INSERT INTO [inventtable] ([itemid],[itemname],[defaultpalletqty],[unitid],[ull]) VALUES ('I13','Küünal',10,'tk','U13')");
            Exec("INSERT INTO [doc] ([id],[name],[type]) VALUES (@p0,'Inventuur','5')", docId);
            Form_2_2_Inventory_Doc form = new Form_2_2_Inventory_Doc(Doc("5", "[id] AS [Kood],[name] AS [Kirjeldus]", docId), "L13");
            form.textBoxCode.Text = "I13-B1";
            // Scanning the code proposes the item's defaultpalletqty, 10, in the amount box.
            Call(form, "CodeEntered");
            Assert.Equal("10", form.textBoxAmount.Text);
            // The amount is typed with a decimal comma and read back as 7.5.
            form.textBoxAmount.Text = "7,5";
            Call(form, "AmountEntered");
            form.Dispose();
            Assert.Equal(7.5, Convert.ToDouble(DataService.GetInventoryDocRows(docId).Rows[0]["Loetud"]));

            Form_3_1_Online sync = new Form_3_1_Online();
            // The sync handler sends the unsent rows. Afterwards this document's row is no longer
            // among those GetDocRowsToSend returns for type 5.
            Call(sync, "buttonSync_Click", sync, System.EventArgs.Empty);
            sync.Dispose();
            Assert.DoesNotContain(DataService.GetDocRowsToSend("5").Rows.Cast<DataRow>(), r => r["docid"].ToString() == docId);
        }

        [Fact]
        public void UnknownInventoryItemIsWarnedOfOnce()
        {
            LogIn(false);
            string docId = "T27I" + Run;
            Exec("INSERT INTO [doc] ([id],[name],[type]) VALUES (@p0,'Inventuur','5')", docId);
            Form_2_2_Inventory_Doc form = new Form_2_2_Inventory_Doc(Doc("5", "[id] AS [Kood],[name] AS [Kirjeldus]", docId), "L13");
            // X27 has no inventtable row. Entering an amount for it must raise exactly one warning
            // box, with the text given.
            form.textBoxCode.Text = "X27-B1";
            form.textBoxAmount.Text = "5";
            Assert.Equal(new[] { "Tundmatu kaup" }, Dismissing(() => Call(form, "AmountEntered")));
            form.Dispose();
        }

        [Fact]
        public void KitCodeWithASpaceGetsOneDocumentListedWithItsEnteredFlag()
        {
            Form_2_6_Comp_DocList list = new Form_2_6_Comp_DocList();
            list.Show();
            // The code has a space between KL and the run number; the expected description keeps
            // that space.
            list.textBoxCode.Text = "KL " + Run;
            // The found kit asks for its store; the dialog is cancelled.
            Timer timer = new Timer { Interval = 200 };
            // Closes any FormStore on the UI loop, the same way Dismissing closes message boxes,
            // without reading a result.
            timer.Tick += delegate { foreach (FormStore f in Application.OpenForms.OfType<FormStore>().ToList()) f.Close(); };
            timer.Start();
            try { Call(list, "CodeEntered"); }
            finally { timer.Dispose(); }

            // Reads back the DataTable the handler bound to the grid.
            DataTable docs = (DataTable)((DataGrid)list.Controls["dataGridData"]).DataSource;
            // Exactly one row: one scan of the kit yields one document whose description is the
            // prefix, then the code, then a space.
            Assert.Single(docs.Rows.Cast<DataRow>(), r => r["Kirjeldus"].ToString().StartsWith("Komplektialus KL " + Run + " "));
            Assert.True(docs.Columns.Contains("Sisestatud"));
            list.Dispose();
        }

        [Fact]
        public void KitAmountAboveTheSalesDocumentsIsRefused()
        {
            LogIn(false);
            string salesId = "T13M" + Run;
            Exec("INSERT INTO [inventtable] ([itemid],[itemname],[defaultpalletqty],[unitid],[ull]) VALUES ('I13K','Küünal',15,'tk','U13K')");
            Exec("INSERT INTO [doc] ([id],[name],[type]) VALUES (@p0,'Klient: 2','1')", salesId);
            Exec("INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[qty_ordered],[qty_scanned]) VALUES (@p0,'I13K','',10,0)", salesId);
            // The kit document is created locally. It is then looked up by its description,
            // because its id is chosen by CreateComplectDoc.
            DataService.CreateComplectDoc("KL" + Run);
            DataRow kit = DataService.GetDocs("4", "[id] AS [Kood],[name] AS [Kirjeldus],[is_entered] AS [Sisestatud]", "[id]").Rows.Cast<DataRow>().Single(r => r[1].ToString().StartsWith("Komplektialus KL" + Run));
            // salesId ties the kit to the sales document whose row orders 10 of I13K.
            Form_2_6_Comp form = new Form_2_6_Comp(kit, "L13", salesId);

            form.textBoxCode.Text = "I13K-B1";
            // 11 is more than the 10 ordered on the sales document, so it is refused with exactly
            // one box.
            form.textBoxAmount.Text = "11";
            Assert.Equal(new[] { "Kogus ületab MT koguse" }, Dismissing(() => Call(form, "AmountEntered")));
            form.textBoxCode.Text = "I13K-B1";
            // Exactly the ordered 10 is accepted without a box and appears as the kit's first row.
            form.textBoxAmount.Text = "10";
            Assert.Empty(Dismissing(() => Call(form, "AmountEntered")));
            Assert.Equal(10.0, Convert.ToDouble(DataService.GetComplectDocRows(kit[0].ToString()).Rows[0]["Kogus"]));
            form.Dispose();

            // The sync sends the row under the kit's number, so that kit can then be submitted.
            Form_3_1_Online sync = new Form_3_1_Online();
            Call(sync, "buttonSync_Click", sync, System.EventArgs.Empty);
            sync.Dispose();
            Assert.Equal("OK", DataService.SendComplectDocDataRow("KL" + Run, "", "", "L13", null, "0"));
        }

        [Fact]
        public void OnlineWorkSheetRowReachesTheService()
        {
            LogIn(false);
            string docId = "T13W" + Run;
            Exec("INSERT INTO [inventtable] ([itemid],[itemname],[defaultpalletqty],[unitid],[ull]) VALUES ('I13W','Küünal',5,'tk','U13W')");
            // is_force_submit 1 marks the sheet as online, so a scanned row goes out straight
            // away.
            Exec("INSERT INTO [doc] ([id],[name],[type],[is_force_submit]) VALUES (@p0,'Tööleht','2',1)", docId);
            Exec("INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned]) VALUES (@p0,'I13W','','L13',5,0)", docId);
            Form_2_4_Work_Doc form = new Form_2_4_Work_Doc(Doc("2", "[id] AS [Kood],[name] AS [Kirjeldus],[is_entered] AS [Sisestatud],[is_force_submit] AS [Online]", docId), "L13");

            form.textBoxCode.Text = "I13W-B1";
            // No amount step here: the scan alone records the row, and no message box appears.
            Assert.Empty(Dismissing(() => Call(form, "CodeEntered")));
            form.Dispose();
            // Sent at once, not kept for later: and the intranet behind the service now holds a row
            // of this sheet, so the sheet can be submitted.
            Assert.DoesNotContain(DataService.GetDocRowsToSend("2").Rows.Cast<DataRow>(), r => r["docid"].ToString() == docId);
            Assert.Equal("OK", DataService.SendWorkDocDataRow(docId, "", "", "L13", null));
        }
        [Fact]
        public void SyncAtStartBringsUsersStoresArticlesUllAndDocuments()
        {
            // Substring(8) keeps the ids short but still unique per run. Every server row in this
            // test shares this key.
            string key = Run.Substring(8);
            Axapta("insert into EMPLTABLE (EMPLID, NAME, HCDOLPHINPASSWORD, HC_DELPHIN, DATAAREAID) values (@p0, 'Sünkija', @p1, 1, 'hc')", "E" + key, "S" + key);
            // The same store id in two companies: the second fails the local key, the rest still come.
            Axapta("insert into INVENTLOCATION (INVENTLOCATIONID, NAME, DATAAREAID) values (@p0, 'Ladu', 'hc'), (@p0, 'Ladu', 'xx')", "D" + key);
            Axapta("insert into INVENTLOCATION (INVENTLOCATIONID, NAME, DATAAREAID) values (@p0, 'Ladu', 'hc')", "L" + key);
            Axapta("insert into INVENTTABLE (ITEMID, ITEMNAME, DEFAULTPALLETQTY) values (@p0, 'Küünal', 12)", "A" + key);
            // HC_INVENTBATCHID holds the ULL code that checkUllCode resolves below.
            Axapta("insert into INVENTBATCH (INVENTBATCHID, ITEMID, HC_INVENTBATCHID) values ('B1', @p0, @p1)", "A" + key, "00" + key);
            Axapta("insert into HC_SUM_DIM (ITEMID, INVENTLOCATIONID, INVENTBATCHID, AVAILPHYSICAL) values (@p0, @p1, 'B1', 5)", "A" + key, "L" + key);
            // An unposted journal with JOURNALTYPE 4 should arrive locally as a type-5 document
            // with the same id and description.
            Axapta("insert into INVENTJOURNALTABLE (JOURNALID, DESCRIPTION, JOURNALTYPE, POSTED) values (@p0, 'Inventuur', 4, 0)", "V" + key);

            // ShowDialog blocks until the form closes. Nothing here closes it, so the form must
            // finish its sync and close by itself.
            using (FormSynchronization form = new FormSynchronization())
                form.ShowDialog();

            // Every assert below reads what the sync wrote locally, starting with a login using
            // the server password.
            Assert.True(DataService.Login("S" + key, false));
            Assert.Equal("Sünkija", DataService.UserName);
            Assert.True(DataService.IsStorePresent("L" + key));
            Assert.Equal(12f, DataService.GetArticleDefaultPaletteQty("A" + key));
            // The ULL code resolves to the article id and then the batch, in that order.
            Assert.Equal(new[] { "A" + key, "B1" }, DataService.checkUllCode("00" + key));
            Assert.Equal("Inventuur", Doc("5", "[id],[name]", "V" + key)["name"]);
        }

        [Fact]
        public void ResendOnReconnectKeepsANewMovementDocument()
        {
            LogIn(false);
            string docId = "T27W" + Run;
            Exec("INSERT INTO [doc] ([id],[name],[type]) VALUES (@p0,'Tööleht','2')", docId);
            // A local, automatically created row waiting to be sent, with is_local and is_auto
            // both set to 1.
            Exec("INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_ordered],[qty_scanned],[is_local],[is_auto]) VALUES (@p0,'I13W','B1','L13',0,1,1,1)", docId);
            DataService.CreateMovementDoc("L27" + Run);
            // Trying to send pending work rows online must leave in place the movement document
            // created just before.
            DataService.TrySyncWorkDocumentRowOnline();
            Assert.Contains(DataService.GetDocs("3", "[name]", "[id]").Rows.Cast<DataRow>(), r => r[0].ToString().StartsWith("Liikumine lattu L27" + Run));
        }

        [Fact]
        public void PalletsAreCountedUnderAPointDecimalLocale()
        {
            string docId = "T27P" + Run;
            // defaultpalletqty 2.5 with 7.5 scanned gives 7.5 / 2.5 = 3 pallets, which is the
            // Alused value expected below.
            Exec("INSERT INTO [inventtable] ([itemid],[itemname],[defaultpalletqty],[unitid],[ull]) VALUES ('I27P','Küünal',2.5,'tk','U27P')");
            Exec("INSERT INTO [doc] ([id],[name],[type]) VALUES (@p0,'Liikumine','3')", docId);
            Exec("INSERT INTO [row] ([docid],[inventtable_itemid],[inventbatchid],[inventlocationid],[qty_scanned]) VALUES (@p0,'I27P','B1','L13',7.5)", docId);
            Assert.NotNull(DataService.GLOBAL_NFI);
            CultureInfo own = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The invariant culture uses a decimal point. The asserts therefore show that these
            // quantities do not depend on the thread's culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal(2.5f, DataService.GetArticleDefaultPaletteQty("I27P"));
                Assert.Equal("3", DataService.GetMovementDocRows(docId).Rows[0]["Alused"]);
            }
            finally
            {
                // Restored in finally, so the changed culture cannot leak into later code on this
                // thread, where amounts such as 7,5 are typed.
                System.Threading.Thread.CurrentThread.CurrentCulture = own;
            }
        }

        [Fact]
        public void ClosedStockLookupIsNoLongerToldOfTheConnection()
        {
            Form_1_1_Store form = new Form_1_1_Store();
            form.Show();
            form.Close();
            // Reads the static event's backing field by reflection; null means there are no
            // subscribers at all.
            Delegate handlers = (Delegate)typeof(DataService).GetField("InternetConnectionStateChanged", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Passes only when closing the form removed its handler, so DataService keeps no
            // reference to the closed form.
            Assert.DoesNotContain(handlers == null ? new Delegate[0] : handlers.GetInvocationList(), d => d.Target == form);
        }

        [Fact]
        public void StockLookupShowsTheServersStock()
        {
            string item = "Q" + Run.Substring(8);
            Axapta("insert into INVENTTABLE (ITEMID, ITEMNAME) values (@p0, 'Küünal')", item);
            Axapta("insert into INVENTDIM (INVENTDIMID, INVENTBATCHID, INVENTLOCATIONID) values (@p0, 'B1', 'L12')", "D" + item);
            Axapta("insert into INVENTSUM (ITEMID, INVENTDIMID, AVAILPHYSICAL) values (@p0, @p1, 7.5)", item, "D" + item);
            Form_1_1_Store form = new Form_1_1_Store();
            form.textBoxStore.Text = "L12";
            form.textBoxItem.Text = item;
            // The button handler asks the server for the store and item typed into the two boxes.
            Call(form, "buttonShow_Click", form, System.EventArgs.Empty);

            // Assert.Single fails when the grid shows no rows or several, and returns the single
            // row.
            DataRow row = Assert.Single(((DataTable)((DataGrid)form.Controls["dataGridStore"]).DataSource).Rows.Cast<DataRow>());
            Assert.Equal(item, row["Kood"]);
            // The quantity 7.5 is shown as text, with two decimals and a point.
            Assert.Equal("7.50", row["Kogus"]);
            Assert.Equal("Küünal", row["Nimetus"]);
            form.Dispose();
        }

        [Fact]
        public void UllLookupShowsTheArticleAndBatch()
        {
            Exec("INSERT INTO [inventtable] ([itemid],[itemname],[defaultpalletqty],[unitid],[ull]) VALUES ('I13U','Küünal',6,'tk','U13U')");
            Exec("INSERT INTO [ulltable] ([itemid],[inventlocationid],[inventbatchid],[hc_inventbatchid],[availphysical]) VALUES ('I13U','L13','20270105',@p0,6)", "00" + Run);
            Form_1_2_ULL form = new Form_1_2_ULL();
            form.textBoxCode.Text = "00" + Run;
            Call(form, "buttonShow_Click", form, System.EventArgs.Empty);
            // The label joins the item and batch with a dash, then the name, the ull field and the
            // scanned code, separated by newlines.
            Assert.Equal("I13U-20270105\nKüünal\nU13U\n00" + Run, form.labelResult.Text);
            form.Dispose();
        }

        [Fact]
        public void BuyingDocumentIsFetchedAndARowStored()
        {
            LogIn(false);
            string docId = "P" + Run.Substring(8);
            Exec("INSERT INTO [inventtable] ([itemid],[itemname],[defaultpalletqty],[unitid],[ull]) VALUES ('I13B','Küünal',8,'tk','U13B')");
            Axapta("insert into INVENTDIM (INVENTDIMID, INVENTLOCATIONID) values (@p0, 'L13')", "D" + docId);
            Axapta("insert into PURCHTABLE (PURCHID, PURCHNAME, ORDERACCOUNT, DELIVERYDATE) values (@p0, 'Vahatarne', 'A1', @p1)", docId, new DateTime(2027, 1, 5));
            Axapta("insert into PURCHLINE (PURCHID, ITEMID, INVENTDIMID, QTYORDERED) values (@p0, 'I13B', @p1, 8)", docId, "D" + docId);
            Form_2_5_Buying form = new Form_2_5_Buying("L13");

            // Entering the purchase id fetches that purchase from the server, and no box appears.
            form.textBoxCode.Text = docId;
            Assert.Empty(Dismissing(() => Call(form, "CodeEntered")));
            form.textBoxCode.Text = "I13B-B1";
            // The item scan proposes 8 in the amount box.
            Call(form, "CodeEntered");
            Assert.Equal("8", form.textBoxAmount.Text);
            form.textBoxAmount.Text = "5";
            Assert.Empty(Dismissing(() => Call(form, "AmountEntered")));
            form.Dispose();
            // The fetched purchase is stored locally as a type-6 document, named after PURCHNAME.
            Assert.Equal("Vahatarne", Doc("6", "[id],[name]", docId)["name"]);
            // The ordered row (store L13, no batch) and the scanned one add up to one store line.
            Assert.Equal(5.0, Convert.ToDouble(Assert.Single(DataService.GetBuyingDocRows(docId).Rows.Cast<DataRow>())["Kogus"]));
        }
    }
}
