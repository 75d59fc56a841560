/*
 * Defines a SOAP client for the sync service and the record types its answers are read into. Each
 * client method puts its arguments into an object array in parameter order and passes it, with the
 * operation name, to the inherited Invoke. Invoke builds a wrapped document/literal request, posts
 * it to Url and deserializes the reply, and the method casts a result slot back to its declared
 * type. The record classes are plain field-backed properties that XmlSerializer fills from
 * elements in the datacontract namespace, and each int or bool member has a companion Specified
 * flag that records whether its element was present. The client keeps no state beyond the
 * inherited Url, Timeout and connection settings, so one instance serves any sequence of calls
 * once Url is set.
 */
namespace HC_CommonLib.BarcodeScannerWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Client of 003's SyncService (basicHttpBinding, SOAP 1.1, contract ISyncService in the
    /// default namespace), with the operations this library calls.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_ISyncService", Namespace="http://tempuri.org/")]
    public partial class SyncService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Leaves Url and Timeout at their inherited defaults, so a caller must assign Url before
        /// the first operation, as DataService.InitWebService does with the address it builds.
        /// </summary>
        public SyncService() {
        }
    
        /// <summary>
        /// The SOAPAction and both wrapper namespaces are sent as written here, and changing them
        /// changes which operation and element names the message carries. Login returns nothing on
        /// the wire except its out parameters, so Invoke's result array holds only those.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/Login", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Login([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string password, out bool LoginResult, [System.Xml.Serialization.XmlIgnoreAttribute()] out bool LoginResultSpecified) {
            // Invoke matches the object array to the message parts by position, so its order must
            // follow the parameter order. A null password goes out as a nil element because of
            // IsNullable.
            object[] results = this.Invoke("Login", new object[] {
                        password});
            // Slot 0 is the boolean answer, and it reads false when the element was missing from
            // the reply.
            LoginResult = ((bool)(results[0]));
            // Slot 1 says whether LoginResult was present at all, and DataService.Login counts
            // only a present true as success.
            LoginResultSpecified = ((bool)(results[1]));
        }
    
        /// <summary>
        /// The result is nillable, so this returns null when the reply carries a nil result
        /// element. Its int members must be read together with their Specified flags.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/GetMeltingStationData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public MeltingStationDataType GetMeltingStationData([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code) {
            object[] results = this.Invoke("GetMeltingStationData", new object[] {
                        code});
            // A nil result slot casts to null, so callers get null rather than an empty record.
            return ((MeltingStationDataType)(results[0]));
        }
    
        /// <summary>
        /// Sends both codes and returns the string the service answers, which may be null because
        /// the return element is nillable.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/SetPallette", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string SetPallette([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string palletteCode) {
            // code goes first and palletteCode second, and swapping the array entries would swap
            // their meaning on the wire.
            object[] results = this.Invoke("SetPallette", new object[] {
                        code, palletteCode});
            return ((string)(results[0]));
        }
    
        /// <summary>
        /// Unlike Login, this operation answers with a LoginData record instead of a flag. That
        /// record is what lets DataService remember the user's Id for later calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/LoginWick", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public LoginData LoginWick([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string password) {
            object[] results = this.Invoke("LoginWick", new object[] {
                        password});
            // A nil reply becomes null here, which DataService.LoginWick treats as a rejected
            // password.
            return ((LoginData)(results[0]));
        }
    
        /// <summary>
        /// Sends the scanned code with the user id and gets back a ResponceData that pairs a Flag
        /// verdict with a Txt message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/TestingQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResponceData TestingQuery([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userId) {
            object[] results = this.Invoke("TestingQuery", new object[] {
                        code, userId});
            return ((ResponceData)(results[0]));
        }
    
        /// <summary>
        /// Works like TestingQuery with an extra operationCode placed between code and userId, and
        /// that position must hold in the array below.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/TestingQueryOperation", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResponceData TestingQueryOperation([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string operationCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userId) {
            object[] results = this.Invoke("TestingQueryOperation", new object[] {
                        code, operationCode, userId});
            return ((ResponceData)(results[0]));
        }
    
        /// <summary>
        /// Has the same two-argument shape and ResponceData reply as TestingQuery but its own
        /// SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/CheckQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResponceData CheckQuery([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userId) {
            object[] results = this.Invoke("CheckQuery", new object[] {
                        code, userId});
            return ((ResponceData)(results[0]));
        }
    
        /// <summary>
        /// DataTable implements IXmlSerializable, so the table's schema and rows travel inside the
        /// result element and return as columns and rows without further mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/GetCheckLogs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Data.DataTable GetCheckLogs([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userId) {
            object[] results = this.Invoke("GetCheckLogs", new object[] {
                        code, userId});
            return ((System.Data.DataTable)(results[0]));
        }
    
        /// <summary>
        /// Has the same code-plus-userId request and ResponceData reply as CheckQuery.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/MovementQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResponceData MovementQuery([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userId) {
            object[] results = this.Invoke("MovementQuery", new object[] {
                        code, userId});
            return ((ResponceData)(results[0]));
        }
    
        /// <summary>
        /// storeCode sits between code and userId in both the signature and the array, mirroring
        /// TestingQueryOperation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/MovementQueryStore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ResponceData MovementQueryStore([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string code, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string storeCode, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userId) {
            object[] results = this.Invoke("MovementQueryStore", new object[] {
                        code, storeCode, userId});
            return ((ResponceData)(results[0]));
        }
    
        /// <summary>
        /// Takes only the user id and answers with three counters in a StatusData record.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/GetStatus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public StatusData GetStatus([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userId) {
            object[] results = this.Invoke("GetStatus", new object[] {
                        userId});
            return ((StatusData)(results[0]));
        }
    
        /// <summary>
        /// Takes the user id alone and returns a DataTable carried with its own schema, as
        /// GetCheckLogs does.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISyncService/GetStatusGrid", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Data.DataTable GetStatusGrid([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string userId) {
            object[] results = this.Invoke("GetStatusGrid", new object[] {
                        userId});
            return ((System.Data.DataTable)(results[0]));
        }
    }

    /// <summary>
    /// Holds two nillable strings, Document and Rows, serialized as elements in the same
    /// datacontract namespace as the other records. If that namespace does not match the reply,
    /// XmlSerializer skips the elements and the properties stay null.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/BarcodeScannerWcfService")]
    public class DocumentDataType {
        
        private string documentField;
        
        private string rowsField;
        
        /// <summary>
        /// IsNullable makes a null Document go out as an element marked xsi:nil instead of being
        /// left out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }

    /// <summary>
    /// Holds three counters, each with a Specified flag. A missing element leaves its int at 0 and
    /// its flag false, and checking the flag is the only way to tell absence from a real zero.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/BarcodeScannerWcfService")]
    public class StatusData {
        
        private int numBusyField;
        
        private bool numBusyFieldSpecified;
        
        private int numFreeField;
        
        private bool numFreeFieldSpecified;
        
        private int numWaitingField;
        
        private bool numWaitingFieldSpecified;
        
        /// <summary>
        /// Has no IsNullable because an int cannot be nil, and presence is tracked through
        /// NumBusySpecified instead.
        /// </summary>
        public int NumBusy {
            get {
                return this.numBusyField;
            }
            set {
                this.numBusyField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps the flag itself off the wire, and XmlSerializer pairs it with NumBusy by
        /// name. It sets the flag when NumBusy arrives, and on output it omits NumBusy while the
        /// flag is false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumBusySpecified {
            get {
                return this.numBusyFieldSpecified;
            }
            set {
                this.numBusyFieldSpecified = value;
            }
        }
        
        public int NumFree {
            get {
                return this.numFreeField;
            }
            set {
                this.numFreeField = value;
            }
        }
        
        /// <summary>
        /// Pairs with NumFree by the same naming rule, so a reply without NumFree leaves this false
        /// and NumFree at 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumFreeSpecified {
            get {
                return this.numFreeFieldSpecified;
            }
            set {
                this.numFreeFieldSpecified = value;
            }
        }
        
        public int NumWaiting {
            get {
                return this.numWaitingField;
            }
            set {
                this.numWaitingField = value;
            }
        }
        
        /// <summary>
        /// Pairs with NumWaiting the same way, so for example a reply with only NumBusy=3 yields
        /// NumBusy 3 with its flag true while both other counters read 0 with their flags false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumWaitingSpecified {
            get {
                return this.numWaitingFieldSpecified;
            }
            set {
                this.numWaitingFieldSpecified = value;
            }
        }
    }

    /// <summary>
    /// Answer record for the query operations, with Flag holding the verdict and Txt the message. A
    /// missing Flag reads false with FlagSpecified false, so it looks like a negative answer unless
    /// the flag is checked.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/BarcodeScannerWcfService")]
    public class ResponceData {
        
        private bool flagField;
        
        private bool flagFieldSpecified;
        
        private string txtField;
        
        public bool Flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        /// <summary>
        /// Becomes true only when a Flag element was deserialized, and DataService copies Flag
        /// without consulting it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FlagSpecified {
            get {
                return this.flagFieldSpecified;
            }
            set {
                this.flagFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Txt may be null, either from a nil element or because the element was absent.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Txt {
            get {
                return this.txtField;
            }
            set {
                this.txtField = value;
            }
        }
    }

    /// <summary>
    /// Identity returned by LoginWick, whose Id DataService later sends as userId and whose Name it
    /// returns to the caller.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/BarcodeScannerWcfService")]
    public class LoginData {
        
        private string idField;
        
        private string nameField;
        
        /// <summary>
        /// A null or empty Id is what DataService reads as a failed login, so both must stay
        /// distinguishable from a real id.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <summary>
    /// Record returned by GetMeltingStationData, in which every string member is nillable and every
    /// int member has a Specified flag telling whether it was in the reply.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/BarcodeScannerWcfService")]
    public class MeltingStationDataType {
        
        private string colorField;
        
        /// <summary>
        /// An int that defaults to 0, so it is meaningful only when DataAddressSpecified is true.
        /// </summary>
        private int dataAddressField;
        
        private bool dataAddressFieldSpecified;
        
        private string dataAddressLevelField;
        
        private string errorField;
        
        private string ipField;
        
        private string iPLEVELField;
        
        private string idField;
        
        private int itemCheckField;
        
        private bool itemCheckFieldSpecified;
        
        private int levelPercentField;
        
        private bool levelPercentFieldSpecified;
        
        private int levelPercentInControllerField;
        
        private bool levelPercentInControllerFieldSpecified;
        
        private int logoutInSecondsField;
        
        private bool logoutInSecondsFieldSpecified;
        
        private int numOfBagsField;
        
        private bool numOfBagsFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <summary>
        /// Reading DataAddress alone cannot tell an absent element from a real 0, so consult
        /// DataAddressSpecified first.
        /// </summary>
        public int DataAddress {
            get {
                return this.dataAddressField;
            }
            set {
                this.dataAddressField = value;
            }
        }
        
        /// <summary>
        /// Follows the same Specified pairing as the StatusData counters and is excluded from the
        /// XML by XmlIgnore.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataAddressSpecified {
            get {
                return this.dataAddressFieldSpecified;
            }
            set {
                this.dataAddressFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string DataAddressLevel {
            get {
                return this.dataAddressLevelField;
            }
            set {
                this.dataAddressLevelField = value;
            }
        }
        
        /// <summary>
        /// Error arrives as a plain nillable string with no flag, so its presence is judged by null
        /// or empty.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IP {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IPLEVEL {
            get {
                return this.iPLEVELField;
            }
            set {
                this.iPLEVELField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <summary>
        /// Like every int here, a value of 0 is ambiguous until ItemCheckSpecified is checked.
        /// </summary>
        public int ItemCheck {
            get {
                return this.itemCheckField;
            }
            set {
                this.itemCheckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemCheckSpecified {
            get {
                return this.itemCheckFieldSpecified;
            }
            set {
                this.itemCheckFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Pairs with LevelPercentSpecified, and a missing element reads 0 with the flag false.
        /// </summary>
        public int LevelPercent {
            get {
                return this.levelPercentField;
            }
            set {
                this.levelPercentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelPercentSpecified {
            get {
                return this.levelPercentFieldSpecified;
            }
            set {
                this.levelPercentFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Separate from LevelPercent on the wire, with its own Specified flag, so one can arrive
        /// without the other.
        /// </summary>
        public int LevelPercentInController {
            get {
                return this.levelPercentInControllerField;
            }
            set {
                this.levelPercentInControllerField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LevelPercentInControllerSpecified {
            get {
                return this.levelPercentInControllerFieldSpecified;
            }
            set {
                this.levelPercentInControllerFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Pairs with LogoutInSecondsSpecified in the same way as the other int members.
        /// </summary>
        public int LogoutInSeconds {
            get {
                return this.logoutInSecondsField;
            }
            set {
                this.logoutInSecondsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LogoutInSecondsSpecified {
            get {
                return this.logoutInSecondsFieldSpecified;
            }
            set {
                this.logoutInSecondsFieldSpecified = value;
            }
        }
        
        public int NumOfBags {
            get {
                return this.numOfBagsField;
            }
            set {
                this.numOfBagsField = value;
            }
        }
        
        /// <summary>
        /// Last of the presence flags, and, like the others, it is set only by deserialization or
        /// by a caller, never by the NumOfBags setter.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumOfBagsSpecified {
            get {
                return this.numOfBagsFieldSpecified;
            }
            set {
                this.numOfBagsFieldSpecified = value;
            }
        }
    }
}
