/*
 * Serves a barcode-scanner client over WCF. Read methods pull employees, stores, articles, batch
 * stock and unposted journal, picking-list and purchase documents from SQL Server and flatten them
 * into delimited strings or DataTables. Send methods forward scanned rows as query-string requests
 * to configured HTTP endpoints and return the raw reply. Each database method creates its own
 * axdb_new2 context only to borrow its store connection string, then opens its own SqlConnection,
 * so calls share nothing but the read-only URL fields and delimiter constants. All HTTP traffic
 * goes through SendQueryToAxapta, whose "ERROR: " replies the wick methods turn into
 * FaultException, while parseResponce, convertToDataTable and decodeFromUtf8 interpret the
 * successful replies.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using HC_PlcUtilityLibrary;
using System.Data;
using System.Data.SqlClient;
using System.Net;

namespace BarcodeScannerWcfService
{
    /// <summary>
    /// AddressFilterMode.Any makes WCF dispatch messages even when their To address differs from
    /// this endpoint's own address, for example when requests reach the service through a
    /// forwarding host or under another host name.
    /// </summary>
    [ServiceBehavior(AddressFilterMode = AddressFilterMode.Any)]
    public class SyncService : ISyncService
    {
        /// <summary>
        /// Ends every record in the flat string results, including the last one. A non-empty result
        /// therefore always ends in "###", and an empty result set gives an empty string.
        /// </summary>
        private const string ROW_DELIMITER = "###";
        /// <summary>
        /// Separates the fields within a record; two stores come out as "S1-#-Main###S2-#-Back###".
        /// Fields are written with Append(object), so a DBNull column becomes an empty field rather
        /// than an error.
        /// </summary>
        private const string DATA_DELIMITER = "-#-";

        #region Sync methods

        /// <summary>
        /// Base for every wick v2 call: the TOIMING_URL setting followed by "action=wick&amp;".
        /// Callers append their own parameters directly with no leading separator, giving for
        /// example "...action=wick&amp;task=stat&amp;emplid=E1".
        /// </summary>
        private string WICK_URL = BarcodeScannerWcfService.Properties.Settings.Default.TOIMING_URL + "action=wick&";
        /// <summary>
        /// Used by the send methods and SetPallette. Callers append "toiming=..." or "code=..."
        /// directly, so the AXAPTA_URL setting must already end at a point where a query parameter
        /// can follow.
        /// </summary>
        private string URL = BarcodeScannerWcfService.Properties.Settings.Default.AXAPTA_URL;

        /// <summary>
        /// Builds one record for each employee that has a non-empty HCDOLPHINPASSWORD and
        /// HC_DELPHIN equal to 1. The fields are EMPLID, NAME, HCDOLPHINPASSWORD and
        /// HC_DOLPHIN_SUBMIT, in that fixed order, which is the layout the client splits on.
        /// </summary>
        public string GetUsers()
        {
            StringBuilder sb = new StringBuilder();
            using (axdb_new2 ax = new axdb_new2())
            {
                foreach (EMPLTABLE emp in ax.EMPLTABLE.Where(emp=>emp.HCDOLPHINPASSWORD!=null && emp.HCDOLPHINPASSWORD!="" && emp.HCDOLPHINPASSWORD!=string.Empty && emp.HC_DELPHIN==1))
                {
                    sb.Append(emp.EMPLID).Append(DATA_DELIMITER).Append(emp.NAME).Append(DATA_DELIMITER).Append(emp.HCDOLPHINPASSWORD).Append(DATA_DELIMITER).Append(emp.HC_DOLPHIN_SUBMIT).Append(ROW_DELIMITER);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds one record per INVENTLOCATION row, id then name, with no filter and no ordering.
        /// </summary>
        public string GetStores()
        {
            StringBuilder sb = new StringBuilder();
            using (axdb_new2 ax = new axdb_new2())
            {
                foreach (INVENTLOCATION loca in ax.INVENTLOCATION.Select(loc =>loc))
                {
                    sb.Append(loca.INVENTLOCATIONID).Append(DATA_DELIMITER).Append(loca.NAME).Append(ROW_DELIMITER);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds one record per inventtable item whose itemtype is not 2 and whose phantom is not
        /// 1. The fields are hc_ull_itemid, itemid, itemname, defaultpalletqty, and the unitid of
        /// the item's inventtablemodule row with moduletype '1'.
        /// </summary>
        public string GetArticles()
        {
            StringBuilder sb = new StringBuilder();
            using (axdb_new2 ax = new axdb_new2())
            {
                // The entity context is used only to reach the underlying store connection string.
                // The query then runs on a plain SqlConnection, so hand-written SQL with
                // correlated subqueries can be sent as is; the same pattern repeats in every
                // database method below.
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();

                    // The unitid subquery must return at most one row per item. If an item had two
                    // moduletype '1' rows, SQL Server would raise an error and the whole call
                    // would fail; an item with no such row gets an empty last field.
                    string sqlArticle = "select hc_ull_itemid,itemid,itemname,defaultpalletqty,(select unitid from inventtablemodule as m where m.itemid=i.itemid and moduletype='1') as unitid from inventtable as i where itemtype not in (2) and phantom<>1";

                    SqlCommand cmdArticle = new SqlCommand(sqlArticle, con);

                    using (cmdArticle)
                    using (SqlDataReader rdrArticle = cmdArticle.ExecuteReader())
                    {
                        int i = 0;
                        while (rdrArticle.Read())
                        {
                            sb.Append(rdrArticle[0]).Append(DATA_DELIMITER).Append(rdrArticle[1]).Append(DATA_DELIMITER).Append(rdrArticle[2]).Append(DATA_DELIMITER).Append(rdrArticle[3]).Append(DATA_DELIMITER).Append(rdrArticle[4]).Append(ROW_DELIMITER);
                            i++;
                        }
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Lists stock per item, location and batch by joining hc_sum_dim to inventbatch on item
        /// and batch id, keeping only batches with a non-empty hc_inventbatchid. Each record is
        /// itemid, inventlocationid, inventbatchid, hc_inventbatchid and availphysical.
        /// </summary>
        public string GetULL()
        {
            StringBuilder sb = new StringBuilder();
            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();
                    string sql = "select s.itemid,s.inventlocationid,s.inventbatchid,b.hc_inventbatchid,availphysical from hc_sum_dim as s, inventbatch as b where s.itemid=b.itemid and b.inventbatchid=s.inventbatchid and hc_inventbatchid<>''";
                    SqlCommand cmd = new SqlCommand(sql, con);

                    using (cmd)
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {

                        while (rdr.Read())
                        {
                            sb.Append(rdr[0]).Append(DATA_DELIMITER).Append(rdr[1]).Append(DATA_DELIMITER).Append(rdr[2]).Append(DATA_DELIMITER).Append(rdr[3]).Append(DATA_DELIMITER).Append(rdr[4]).Append(ROW_DELIMITER);
                        }
                    }
                }
                
            }
            return sb.ToString();
        }

        

        /// <summary>
        /// Fills Document with unposted type '2' journals whose description does not start with
        /// "Liikumine lattu ", and fills Rows with their lines. GetMovementDocuments takes exactly
        /// the journals with that prefix, so each type '2' journal goes to one of the two methods.
        /// Journals starting with "Komplektialus HC" are also returned here, because this filter
        /// excludes only the movement prefix.
        /// </summary>
        public DocumentDataType GetWorkDocuments()
        {
            DocumentDataType dataType = new DocumentDataType();
            
            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();

                    // journalid is trimmed in SQL so that it equals the trimmed id at the start of
                    // each line record. The header fields are id, description, hc_dolphin_emplid
                    // and hc_force_submit.
                    string sqlDocs = "select LTRIM(RTRIM(journalid)), description, hc_dolphin_emplid as emplid, hc_force_submit from inventjournaltable as j where posted='0' and  description not like 'Liikumine lattu %' and journaltype='2'";

                    SqlCommand cmdDocs = new SqlCommand(sqlDocs, con);

                    using (cmdDocs)
                    using (SqlDataReader rdrDocs = cmdDocs.ExecuteReader())
                    {
                        StringBuilder sbDocs = new StringBuilder();
                        while (rdrDocs.Read())
                        {
                            sbDocs.Append(rdrDocs[0]).Append(DATA_DELIMITER).Append(rdrDocs[1]).Append(DATA_DELIMITER).Append(rdrDocs[2]).Append(DATA_DELIMITER).Append(rdrDocs[3]).Append(ROW_DELIMITER);
                        }
                        dataType.Document = sbDocs.ToString();
                    }

                    // For lines without a batch, the last field is the line qty minus everything
                    // already booked for the same item in journals whose hc_journalid points back
                    // to this journal. For example, qty 100 with 30 booked elsewhere sends 70, and
                    // isnull makes a line with no linked bookings send the full 100. Batched lines
                    // come from the second select with qty unchanged. UNION drops result rows that
                    // are identical in every field.
                    String sqlRows = "select LTRIM(RTRIM(it.journalid)),t.itemid,d.inventbatchid,d.inventlocationid,t.qtyordered,(t.qty-(select isnull(SUM(qty),0)*1 from INVENTJOURNALTABLE as it1 , INVENTJOURNALTRANS as t1 where t1.JOURNALID=it1.JOURNALID and t1.ITEMID=t.ITEMID and it1.hc_journalid=it.JOURNALID) ) as qty from inventjournaltable as it , inventjournaltrans as t, inventdim as d where it.JOURNALID=t.JOURNALID and d.inventdimid=t.inventdimid and it.posted='0' and  it.journaltype='2' and it.description not like 'Liikumine lattu %'  and d.INVENTBATCHID='' union select LTRIM(RTRIM(it.journalid)),t.itemid,d.inventbatchid,d.inventlocationid,t.qtyordered,t.qty from inventjournaltable as it , inventjournaltrans as t, inventdim as d where it.JOURNALID=t.JOURNALID and d.inventdimid=t.inventdimid and it.posted='0' and  it.journaltype='2' and it.description not like 'Liikumine lattu %'  and d.INVENTBATCHID<>''";
                    SqlCommand cmdRows = new SqlCommand(sqlRows, con);

                    // The header reader has already been disposed at this point. Running a second
                    // command on the same connection while a reader is still open fails unless
                    // multiple active result sets are enabled.
                    using (cmdRows)
                    using (SqlDataReader rdrRows = cmdRows.ExecuteReader())
                    {
                        StringBuilder sbRows = new StringBuilder();
                        while (rdrRows.Read())
                        {
                            sbRows.Append(rdrRows[0]).Append(DATA_DELIMITER).Append(rdrRows[1]).Append(DATA_DELIMITER).Append(rdrRows[2]).Append(DATA_DELIMITER).Append(rdrRows[3]).Append(DATA_DELIMITER).Append(rdrRows[4]).Append(DATA_DELIMITER).Append(rdrRows[5]).Append(ROW_DELIMITER); 
                        }
                        dataType.Rows = sbRows.ToString();
                    }

                    

                }
            }
            return dataType;
        }

        /// <summary>
        /// Same two-part shape as GetWorkDocuments, but for unposted type '2' journals whose
        /// description starts with "Liikumine lattu ". Header records carry id, description and
        /// emplid; line records carry item, batch, location, qtyordered and qty, with no deduction
        /// for linked journals.
        /// </summary>
        public DocumentDataType GetMovementDocuments()
        {
            DocumentDataType dataType = new DocumentDataType();

            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();

                    string sqlDocs = "select LTRIM(RTRIM(journalid)),description,hc_dolphin_emplid as emplid,(select name from EMPLTABLE where EMPLID=hc_dolphin_emplid) as name   from inventjournaltable as j where posted='0' and  description like 'Liikumine lattu %' and journaltype='2'";

                    SqlCommand cmdDocs = new SqlCommand(sqlDocs, con);

                    using (cmdDocs)
                    using (SqlDataReader rdrDocs = cmdDocs.ExecuteReader())
                    {
                        StringBuilder sbDocs = new StringBuilder();
                        while (rdrDocs.Read())
                        {
                            sbDocs.Append(rdrDocs[0]).Append(DATA_DELIMITER).Append(rdrDocs[1]).Append(DATA_DELIMITER).Append(rdrDocs[2]).Append(ROW_DELIMITER);
                        }
                        dataType.Document = sbDocs.ToString();
                    }



                    // Lines are chosen through an IN subquery that repeats the header filter. Rows
                    // therefore covers the same journals as Document, provided none changes
                    // between the two separate queries.
                    String sqlRows = "select LTRIM(RTRIM(journalid)),itemid,inventbatchid,inventlocationid,qtyordered,qty from inventjournaltrans as t, inventdim as d where d.inventdimid=t.inventdimid and journalid in (select journalid  from inventjournaltable as j where posted='0' and  journaltype='2' and description like 'Liikumine lattu %')";

                    SqlCommand cmdRows = new SqlCommand(sqlRows, con);

                    using (cmdRows)
                    using (SqlDataReader rdrRows = cmdRows.ExecuteReader())
                    {
                        StringBuilder sbRows = new StringBuilder();
                        while (rdrRows.Read())
                        {
                            sbRows.Append(rdrRows[0]).Append(DATA_DELIMITER).Append(rdrRows[1]).Append(DATA_DELIMITER).Append(rdrRows[2]).Append(DATA_DELIMITER).Append(rdrRows[3]).Append(DATA_DELIMITER).Append(rdrRows[4]).Append(DATA_DELIMITER).Append(rdrRows[5]).Append(ROW_DELIMITER); 
                        }
                        dataType.Rows = sbRows.ToString();
                    }

                    

                }
            }
            return dataType;
        }

        /// <summary>
        /// Handles unposted type '4' journals. Header records hold only id and description; line
        /// records hold id, item, batch, location, inventonhand and counted.
        /// </summary>
        public DocumentDataType GetInventoryDocuments()
        {
            DocumentDataType dataType = new DocumentDataType();

            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();
                    string sqlDocs = "select LTRIM(RTRIM(journalid)),description from inventjournaltable as j where posted='0' and journaltype='4'";

                    SqlCommand cmdDocs = new SqlCommand(sqlDocs, con);

                    using (cmdDocs)
                    using (SqlDataReader rdrDocs = cmdDocs.ExecuteReader())
                    {
                        StringBuilder sbDocs = new StringBuilder();
                        while (rdrDocs.Read())
                        {
                            sbDocs.Append(rdrDocs[0]).Append(DATA_DELIMITER).Append(rdrDocs[1]).Append(ROW_DELIMITER);
                        }
                        dataType.Document = sbDocs.ToString();
                    }

                    // The column aliases do not affect the output, because fields are read by
                    // position. Reordering the select list would change the record layout the
                    // client splits on.
                    String sqlRows = "select LTRIM(RTRIM(journalid)),itemid,d.inventbatchid,d.inventlocationid,inventonhand AS [laos],counted AS [loetud] from inventjournaltrans as t ,inventdim as d  where d.inventdimid=t.inventdimid and journalid in (select journalid  from inventjournaltable as j where posted='0' and  journaltype='4' )";

                    SqlCommand cmdRows = new SqlCommand(sqlRows, con);

                    using (cmdRows)
                    using (SqlDataReader rdrRows = cmdRows.ExecuteReader())
                    {
                        StringBuilder sbRows = new StringBuilder();
                        while (rdrRows.Read())
                        {
                            sbRows.Append(rdrRows[0]).Append(DATA_DELIMITER).Append(rdrRows[1]).Append(DATA_DELIMITER).Append(rdrRows[2])
                                .Append(DATA_DELIMITER).Append(rdrRows[3]).Append(DATA_DELIMITER).Append(rdrRows[4])
                                .Append(DATA_DELIMITER).Append(rdrRows[5]).Append(ROW_DELIMITER);
                        }
                        dataType.Rows = sbRows.ToString();

                    }
                }
            }
            return dataType;
        }

        /// <summary>
        /// Handles unposted type '2' journals whose description starts with "Komplektialus HC".
        /// Header records hold id and description; line records hold item, batch, location,
        /// qtyordered and qty.
        /// </summary>
        public DocumentDataType GetComplectDocuments()
        {
            DocumentDataType dataType = new DocumentDataType();

            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();
                    string sqlDocs = "select LTRIM(RTRIM(journalid)),description from inventjournaltable as j where posted='0' and  description like 'Komplektialus HC%' and journaltype='2'";

                    SqlCommand cmdDocs = new SqlCommand(sqlDocs, con);

                    using (cmdDocs)
                    using (SqlDataReader rdrDocs = cmdDocs.ExecuteReader())
                    {
                        StringBuilder sbDocs = new StringBuilder();
                        while (rdrDocs.Read())
                        {
                            sbDocs.Append(rdrDocs[0]).Append(DATA_DELIMITER).Append(rdrDocs[1]).Append(ROW_DELIMITER);
                        }
                        dataType.Document = sbDocs.ToString();
                    }

                    String sqlRows = "select LTRIM(RTRIM(journalid)),itemid,inventbatchid,inventlocationid,qtyordered,qty from inventjournaltrans as t, inventdim as d where d.inventdimid=t.inventdimid and journalid in (select journalid  from inventjournaltable as j where posted='0' and  journaltype='2' and description like 'Komplektialus HC%')";

                    SqlCommand cmdRows = new SqlCommand(sqlRows, con);

                    using (cmdRows)
                    using (SqlDataReader rdrRows = cmdRows.ExecuteReader())
                    {
                        StringBuilder sbRows = new StringBuilder();
                        while (rdrRows.Read())
                        {
                            sbRows.Append(rdrRows[0]).Append(DATA_DELIMITER).Append(rdrRows[1]).Append(DATA_DELIMITER).Append(rdrRows[2])
                                .Append(DATA_DELIMITER).Append(rdrRows[3]).Append(DATA_DELIMITER).Append(rdrRows[4])
                                .Append(DATA_DELIMITER).Append(rdrRows[5]).Append(ROW_DELIMITER);
                        }
                        dataType.Rows = sbRows.ToString();

                    }
                }
            }
            return dataType;
        }

        /// <summary>
        /// Reads picking lists with hcupdated '0', newest delivery date first. The header fields
        /// are pickinglistid, salesid, deliverydate, deliveryname, deliveryaddress, custaccount and
        /// emplid.
        /// </summary>
        public DocumentDataType GetSellingDocuments()
        {
            DocumentDataType dataType = new DocumentDataType();

            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();

                    string sqlDoc = "select LTRIM(RTRIM(pickinglistid)),salesid,deliverydate,deliveryname,deliveryaddress,custaccount,hc_dolphin_emplid as emplid,(select name from EMPLTABLE where EMPLID=hc_dolphin_emplid) as name  from salespickinglistjournaltable where hcupdated='0' order by deliverydate desc";
                    
                    SqlCommand cmdDoc = new SqlCommand(sqlDoc, con);

                    using (cmdDoc)
                    using (SqlDataReader rdrDoc = cmdDoc.ExecuteReader())
                    {
                        StringBuilder sbDocs = new StringBuilder();
                        while (rdrDoc.Read())
                        {
                            // One header record is written by two Append chains. The first chain
                            // ends with DATA_DELIMITER so the fields stay contiguous, and only the
                            // second chain ends the record.
                            sbDocs.Append(rdrDoc[0]).Append(DATA_DELIMITER).Append(rdrDoc[1]).Append(DATA_DELIMITER).Append(rdrDoc[2]).Append(DATA_DELIMITER).Append(rdrDoc[3]).Append(DATA_DELIMITER);
                            sbDocs.Append(rdrDoc[4]).Append(DATA_DELIMITER).Append(rdrDoc[5]).Append(DATA_DELIMITER).Append(rdrDoc[6]).Append(ROW_DELIMITER);
                        }
                        dataType.Document = sbDocs.ToString();
                    }

                    

                    // The case expressions split inventqty by batch. A line with a batch sends the
                    // quantity as the fourth field and 0 as the fifth; a line without a batch
                    // sends 0 then the quantity, so qty 10 without a batch gives
                    // "PL1-#-ITEM-#--#-0-#-10###". No location is sent, and rows are grouped by
                    // pickinglistid through the ordering.
                    String sqlRows = "select LTRIM(RTRIM(l.pickinglistid)),itemid,inventbatchid,inventqty = case when  inventbatchid<>'' then inventqty else 0 end, inventqtyordered = case when  inventbatchid='' then inventqty else 0 end from salespickinglistjournalline as l ,inventdim as d where d.inventdimid=l.inventdimid and pickinglistid in (select pickinglistid from salespickinglistjournaltable where hcupdated='0' ) order by pickinglistid";

                    SqlCommand cmdRows = new SqlCommand(sqlRows, con);

                    using (cmdRows)
                    using (SqlDataReader rdrRows = cmdRows.ExecuteReader())
                    {
                        StringBuilder sbRows = new StringBuilder();
                        while (rdrRows.Read())
                        {
                            sbRows.Append(rdrRows[0]).Append(DATA_DELIMITER).Append(rdrRows[1]).Append(DATA_DELIMITER).Append(rdrRows[2])
                                .Append(DATA_DELIMITER).Append(rdrRows[3]).Append(DATA_DELIMITER).Append(rdrRows[4])
                                .Append(ROW_DELIMITER);
                        }
                        dataType.Rows = sbRows.ToString();

                    }

                }
            }
            return dataType;
        }

        /// <summary>
        /// Loads one purchase order by id, with both docId and the stored purchid trimmed before
        /// comparing, so surrounding spaces on either side still match. docId must not be null,
        /// because Trim is called on it before each query.
        /// </summary>
        public DocumentDataType GetBuyingDocument(string docId)
        {
            DocumentDataType dataType = new DocumentDataType();
            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();
                    // Convert style 104 renders deliverydate as dd.mm.yyyy text, so the client
                    // receives a fixed date format regardless of server culture.
                    string sqlDocs = "select LTRIM(RTRIM(p.purchid)),p.purchname,p.orderaccount,CONVERT(VARCHAR(10), p.deliverydate, 104) AS [deliverydate] from purchtable as p where LTRIM(RTRIM(p.purchid))=@docId";

                    SqlCommand cmdDocs = new SqlCommand(sqlDocs, con);

                    using (cmdDocs)
                    {
                        cmdDocs.Parameters.AddWithValue("@docId", docId.Trim());
                        using (SqlDataReader rdrDocs = cmdDocs.ExecuteReader())
                        {
                            StringBuilder sbDocs = new StringBuilder();
                            while (rdrDocs.Read())
                            {
                                sbDocs.Append(rdrDocs[0]).Append(DATA_DELIMITER).Append(rdrDocs[1]).Append(DATA_DELIMITER).Append(rdrDocs[2]).Append(DATA_DELIMITER).Append(rdrDocs[3]);
                                // Only the first matching row is used, and no ROW_DELIMITER
                                // follows it. Document therefore holds a single bare record, or an
                                // empty string when the order is not found.
                                break;
                            }
                            dataType.Document = sbDocs.ToString();
                        }
                    }

                    // UNION ALL keeps both halves. inventtrans rows of transtype '3' report the
                    // done quantity with ordered 0, and purchline rows report the ordered quantity
                    // with done 0, so one item can appear once per order line and once per
                    // matching transaction.
                    string sqlRows = "select LTRIM(RTRIM(t.TRANSREFID)),t.itemid,inventbatchid,inventlocationid,0 AS [Ordered],qty AS Tehtud from inventdim as d, inventtrans as t where LTRIM(RTRIM(t.transrefid))=@docId and d.inventdimid=t.inventdimid and datephysical>'2011-01-01' and t.TRANSTYPE='3' union all  select LTRIM(RTRIM(l.purchid)),l.itemid,inventbatchid,inventlocationid,l.qtyordered AS [Ordered],0 AS Tehtud from inventdim as d, purchline as l where d.inventdimid=l.inventdimid and LTRIM(RTRIM(l.purchid))=@docId";
                    SqlCommand cmdRows = new SqlCommand(sqlRows, con);

                    using (cmdRows)
                    {
                        // Each SqlCommand has its own parameter collection, so @docId has to be
                        // added again for the rows query.
                        cmdRows.Parameters.AddWithValue("@docId", docId.Trim());
                        using (SqlDataReader rdrRows = cmdRows.ExecuteReader())
                        {
                            StringBuilder sbRows = new StringBuilder();
                            while (rdrRows.Read())
                            {
                                sbRows.Append(rdrRows[0]).Append(DATA_DELIMITER).Append(rdrRows[1]).Append(DATA_DELIMITER).Append(rdrRows[2])
                                    .Append(DATA_DELIMITER).Append(rdrRows[3]).Append(DATA_DELIMITER).Append(rdrRows[4])
                                    .Append(DATA_DELIMITER).Append(rdrRows[5]).Append(ROW_DELIMITER);
                            }
                            dataType.Rows = sbRows.ToString();

                        }
                    }

                }
            }
            return dataType;
        }

        #region store stat

        /// <summary>
        /// Builds an on-hand query over inventsum and inventdim that returns at most 500 rows,
        /// ordered by item. sumStores false adds a Ladu column and groups by location; showBatches
        /// adds a Partii column and groups by batch. Groups whose summed availphysical is zero are
        /// dropped by the having clause.
        /// </summary>
        public DataTable GetStoreState(string store, string item, bool sumStores, bool showBatches)
        {
            string storeField = string.Empty;
            string storeGroup = string.Empty;
            string batchField = string.Empty;
            string batchGroup = string.Empty;
            string where = string.Empty;
            string[] items = null;

            // The column and group fragments start with a comma, so they follow an existing column
            // in the format string. The same group fragment is used for both group by and order
            // by.
            if (!sumStores)
            {
                storeField = ",inventlocationid as Ladu";
                storeGroup = ",inventlocationid";
            }
            if (showBatches)
            {
                batchField = ",inventbatchid as Partii";
                batchGroup = ",inventbatchid";
            }

            // Only fixed SQL text is concatenated into the where fragment, and every filter value
            // goes in as a parameter. Each fragment starts with " and" so it follows the join
            // condition.
            if (!string.IsNullOrEmpty(store))
            {
                where += " and inventlocationid =@store";
            }

            // '+' is treated like '-'. "ABC+123" becomes "ABC-123" and splits into item ABC with
            // batch 123, while "ABC" filters by item only. With three or more parts, such as
            // "A-B-C", only "A" is used as the item id and no batch filter is applied.
            if (!string.IsNullOrEmpty(item))
            {
                item = item.Replace('+', '-');
                items = item.Split('-');
                if (items.Length == 2)
                    where += " and s.itemid=@itemId and inventbatchid=@batchId ";
                else
                    where += " and s.itemid=@itemId";
            }

            // {0} and {1} insert the optional location and batch columns, {2} the filters, and
            // {3}{4} the grouping, which is used twice. str(sum,20,2) followed by ltrim and rtrim
            // returns the total as text with two decimals, so 12.5 becomes "12.50".
            string query = string.Format("select TOP 500 itemid as Kood{0},ltrim(rtrim(str(sum(availphysical),20,2))) as Kogus,(select itemname from inventtable where inventtable.itemid=s.itemid) as Nimetus, (select unitid from inventtablemodule as m where m.itemid=s.itemid and moduletype='1') as [Ühik] {1}  from inventsum  as s, inventdim as d where s.inventdimid=d.inventdimid {2} group by itemid {3}{4} having sum( availphysical)<>0 order by itemid {3}{4}", storeField, batchField, where, storeGroup, batchGroup);
            
            // A DataTable returned from a service operation needs a TableName to be serialized,
            // hence "data" here and in convertToDataTable.
            DataTable tbl = new DataTable("data");

            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();
                    SqlCommand cmd = new SqlCommand(query, con);
                    if (!string.IsNullOrEmpty(store))
                        cmd.Parameters.AddWithValue("@store", store);
                    if (items != null)
                    {
                        cmd.Parameters.AddWithValue("@itemId", items[0]);
                        if (items.Length == 2)
                            cmd.Parameters.AddWithValue("@batchId", items[1]);
                    }
                    using (cmd)
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        // When nothing matches, the table is returned with no columns at all,
                        // because Load is what creates the columns from the reader schema.
                        if (rdr.HasRows)
                        {
                            tbl.Load(rdr);
                        }
                    }
                }
            }

            return tbl;
        }
        #endregion

        #region send
        /// <summary>
        /// Sends one scanned pallet of a work document, or a submit with "&amp;submit=1" when artId
        /// and batchId are both empty. For example, doc W1, art A1, batch B7, location L2 and user
        /// E1 give
        /// "...toiming=7200tooleht&amp;saateleht=W1&amp;sihtladu=L2&amp;kasutaja=E1&amp;alus=A1-B7".
        /// isOnline adds "&amp;online=1" in both cases.
        /// </summary>
        public string SendWorkDocDataRow(string docId, string artId, string batchId, string locationId, string userId, bool isOnline)
        {
            string url = string.Format(URL + "toiming=7200tooleht&saateleht={0}&sihtladu={1}&kasutaja={2}", docId, locationId, userId);

            if (string.IsNullOrEmpty(artId) && string.IsNullOrEmpty(batchId))
            {
                url += "&submit=1";
            }
            else
            {
                url += "&alus=" + artId + "-" + batchId;
            }
            if (isOnline)
            {
                url += "&online=1";
            }

            return SendQueryToAxapta(url);
            
        }

        /// <summary>
        /// No document id is sent. The request holds only the target location, the user, and either
        /// the pallet as "alus=art-batch" or "submit=1" when both are empty.
        /// </summary>
        public string SendMovementDocDataRow(string artId, string batchId, string locationId, string userId)
        {
            string url = string.Format(URL + "toiming=7200liikumine&sihtladu={0}&kasutaja={1}", locationId, userId);

            if (string.IsNullOrEmpty(artId) && string.IsNullOrEmpty(batchId))
            {
                url += "&submit=1";
            }
            else
            {
                url += "&alus=" + artId + "-" + batchId;
            }

            return SendQueryToAxapta(url);
        }

        /// <summary>
        /// The document id goes as komplekt. An amount is added only to a pallet row, as in
        /// "&amp;alus=A1-B7&amp;kogus=5"; a submit sends no amount.
        /// </summary>
        public string SendComplectDocDataRow(string docId, string artId, string batchId, string locationId, string userId, string amount)
        {
            string url = string.Format(URL + "toiming=7200uuskomplekt&sihtladu={0}&kasutaja={1}&komplekt={2}", locationId, userId, docId);

            if (string.IsNullOrEmpty(artId) && string.IsNullOrEmpty(batchId))
            {
                url += "&submit=1";
            }
            else
            {
                url += "&alus=" + artId + "-" + batchId + "&kogus=" + amount;
            }

            return SendQueryToAxapta(url);
        }

        /// <summary>
        /// Unlike the other send methods, this one has no submit branch. alus is always built, so
        /// empty artId and batchId produce "alus=-", and amount is always sent as kogus.
        /// </summary>
        public string SendInventoryDocDataRow(string docId, string artId, string batchId, string locationId, string userId, string amount)
        {
            
            string url = string.Format(URL + "toiming=7200inventuur&alus={0}&sihtladu={1}&kasutaja={2}&docid={3}&kogus={4}", artId + "-" + batchId, locationId, userId, docId, amount);

            return SendQueryToAxapta(url);
        }

        /// <summary>
        /// Uses the same 7200tooleht action as work documents but sends no location. The
        /// picking-list id travels as saateleht, and the empty-pallet rule selects submit.
        /// </summary>
        public string SendSellingDocDataRow(string docId, string artId, string batchId, string userId)
        {
            string url = string.Format(URL + "toiming=7200tooleht&kasutaja={0}&saateleht={1}", userId, docId);

            if (string.IsNullOrEmpty(artId) && string.IsNullOrEmpty(batchId))
            {
                url += "&submit=1";
            }
            else
            {
                url += "&alus=" + artId + "-" + batchId;
            }
            
            return SendQueryToAxapta(url);
        }

        /// <summary>
        /// Also uses 7200tooleht with saateleht set to the purchase id. It always sends alus and
        /// kogus and has no submit branch.
        /// </summary>
        public string SendBuyingDocDataRow(string docId, string artId, string batchId, string locationId, string userId, string amount)
        {
            string url = string.Format(URL + "toiming=7200tooleht&alus={0}&sihtladu={1}&kasutaja={2}&saateleht={3}&kogus={4}", artId + "-" + batchId, locationId, userId, docId, amount);

            return SendQueryToAxapta(url);
        }

        #endregion

        #region other connection work
        /// <summary>
        /// Goes to the TOIMING_URL setting rather than AXAPTA_URL, with user_id, code and
        /// task=refactory. The raw reply or error text is returned to the client.
        /// </summary>
        public string RefactorCode(string userId, string number)
        {
            string url = string.Format(BarcodeScannerWcfService.Properties.Settings.Default.TOIMING_URL + "user_id={0}&code={1}&task=refactory", userId, number);
            return SendQueryToAxapta(url);
        }
        #endregion

        /// <summary>
        /// Performs a GET of the URL and returns the whole response body, read with StreamReader's
        /// default UTF-8 decoding. Any failure while creating, sending or reading, including a
        /// non-success HTTP status that makes GetResponse throw WebException, is returned as text,
        /// so no exception ever leaves this method.
        /// </summary>
        private static string SendQueryToAxapta(string url)
        {
            string result = string.Empty;
            try
            {
                WebRequest request = WebRequest.Create(url);
                using (WebResponse response = request.GetResponse())
                {
                    using (var reader = new System.IO.StreamReader(response.GetResponseStream()))
                    {
                        result = reader.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                // e.ToString includes the exception type, message and stack trace. The wick v2
                // callers detect the "ERROR: " prefix and rethrow it as FaultException, while the
                // send methods return it to the client as an ordinary result.
                result = "ERROR: " + e;
            }
            
            return result;
        }

        
        /// <summary>
        /// Returns true when at least one employee has a non-empty HCDOLPHINPASSWORD equal to the
        /// given password. No user id is checked, and several matches still count as success.
        /// </summary>
        public bool Login(string password)
        {
            using (axdb_new2 ax = new axdb_new2())
            {
                var users = ax.EMPLTABLE.Where(emp => emp.HCDOLPHINPASSWORD != "" && emp.HCDOLPHINPASSWORD == password);
                return users.Count()>0;
            }
            
        }

        #endregion

        #region wick
        /// <summary>
        /// Looks up the station by code and then reads live values from its controllers. A missing
        /// station returns a new object whose Error is "Pole vanni", and no controller is
        /// contacted.
        /// </summary>
        public MeltingStationDataType GetMeltingStationData(string code)
        {
            MeltingStationDataType data = GetMeltingStationDataByCode(code);
            if (data == null)
            {
                data = new MeltingStationDataType();
                data.Error = "Pole vanni";
            }
            else
            {
                try
                {
                    // NumOfBags comes from the controller at IP and DataAddress. A failure is
                    // recorded in Error, but the level read below still runs.
                    data.NumOfBags = SocketPlcHelper.ReadInDataInHex(data.IP, data.DataAddress);
                }
                catch (Exception exc)
                {
                    data.Error = exc.Message;
                }

                // The level is read only for stations whose stored LevelPercent is above zero, and
                // from the separate IPLEVEL and DataAddressLevel. If both reads fail, this second
                // message replaces the first one in Error.
                if (data.LevelPercent > 0)
                {
                
                    try
                    {
                        data.LevelPercentInController = UnitronicsHelper.ReadInt(data.IPLEVEL, data.DataAddressLevel);
                    }
                    catch (Exception exc)
                    {
                        data.Error = "vanni andmed vigased " + exc.Message;
                    }
                }
            }
            return data;
            
        }

        /// <summary>
        /// Returns null when no hc_meltingstation row matches the trimmed id; if several rows
        /// match, the last one read wins. The (int) casts require those columns to be non-null
        /// ints, otherwise InvalidCastException leaves this method and also its callers.
        /// </summary>
        private static MeltingStationDataType GetMeltingStationDataByCode(string code)
        {
            MeltingStationDataType resultData = null;
            using (axdb_new2 ax = new axdb_new2())
            {
                System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                {
                    con.Open();
                    using (SqlCommand cmd = new SqlCommand("select MELTINGSTATIONID,COLORRGB,MEMORYADDR,CONTROLLERIP,LOGOUTSEK, \r\n                                                                msLevelServIP, msLevelMemoryAddr, msLevel, itemCheck\r\n                                                                from hc_meltingstation\r\n                                                                where ltrim(rtrim(MELTINGSTATIONID))=@meltingStationCode", con))
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@meltingStationCode", code);
                        using (SqlDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                resultData = new MeltingStationDataType();
                                resultData.Id = rdr[0].ToString();
                                resultData.Color = rdr[1].ToString();
                                resultData.DataAddress = (int) rdr[2];
                                resultData.IP = rdr[3].ToString();
                                resultData.LogoutInSeconds = (int) rdr[4];
                                resultData.IPLEVEL = rdr[5].ToString();
                                resultData.DataAddressLevel = rdr[6].ToString();
                                resultData.LevelPercent = (int)rdr[7];
                                resultData.ItemCheck = (int)rdr[8];
                            }

                        }
                    }

                }
            }
            return resultData;
        }

        /// <summary>
        /// Assigns a scanned pallet to a melting station in steps that stop at the first error
        /// text. It loads the station, optionally checks that the item is allowed there, derives
        /// the bag count, rejects batches whose status is not 0, calls the remote endpoint, and on
        /// an accepted reply updates InventBatch and may write to the controller. A code that does
        /// not split into exactly two parts returns an empty string without any lookup.
        /// </summary>
        public string SetPallette(string code, string palletteCode)
        {
            string returnStr = string.Empty;

            // "A1+B7" and "A1-B7" both give item A1 and batch B7. The normalised code is also what
            // is later sent in the URL.
            palletteCode = palletteCode.Replace('+', '-');
            string[] palletteParts = palletteCode.Split('-');

            if (palletteParts.Length == 2)
            {

                MeltingStationDataType msData = GetMeltingStationDataByCode(code);
                if (msData == null)
                {
                    return "Pole vanni";
                }

                int numOfBags = 0;

                using (axdb_new2 ax = new axdb_new2())
                {
                    System.Data.Entity.Core.EntityClient.EntityConnection ec = (System.Data.Entity.Core.EntityClient.EntityConnection)ax.Connection;
                    using (SqlConnection con = new SqlConnection(ec.StoreConnection.ConnectionString))
                    {
                        con.Open();

                        // isCorrectPart first holds the count of matching hc_meltonstation_items
                        // rows. It is then reused for the item's HC_WICKDIV, which must be above
                        // zero for the bag count to be computed.
                        int isCorrectPart = 0;
                        if (msData.ItemCheck == 1)
                        {
                            using (SqlCommand cmd = new SqlCommand("select count(itemid) from hc_meltonstation_items where ltrim(rtrim(itemid))=@itemId and msID=@msId", con))
                            {
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@itemId", palletteParts[0]);
                                // int.Parse requires the station id read from hc_meltingstation to
                                // be numeric; otherwise a FormatException leaves the method.
                                cmd.Parameters.AddWithValue("@msId", int.Parse(msData.Id));
                                using (SqlDataReader rdr = cmd.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        isCorrectPart = rdr.GetInt32(0);
                                    }
                                }

                                if (isCorrectPart == 0)
                                {
                                    returnStr = "Viga! Materjal ei lähe vanni.";
                                }
                            }
                        }

                        // Reached when the item check passed or when the station does not require
                        // it.
                        if (string.IsNullOrEmpty(returnStr))
                        {
                            using (SqlCommand cmd = new SqlCommand("select HC_WICKDIV from inventtable where ltrim(rtrim(itemid))=@itemid", con))
                            {
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@itemId", palletteParts[0]);
                                using (SqlDataReader rdr = cmd.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        isCorrectPart = rdr.GetInt32(0);
                                    }
                                }
                            }
                            if (isCorrectPart > 0)
                            {
                                // Bag count is the latest inventtrans quantity for this item and
                                // batch, taken by highest recid, made positive, divided by
                                // HC_WICKDIV and truncated to int. For example, qty -510 with
                                // HC_WICKDIV 25 gives 20 bags. With no matching transaction
                                // numOfBags stays 0, which later yields "Viga! Alus puudub.".
                                using (SqlCommand cmd = new SqlCommand("select top 1 convert(int,abs(qty)/i.HC_WICKDIV) from inventtrans as t, inventdim as d, INVENTTABLE as i                                          where i.ITEMID=t.ITEMID and d.inventdimid=t.inventdimid \r\n                                                                and ltrim(rtrim(t.itemid))=@itemId \r\n                                                                and ltrim(rtrim(d.inventbatchid))=@batchId\r\n                                                              order by t.recid desc", con))
                                {
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@itemId", palletteParts[0]);
                                    cmd.Parameters.AddWithValue("@batchId", palletteParts[1]);
                                    using (SqlDataReader rdr = cmd.ExecuteReader())
                                    {
                                        while (rdr.Read())
                                        {
                                            numOfBags = rdr.GetInt32(0);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                returnStr = "Viga! Pole määratud kotti kaal.";
                            }
                        }

                        // Runs only with a positive bag count and no error so far. A batch with no
                        // inventbatch row for dataareaid 'hc' keeps status 0 and passes this
                        // check.
                        if (string.IsNullOrEmpty(returnStr) && numOfBags > 0)
                        {
                            int status = 0;
                            using (SqlCommand cmd = new SqlCommand("select status from inventbatch \r\n                                                                                                where dataareaid='hc' \r\n                                                                                                    and ltrim(rtrim(itemid))=@itemId \r\n                                                                                                    and ltrim(rtrim(inventbatchid))=@batchId", con))
                            {
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@itemId", palletteParts[0]);
                                cmd.Parameters.AddWithValue("@batchId", palletteParts[1]);
                                using (SqlDataReader rdr = cmd.ExecuteReader())
                                {
                                    while (rdr.Read())
                                    {
                                        status = rdr.GetInt32(0);
                                    }
                                }
                            }

                            if (status != 0)
                            {
                                returnStr = "Viga! Alus mahamärgitud.";
                            }
                            else
                            {
                                //wick

                                string url = string.Format(URL + "code={0}&palletteCode={1}&numOfBagsToSet={2}", code, palletteCode, numOfBags);
                                // The reply decides the rest. Empty, "0" and "2" count as
                                // accepted; any other text, including an "ERROR: " string, is
                                // returned unchanged and the batch is not updated.
                                returnStr = SendQueryToAxapta(url);

                                if (string.IsNullOrEmpty(returnStr) || returnStr.Equals("0") || returnStr.Equals("2"))
                                {
                                    // Marks the batch as taken by this station with status 1,
                                    // placeid '644', expdate set to now and exptime set to seconds
                                    // since midnight, so 14:30:15 gives 14*3600 + 30*60 + 15 =
                                    // 52215. Status 1 also makes a later scan of the same batch
                                    // fail the status check above.
                                    using (SqlCommand cmd = new SqlCommand("update InventBatch set meltingStationId=@msId,\r\n                                                                                                                    placeid='644', \r\n                                                                                                                    status=1, \r\n                                                                                                                    expdate=getdate(), \r\n                                                                    exptime=(datepart(hh,getdate())*60*60)+(datepart(mi,getdate())*60)+datepart(ss,getdate())\r\n                                                                                    where dataareaid='hc' and ltrim(rtrim(itemid))=@itemId and ltrim(rtrim(inventbatchid))=@batchId", con))
                                    {
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@msId", int.Parse(msData.Id));
                                        cmd.Parameters.AddWithValue("@itemId", palletteParts[0]);
                                        cmd.Parameters.AddWithValue("@batchId", palletteParts[1]);

                                        cmd.ExecuteNonQuery();
                                    }

                                    // Only reply "0" writes the bag count to the station
                                    // controller, and "0" is returned as the result unless the
                                    // write fails, in which case the exception message replaces
                                    // it. Reply "2" and an empty reply both return an empty
                                    // string.
                                    if (returnStr.Equals("0"))
                                    {
                                        //control
                                        try
                                        {

                                            SocketPlcHelper.WriteIntData(msData.IP, msData.DataAddress, numOfBags);
                                        }
                                        catch (Exception e)
                                        {
                                            returnStr = e.Message;
                                        }
                                    }

                                    else if (returnStr.Equals("2"))
                                    {
                                        returnStr = string.Empty;
                                    }
                                }

                            }
                        }
                        else if (string.IsNullOrEmpty(returnStr))
                        {
                            returnStr = "Viga! Alus puudub.";
                        }
                    }
                }
            }

            return returnStr;
        }
        #endregion

        #region wick v2

        /// <summary>
        /// Uses the same password match as Login but returns the id and name of the first matching
        /// employee, or null when none match. Count and First each run their own query.
        /// </summary>
        public LoginData LoginWick(string password)
        {
            using (axdb_new2 ax = new axdb_new2())
            {
                var users = ax.EMPLTABLE.Where(emp => emp.HCDOLPHINPASSWORD != "" && emp.HCDOLPHINPASSWORD == password).Select(emp => new LoginData { Id = emp.EMPLID, Name = emp.NAME });
                if (users.Count() > 0)
                    return users.First();
                else
                    return null;
            }
        }

        /// <summary>
        /// Sends emplid and code to the wick endpoint and returns the parsed reply. An "ERROR: "
        /// reply becomes a FaultException inside parseResponce.
        /// </summary>
        public ResponceData TestingQuery(string code, string userId)
        {
            string url = string.Format(WICK_URL + "emplid={0}&code={1}", userId,
                                       code);

            return parseResponce(SendQueryToAxapta(url));
        }

        /// <summary>
        /// Same as TestingQuery, with the operation code added as oprid.
        /// </summary>
        public ResponceData TestingQueryOperation(string code, string operationCode, string userId)
        {
            string url = string.Format(WICK_URL + "emplid={0}&code={1}&oprid={2}", userId,
                                       code, operationCode);

            return parseResponce(SendQueryToAxapta(url));
        }

        /// <summary>
        /// task=check without grid=1 returns a single "err=...;text" reply for parseResponce.
        /// </summary>
        public ResponceData CheckQuery(string code, string userId)
        {
            string url = string.Format(WICK_URL + "task=check&emplid={0}&code={1}",
                                       userId, code);
            return parseResponce(SendQueryToAxapta(url));
        }

        /// <summary>
        /// The same check request with grid=1 returns a table instead. The "ERROR: " prefix is
        /// tested here because convertToDataTable does not look for it and would turn the error
        /// into a table.
        /// </summary>
        public DataTable GetCheckLogs(string code, string userId)
        {
            string url =string.Format(WICK_URL + "task=check&emplid={0}&code={1}&grid=1", userId, code);
            
            string responce = SendQueryToAxapta(url);
            if (responce.StartsWith("ERROR: "))
            {
                throw new FaultException(responce);
            }

            return convertToDataTable(responce);
        }

        /// <summary>
        /// task=move with only the code; MovementQueryStore sends the same request with a target
        /// store added.
        /// </summary>
        public ResponceData MovementQuery(string code, string userId)
        {
            string url = string.Format(WICK_URL + "task=move&emplid={0}&code={1}", userId,
                                       code);
            return parseResponce(SendQueryToAxapta(url));
        }

        public ResponceData MovementQueryStore(string code, string storeCode, string userId)
        {
            string url = string.Format(WICK_URL + "task=move&emplid={0}&code={1}&store={2}", userId,
                                       code, storeCode);

            return parseResponce(SendQueryToAxapta(url));
        }

        /// <summary>
        /// Expects three integers separated by ';', so "3;5;2" gives NumBusy 3, NumFree 5 and
        /// NumWaiting 2. Any other number of parts returns the object without these being set, and
        /// a non-numeric part throws FormatException from int.Parse.
        /// </summary>
        public StatusData GetStatus(string userId)
        {
            string url = string.Format(WICK_URL + "task=stat&emplid={0}", userId);

            string responce = SendQueryToAxapta(url);
            if (responce.StartsWith("ERROR: "))
            {
                throw new FaultException(responce);
            }

            string[] sa_data = responce.Split(';');

            StatusData data = new StatusData();

            if (sa_data.Length == 3)
            {
                data.NumBusy = int.Parse(sa_data[0]);
                data.NumFree = int.Parse(sa_data[1]);
                data.NumWaiting = int.Parse(sa_data[2]);
            }

            return data;
        }

        /// <summary>
        /// The grid=1 form of the status request, returned as a table whose first line supplies the
        /// column names.
        /// </summary>
        public DataTable GetStatusGrid(string userId)
        {
            string url = string.Format(WICK_URL + "task=stat&emplid={0}&grid=1", userId);

            string responce = SendQueryToAxapta(url);
            if (responce.StartsWith("ERROR: "))
            {
                throw new FaultException(responce);
            }

            return convertToDataTable(responce);
        }

        /// <summary>
        /// Expects a reply of the form "err=&lt;n&gt;;&lt;text&gt;", where Flag is true only when n
        /// is "0" and Txt is the text passed through decodeFromUtf8, so "err=0;OK" gives Flag true
        /// and Txt "OK". With anything other than exactly two ';' parts nothing is set, so a text
        /// containing ';' leaves the result empty. A first part without the "err" prefix leaves
        /// Flag untouched but still sets Txt.
        /// </summary>
        private static ResponceData parseResponce(string responce)
        {
            if (responce.StartsWith("ERROR: "))
            {
                throw new FaultException(responce);
            }
            ResponceData data = new ResponceData();

            string[] as_respValues = responce.Split(';');
            string[] as_flagTxt;
            if (as_respValues.Length == 2)
            {
                if (as_respValues[0].StartsWith("err"))
                {
                    as_flagTxt = as_respValues[0].Split('=');
                    if (as_flagTxt.Length == 2)
                        data.Flag = as_flagTxt[1].Equals("0");
                }

                data.Txt = decodeFromUtf8(as_respValues[1]);
            }
            return data;
        }

        /// <summary>
        /// The first line gives the column names, split on '#', and each further line becomes one
        /// row; "Id#Name\n1#A\n2#B" gives columns Id and Name with two rows, all typed as string. A
        /// line with more values than columns makes Rows.Add throw ArgumentException, and a shorter
        /// line leaves the remaining cells DBNull. Because only '\n' is split, a "\r\n" reply keeps
        /// '\r' in the last column, and a trailing newline adds a row with an empty first cell.
        /// </summary>
        private static DataTable convertToDataTable(string responce)
        {
            DataTable dt = new DataTable("data");

            string[] as_rows = responce.Split('\n');

            string[] as_cols;

            if (as_rows.Length > 0)
            {
                as_cols = as_rows[0].Split('#');

                for (int i = 0; i < as_cols.Length; i++)
                {
                    dt.Columns.Add(as_cols[i]);
                }

                if (as_rows.Length > 1)
                {
                    for (int i = 1; i < as_rows.Length; i++)
                    {
                        string[] as_vals = as_rows[i].Split('#');
                        dt.Rows.Add(as_vals);
                    }
                }
            }

            return dt;
        }

        /// <summary>
        /// Treats each char of the string as one byte and decodes those bytes as UTF-8 again. This
        /// recovers text whose UTF-8 bytes were read one byte per character: the chars U+00C3 and
        /// U+00A4 become bytes C3 A4 and then 'ä'. The (byte) cast keeps only the low 8 bits, so
        /// characters above U+00FF are not preserved.
        /// </summary>
        private static string decodeFromUtf8(string input)
        {
            byte[] bytes = new byte[input.Length];
            for (int i = 0; i < input.Length; i++)
            {
                bytes[i] = (byte)input[i];
            }
            return Encoding.UTF8.GetString(bytes, 0, bytes.Length);
        }
        #endregion
    }
}
