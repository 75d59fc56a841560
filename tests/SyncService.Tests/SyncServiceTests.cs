/*
 * Calls the BarcodeScannerWcfService contract against a database seeded through the Axapta helper
 * and checks the text each call returns. Most results join fields with '-#-' and end each record
 * with '###', so tests match substrings or regexes. Decimals are matched with [,.]?0* to allow
 * either separator and any trailing zeros. Every instance gets its own run suffix and builds all
 * ids from it, so tests add rows without deleting old ones and never match another test's data.
 */
using System;
using System.Data;
using System.Linq;
using BarcodeScannerWcfService;
using Xunit;

namespace SyncService.Tests
{
    public class SyncServiceTests
    {
        private readonly ISyncService service = Axapta.Service();
        private static int instances;
        /// <summary>
        /// Interlocked keeps the counter right when instances are built in parallel. D2 pads it, so
        /// the third instance appends 03.
        /// </summary>
        private readonly string run = Axapta.Run + System.Threading.Interlocked.Increment(ref instances).ToString("D2");

        /// <summary>
        /// Derived ids are D plus the item for the dim, B for its batch, L for its location and U
        /// for its ULL code. The pallet quantity is 10 and the unit kg.
        /// </summary>
        private void InsertItem(string item, int wickDiv)
        {
            Axapta.Exec("insert into INVENTTABLE (ITEMID, ITEMNAME, ITEMTYPE, PHANTOM, DEFAULTPALLETQTY, HC_ULL_ITEMID, HC_WICKDIV) values (@p0, @p1, 0, 0, 10, @p2, @p3)", item, "Küünal " + item, "U" + item, wickDiv);
            Axapta.Exec("insert into INVENTTABLEMODULE (ITEMID, MODULETYPE, UNITID) values (@p0, 1, 'kg')", item);
            Axapta.Exec("insert into INVENTDIM (INVENTDIMID, INVENTBATCHID, INVENTLOCATIONID) values (@p0, @p1, @p2)", "D" + item, "B" + item, "L" + item);
        }

        [Fact]
        public void UsersAndStoresComeFromTheModel()
        {
            Axapta.Exec("insert into EMPLTABLE (EMPLID, NAME, HCDOLPHINPASSWORD, HC_DELPHIN, HC_DOLPHIN_SUBMIT, DATAAREAID) values (@p0, @p1, @p2, 1, 1, 'hc')", "E" + run, "Mari " + run, "pw" + run);
            // This employee has HC_DELPHIN 0 and no submit flag.
            Axapta.Exec("insert into EMPLTABLE (EMPLID, NAME, HCDOLPHINPASSWORD, HC_DELPHIN, DATAAREAID) values (@p0, 'Jüri', @p1, 0, 'hc')", "F" + run, "pf" + run);
            Axapta.Exec("insert into INVENTLOCATION (INVENTLOCATIONID, NAME, DATAAREAID) values (@p0, @p1, 'hc')", "L" + run, "Ladu " + run);

            string users = service.GetUsers();
            Assert.Contains("E" + run + "-#-Mari " + run + "-#-pw" + run + "-#-1###", users);
            Assert.DoesNotContain("F" + run, users);
            Assert.Contains("L" + run + "-#-Ladu " + run + "###", service.GetStores());
        }

        [Fact]
        public void LoginAndLoginWickCheckThePassword()
        {
            Axapta.Exec("insert into EMPLTABLE (EMPLID, NAME, HCDOLPHINPASSWORD, DATAAREAID) values (@p0, @p1, @p2, 'hc')", "E" + run, "Mari " + run, "pw" + run);

            Assert.True(service.Login("pw" + run));
            Assert.False(service.Login("xx" + run));
            LoginData data = service.LoginWick("pw" + run);
            Assert.Equal("E" + run, data.Id);
            Assert.Equal("Mari " + run, data.Name);
            Assert.Null(service.LoginWick("xx" + run));
            // An employee without a password is no login for an empty one.
            Axapta.Exec("insert into EMPLTABLE (EMPLID, NAME, HCDOLPHINPASSWORD, DATAAREAID) values (@p0, 'Jüri', '', 'hc')", "F" + run);
            // An empty password must not match the employee whose stored password is empty.
            Assert.False(service.Login(""));
            Assert.Null(service.LoginWick(""));
        }

