/*
 * Declares the WCF contract clients call to read reference lists as strings, document sets as
 * DocumentDataType, stock, log and status grids as DataTable, and to submit single document rows
 * that each return a string. Every member carries OperationContract, so each one is exposed as a
 * service operation. The contract sets no call order or shared state; those belong to the
 * implementing class. Ids and quantities travel as plain strings, so the implementation must
 * validate and parse them.
 */
using System;
using System.ServiceModel;
using System.Data;

namespace BarcodeScannerWcfService
{
    [ServiceContract]
    public interface ISyncService
    {
        [OperationContract]
        String GetUsers();

        [OperationContract]
        String GetStores();

        [OperationContract]
        String GetArticles();

        [OperationContract]
        String GetULL();        

        [OperationContract]
        DocumentDataType GetWorkDocuments();

        [OperationContract]
        DocumentDataType GetMovementDocuments();

        [OperationContract]
        DocumentDataType GetInventoryDocuments();

        [OperationContract]
        DocumentDataType GetComplectDocuments();

        [OperationContract]
        DocumentDataType GetSellingDocuments();

        /// <summary>
        /// Unlike the other document getters, this one is selected by a document id.
        /// </summary>
        [OperationContract]
        DocumentDataType GetBuyingDocument(String docId);

        [OperationContract]
        DataTable GetStoreState(String store, String item, Boolean sumStores, Boolean showBatches);

        /// <summary>
        /// Only the work-document send takes isOnline, so any online/offline distinction exists for
        /// this document kind alone.
        /// </summary>
        [OperationContract]
        String SendWorkDocDataRow(String docId, String artId, String batchId, String locationId, String userId, Boolean isOnline);

        /// <summary>
        /// Has no docId, unlike the other row sends, so the target document must be resolved by the
        /// implementation.
        /// </summary>
        [OperationContract]
        String SendMovementDocDataRow(String artId, String batchId, String locationId, String userId);

        [OperationContract]
        String SendComplectDocDataRow(String docId, String artId, String batchId, String locationId, String userId, String amount);

        /// <summary>
        /// The quantity arrives as text, so an unparsable amount can only be rejected by the
        /// implementation.
        /// </summary>
        [OperationContract]
        String SendInventoryDocDataRow(String docId, String artId, String batchId, String locationId, String userId, String amount);

        /// <summary>
        /// Takes no location and no amount, unlike the buying and inventory sends.
        /// </summary>
        [OperationContract]
        String SendSellingDocDataRow(String docId, String artId, String batchId, String userId);

        [OperationContract]
        String SendBuyingDocDataRow(String docId, String artId, String batchId, String locationId, String userId, String amount);

        [OperationContract]
        String RefactorCode(String userId, String number);

        [OperationContract]
        Boolean Login(String password);

        [OperationContract]
        MeltingStationDataType GetMeltingStationData(String code);

        [OperationContract]
        String SetPallette(String code, String palletteCode);

        [OperationContract]
        LoginData LoginWick(String password);

        [OperationContract]
        ResponceData TestingQuery(String code, String userId);

        /// <summary>
        /// Same as TestingQuery, plus an operation code.
        /// </summary>
        [OperationContract]
        ResponceData TestingQueryOperation(String code, String operationCode, String userId);

        [OperationContract]
        ResponceData CheckQuery(String code, String userId);

        [OperationContract]
        DataTable GetCheckLogs(String code, String userId);

        [OperationContract]
        ResponceData MovementQuery(String code, String userId);

        /// <summary>
        /// Same as MovementQuery, plus a target store code.
        /// </summary>
        [OperationContract]
        ResponceData MovementQueryStore(String code, String storeCode, String userId);
        
        [OperationContract]
        StatusData GetStatus(String userId);

        [OperationContract]
        DataTable GetStatusGrid(String userId);

    }
}