        [Fact]
        public void ArticlesLeaveOutServiceItemsAndUllListsBatchesWithUllCodes()
        {
            InsertItem("I" + run, 0);
            // ITEMTYPE 2 marks the item that must be left out of the articles.
            Axapta.Exec("insert into INVENTTABLE (ITEMID, ITEMNAME, ITEMTYPE) values (@p0, 'Teenus', 2)", "J" + run);
            Axapta.Exec("insert into INVENTBATCH (INVENTBATCHID, ITEMID, HC_INVENTBATCHID) values (@p0, @p1, @p2)", "BI" + run, "I" + run, "00" + run);
            // Stock of 5 at location LI for batch BI, which carries the code 00 plus the run as
            // HC_INVENTBATCHID.
            Axapta.Exec("insert into HC_SUM_DIM (ITEMID, INVENTLOCATIONID, INVENTBATCHID, AVAILPHYSICAL) values (@p0, @p1, @p2, 5)", "I" + run, "LI" + run, "BI" + run);

            string articles = service.GetArticles();
            // Each article record is ULL id, item, name, pallet quantity and unit.
            Assert.Matches("UI" + run + "-#-I" + run + "-#-Küünal I" + run + "-#-10[,.]?0*-#-kg###", articles);
            Assert.DoesNotContain("J" + run, articles);
            // Each ULL record is item, location, batch, the batch's own code and the quantity.
            Assert.Matches("I" + run + "-#-LI" + run + "-#-BI" + run + "-#-00" + run + "-#-5[,.]?0*###", service.GetULL());
        }

        [Fact]
        public void DocumentListsSplitJournalsByTypeAndDescription()
        {
            string item = "I" + run;
            InsertItem(item, 0);
            // Each journal gets one line with qty 3, ordered 4, on hand 6 and counted 5, so each
            // figure can be traced to the field a list reports.
            Action<string, string, int> journal = (id, description, type) =>
            {
                Axapta.Exec("insert into INVENTJOURNALTABLE (JOURNALID, DESCRIPTION, JOURNALTYPE, POSTED, HC_DOLPHIN_EMPLID) values (@p0, @p1, @p2, 0, @p3)", id, description, type, "E" + run);
                Axapta.Exec("insert into INVENTJOURNALTRANS (JOURNALID, ITEMID, INVENTDIMID, QTY, QTYORDERED, INVENTONHAND, COUNTED) values (@p0, @p1, @p2, 3, 4, 6, 5)", id, item, "D" + item);
            };
            journal("W" + run, "Töö " + run, 2);
            // Same type as the work journal. Only the description keeps it out of the work list
            // and puts it in the movement list.
            journal("M" + run, "Liikumine lattu " + run, 2);
            journal("V" + run, "Inventuur " + run, 4);
            journal("K" + run, "Komplektialus HC " + run, 2);
            Axapta.Exec("insert into SALESPICKINGLISTJOURNALTABLE (PICKINGLISTID, SALESID, DELIVERYDATE, DELIVERYNAME, HC_DOLPHIN_EMPLID, HCUPDATED) values (@p0, @p1, @p2, 'Klient', @p3, 0)", "S" + run, "SO" + run, new DateTime(2026, 12, 1), "E" + run);
            Axapta.Exec("insert into SALESPICKINGLISTJOURNALLINE (PICKINGLISTID, ITEMID, INVENTDIMID, INVENTQTY) values (@p0, @p1, @p2, 2)", "S" + run, item, "D" + item);

            DocumentDataType work = service.GetWorkDocuments();
            Assert.Contains("W" + run + "-#-Töö " + run + "-#-E" + run + "-#-0###", work.Document);
            Assert.DoesNotContain("M" + run, work.Document);
            Assert.Contains("W" + run + "-#-" + item + "-#-B" + item + "-#-L" + item + "-#-", work.Rows);
            DocumentDataType movement = service.GetMovementDocuments();
            Assert.Contains("M" + run + "-#-Liikumine lattu " + run + "-#-E" + run + "###", movement.Document);
            Assert.Contains("M" + run + "-#-" + item + "-#-B" + item, movement.Rows);
            DocumentDataType inventory = service.GetInventoryDocuments();
            Assert.Contains("V" + run + "-#-Inventuur " + run + "###", inventory.Document);
            // Inventory rows report on hand 6 and then counted 5.
            Assert.Matches("V" + run + "-#-" + item + "-#-B" + item + "-#-L" + item + "-#-6[,.]?0*-#-5[,.]?0*###", inventory.Rows);
            DocumentDataType complect = service.GetComplectDocuments();
            Assert.Contains("K" + run + "-#-Komplektialus HC " + run + "###", complect.Document);
            Assert.DoesNotContain("W" + run, complect.Document);
            DocumentDataType selling = service.GetSellingDocuments();
            Assert.Contains("S" + run + "-#-SO" + run + "-#-", selling.Document);
            // A batch on the line means picked (inventqty), none means ordered.
            Assert.Matches("S" + run + "-#-" + item + "-#-B" + item + "-#-2[,.]?0*-#-0[,.]?0*###", selling.Rows);
        }

        [Fact]
        public void WorkRowsWithoutBatchLoseTheirOwnItemsSubJournalQuantity()
        {
            string a = "A" + run, b = "I" + run, c = "C" + run;
            Axapta.Exec("insert into INVENTJOURNALTABLE (JOURNALID, DESCRIPTION, JOURNALTYPE, POSTED) values (@p0, 'Töö', 2, 0)", "W" + run);
            // Posted sub-journal U points to W through HC_JOURNALID. Its lines are what gets taken
            // off W's lines.
            Axapta.Exec("insert into INVENTJOURNALTABLE (JOURNALID, DESCRIPTION, JOURNALTYPE, POSTED, HC_JOURNALID) values (@p0, 'Alamžurnaal', 2, 1, @p1)", "U" + run, "W" + run);
            Action<string, string, int> line = (journal, item, qty) =>
                Axapta.Exec("insert into INVENTJOURNALTRANS (JOURNALID, ITEMID, INVENTDIMID, QTY, QTYORDERED) values (@p0, @p1, @p2, @p3, @p3)", journal, item, "N" + item, qty);
            foreach (string item in new[] { a, b, c })
                Axapta.Exec("insert into INVENTDIM (INVENTDIMID, INVENTBATCHID, INVENTLOCATIONID) values (@p0, '', @p1)", "N" + item, "L" + item);
            line("W" + run, a, 10);
            line("W" + run, b, 5);
            line("W" + run, c, 7);
            line("U" + run, a, 4);
            line("U" + run, b, 1);

            string rows = service.GetWorkDocuments().Rows;
            // Item a has 10 on W and 4 on U, so its row shows 10 then 10 - 4 = 6. Item b likewise
            // shows 5 then 5 - 1 = 4.
            Assert.Matches("W" + run + "-#-" + a + "-#--#-L" + a + "-#-10[,.]?0*-#-6[,.]?0*###", rows);
            Assert.Matches("W" + run + "-#-" + b + "-#--#-L" + b + "-#-5[,.]?0*-#-4[,.]?0*###", rows);
            // An item that no sub-journal has taken yet keeps its whole quantity.
            Assert.Matches("W" + run + "-#-" + c + "-#--#-L" + c + "-#-7[,.]?0*-#-7[,.]?0*###", rows);
        }

        [Fact]
        public void BuyingDocumentJoinsOrderedAndReceivedRows()
        {
            string item = "I" + run;
            InsertItem(item, 0);
            Axapta.Exec("insert into PURCHTABLE (PURCHID, PURCHNAME, ORDERACCOUNT, DELIVERYDATE) values (@p0, 'Vahatarne', 'A1', @p1)", "P" + run, new DateTime(2026, 3, 9));
            Axapta.Exec("insert into PURCHLINE (PURCHID, ITEMID, INVENTDIMID, QTYORDERED) values (@p0, @p1, @p2, 8)", "P" + run, item, "D" + item);
            // A receipt of 3 booked against the order through TRANSREFID with TRANSTYPE 3.
            Axapta.Exec("insert into INVENTTRANS (ITEMID, INVENTDIMID, QTY, TRANSREFID, TRANSTYPE, DATEPHYSICAL) values (@p0, @p1, 3, @p2, 3, @p3)", item, "D" + item, "P" + run, new DateTime(2026, 3, 10));

            // The id is passed with spaces around it, and the document still comes back under the
            // bare id.
            DocumentDataType doc = service.GetBuyingDocument(" P" + run + " ");
            // The delivery date comes back as day.month.year with two-digit day and month.
            Assert.Equal("P" + run + "-#-Vahatarne-#-A1-#-09.03.2026", doc.Document);
            // The received row shows 0 ordered and 3 received, while the order line below shows 8
            // ordered and 0 received.
            Assert.Matches("P" + run + "-#-" + item + "-#-B" + item + "-#-L" + item + "-#-0[,.]?0*-#-3[,.]?0*###", doc.Rows);
            Assert.Matches("P" + run + "-#-" + item + "-#-B" + item + "-#-L" + item + "-#-8[,.]?0*-#-0[,.]?0*###", doc.Rows);
        }

        [Fact]
        public void StoreStateSumsPerStoreAndBatch()
        {
            string item = "I" + run;
            InsertItem(item, 0);
            Axapta.Exec("insert into INVENTSUM (ITEMID, INVENTDIMID, AVAILPHYSICAL) values (@p0, @p1, 7.5)", item, "D" + item);
            Axapta.Exec("insert into INVENTSUM (ITEMID, INVENTDIMID, AVAILPHYSICAL) values (@p0, @p1, 1)", item, "D" + item);

            // The code joins item and batch with a plus sign.
            DataTable state = service.GetStoreState("L" + item, item + "+B" + item, false, true);
            DataRow row = Assert.Single(state.Rows.Cast<DataRow>());
            Assert.Equal(item, row["Kood"]);
            Assert.Equal("L" + item, row["Ladu"]);
            Assert.Equal("B" + item, row["Partii"]);
            // The two INVENTSUM rows on one dim are summed: 7.5 + 1 = 8.50, as two-decimal text.
            Assert.Equal("8.50", row["Kogus"]);
            Assert.Equal("kg", row["Ühik"]);
        }

        [Fact]
        public void DocumentRowsGoToAxaptaAndSubmitCloses()
        {
            string user = "E" + run, item = "I" + run;
            // None of these documents or rows are seeded, yet each send must answer OK.
            Assert.Equal("OK", service.SendWorkDocDataRow("W" + run, item, "B1", "L1", user, true));
            Assert.Equal("OK", service.SendWorkDocDataRow("W" + run, "", "", "L1", user, true));
            Assert.Equal("OK", service.SendMovementDocDataRow(item, "B1", "L1", user));
            Assert.Equal("OK", service.SendComplectDocDataRow("K" + run, item, "B1", "L1", user, "2"));
            Assert.Equal("OK", service.SendInventoryDocDataRow("V" + run, item, "B1", "L1", user, "5"));
            Assert.Equal("OK", service.SendSellingDocDataRow("S" + run, item, "B1", user));
            Assert.Equal("OK", service.SendBuyingDocDataRow("P" + run, item, "B1", "L1", user, "3"));
            // The work document was closed by its submit, so a second submit has no rows.
            Assert.StartsWith("Viga!", service.SendWorkDocDataRow("W" + run, "", "", "L1", user, false));
        }

        [Fact]
        public void SetPalletteWritesTheBagCountToTheStationPlc()
        {
            string item = "I" + run, station = run;
            // run must be all digits for int.Parse. Taking it mod 900 and adding 100 keeps the
            // address between 100 and 999, so run 1234 gives 434.
            int address = 100 + int.Parse(run) % 900;
            // HC_WICKDIV 25 is the divisor that the bag count below is compared against.
            InsertItem(item, 25);
            Axapta.Exec("insert into hc_meltingstation (MELTINGSTATIONID, COLORRGB, MEMORYADDR, CONTROLLERIP, LOGOUTSEK, msLevel, itemCheck) values (@p0, 'FF0000', @p1, @p2, 30, 0, 1)", station, address, Axapta.PLC_IP);
            Axapta.Exec("insert into HC_MELTONSTATION_ITEMS (ITEMID, MSID) values (@p0, @p1)", item, int.Parse(station));
            Axapta.Exec("insert into INVENTTRANS (RECID, ITEMID, INVENTDIMID, QTY) values (1, @p0, @p1, -100)", item, "D" + item);
            Axapta.Exec("insert into INVENTBATCH (INVENTBATCHID, ITEMID, STATUS, DATAAREAID) values (@p0, @p1, 0, 'hc')", "B" + item, item);

            // The X item is not linked to the station in HC_MELTONSTATION_ITEMS, so it is refused.
            Assert.Equal("Viga! Materjal ei lähe vanni.", service.SetPallette(station, "X" + run + "-B" + item));
            Assert.Equal("0", service.SetPallette(station, item + "+B" + item));
            MeltingStationDataType data = service.GetMeltingStationData(station);
            // 4 matches the 100 taken out in INVENTTRANS divided by HC_WICKDIV 25.
            Assert.Equal(4, data.NumOfBags);
            Assert.Equal("FF0000", data.Color);
            // The accepted pallet moves its batch from STATUS 0 to 1.
            Assert.Equal(1, Axapta.Exec("select STATUS from INVENTBATCH where ITEMID=@p0", item));
            // Once its status has changed, the same batch is refused, here given with a dash.
            Assert.Equal("Viga! Alus mahamärgitud.", service.SetPallette(station, item + "-B" + item));
            Assert.Equal("Pole vanni", service.GetMeltingStationData("X" + run).Error);
            Assert.Equal("Pole vanni", service.SetPallette("X" + run, item + "-B" + item));
        }

        [Fact]
        public void WickCallsFailWhenTheIntranetDoesNotAnswer()
        {
            // The service in this process, whose intranet address (App.config) answers nothing.
            var local = new BarcodeScannerWcfService.SyncService();
            // Each of the four calls must surface as a FaultException rather than return a value.
            Assert.Throws<System.ServiceModel.FaultException>(() => local.GetStatus("E" + run));
            Assert.Throws<System.ServiceModel.FaultException>(() => local.GetStatusGrid("E" + run));
            Assert.Throws<System.ServiceModel.FaultException>(() => local.GetCheckLogs("C" + run, "E" + run));
            Assert.Throws<System.ServiceModel.FaultException>(() => local.CheckQuery("C" + run, "E" + run));
        }
    }
}
