/*
 * Defines the data contracts that the barcode scanner WCF service sends and receives, plus an
 * Entity Framework entity for the INVENTLOCATION table. The small contract classes are plain
 * holders: each public property reads and writes a private backing field, and
 * DataContractSerializer moves only the members marked DataMember. INVENTLOCATION derives from
 * EntityObject, and its setters route every write through the change-tracking and null-checking
 * calls of its base class, so the object context sees each edit. CreateINVENTLOCATION builds a
 * detached entity by calling those same setters in turn. The types hold no shared or static state
 * and need no particular call order.
 */
using System;
using System.Runtime.Serialization;

namespace BarcodeScannerWcfService
{
      /// <summary>
      /// Carries a document reference together with its rows as two strings; any structure inside
      /// Rows is not parsed or checked here.
      /// </summary>
      [DataContract]
    public class DocumentDataType
    {
      /// <summary>
      /// The string.Empty initialisers only apply when the object is built with new;
      /// DataContractSerializer creates instances without running field initialisers, so a
      /// deserialized instance whose message omits an element holds null here, not an empty string.
      /// </summary>
      string document = string.Empty;
      string rows     = string.Empty;
      /// <summary>
      /// Without an explicit Name or Order, the wire element name is the property name as written
      /// and members go out in ordinal alphabetical order, so Document is written before Rows;
      /// renaming a property changes what existing clients must send.
      /// </summary>
      [DataMember]
      public string Document
      {
          get { return document; }
          set { document = value; }
      }
      [DataMember]
      public string Rows
      {
          get { return rows; }
          set { rows = value; }
      }
    }

      /// <summary>
      /// Groups twelve values for one station into a single message: identity and colour, a logout
      /// timeout, two network endpoints with their data addresses, a bag count, two level readings,
      /// an error text and an item check value. No setter validates or converts anything, so
      /// callers must keep the values consistent with each other.
      /// </summary>
      [DataContract]
      public class MeltingStationDataType
      {
          /// <summary>
          /// As in the other contracts, these defaults hold only for objects built with new; after
          /// deserialization, missing string members are null and missing int members are 0.
          /// </summary>
          string id = string.Empty;
          string color = string.Empty;
          /// <summary>
          /// Stored as a plain int with no lower or upper bound, so zero or a negative number is
          /// accepted as it is.
          /// </summary>
          int logoutInSeconds = 0;
          string ip = string.Empty;
          int dataAddress = 0;
          int numOfBags = 0;
          string ipLevel = string.Empty;
          string dataAddressLevel = string.Empty;
          int levelPercent = 0;
          int levelPercentInController = 0;
          string error = string.Empty;
          int itemCheck = 0;
          /// <summary>
          /// Because members are sent in ordinal alphabetical order rather than declaration order,
          /// Color is the first element on the wire and NumOfBags the last, whatever order the
          /// properties are listed in here.
          /// </summary>
          [DataMember]
          public string Id
          {
              get { return id; }
              set { id = value; }
          }
          [DataMember]
          public string Color
          {
              get { return color; }
              set { color = value; }
          }
          [DataMember]
          public int LogoutInSeconds
          {
              get { return logoutInSeconds; }
              set { logoutInSeconds = value; }
          }
          /// <summary>
          /// DataAddress is an int, while its counterpart DataAddressLevel further down is a
          /// string, so the two address values cannot be passed between each other without
          /// conversion.
          /// </summary>
          [DataMember]
          public int DataAddress
          {
              get { return dataAddress; }
              set { dataAddress = value; }
          }
          /// <summary>
          /// The wire element is named IP, exactly as the property is spelled, which is not the
          /// same as the field name ip.
          /// </summary>
          [DataMember]
          public string IP
          {
              get { return ip; }
              set { ip = value; }
          }
          [DataMember]
          public int NumOfBags
          {
              get { return numOfBags; }
              set { numOfBags = value; }
          }
          [DataMember]
          public string DataAddressLevel
          {
              get { return dataAddressLevel; }
              set { dataAddressLevel = value; }
          }
          /// <summary>
          /// The element name on the wire is IPLEVEL in capitals, which does not match the casing
          /// of the field ipLevel or the style of the other members; clients have to use this exact
          /// spelling.
          /// </summary>
          [DataMember]
          public string IPLEVEL
          {
              get { return ipLevel; }
              set { ipLevel = value; }
          }
          /// <summary>
          /// LevelPercent and LevelPercentInController are independent ints; nothing here clamps
          /// either one to 0–100 or keeps the two in step.
          /// </summary>
          [DataMember]
          public int LevelPercent
          {
              get { return levelPercent; }
              set { levelPercent = value; }
          }
          [DataMember]
          public int LevelPercentInController
          {
              get { return levelPercentInController; }
              set { levelPercentInController = value; }
          }
          /// <summary>
          /// Stays empty until someone assigns it; nothing in this class sets it from the other
          /// members.
          /// </summary>
          [DataMember]
          public string Error
          {
              get { return error; }
              set { error = value; }
          }
          /// <summary>
          /// A plain int whose meaning is not set out here; zero is both the default and the value
          /// a deserialized message gets when the element is missing.
          /// </summary>
          [DataMember]
          public int ItemCheck
          {
              get { return itemCheck; }
              set { itemCheck = value; }
          }
      }

    /// <summary>
    /// Holds a user's id and name for a login exchange; both are free-form strings with no format
    /// check.
    /// </summary>
    [DataContract]
    public class LoginData
    {
        /// <summary>
        /// The backing fields are named userId and userName, but the serialized members are Id and
        /// Name, because the wire names come from the properties.
        /// </summary>
        string  userId = string.Empty;
        string userName = string.Empty;

        [DataMember]
        public string Id
        {
            get { return userId; }
            set { userId = value; }
        }

        [DataMember]
        public string Name
        {
            get { return userName; }
            set { userName = value; }
        }
    }

    /// <summary>
    /// Three counters sent together; the class does not require them to add up to any total or to
    /// be non-negative.
    /// </summary>
    [DataContract]
    public class StatusData
    {
        /// <summary>
        /// Counters start at 0 when built with new; on the wire they appear as NumBusy, NumFree,
        /// NumWaiting, in ordinal alphabetical order.
        /// </summary>
        int numFree = 0;
        int numBusy = 0;
        int numWaiting = 0;

        [DataMember]
        public int NumFree
        {
            get { return numFree; }
            set { numFree = value; }
        }

        [DataMember]
        public int NumBusy
        {
            get { return numBusy; }
            set { numBusy = value; }
        }

        [DataMember]
        public int NumWaiting
        {
            get { return numWaiting; }
            set { numWaiting = value; }
        }
    }

    /// <summary>
    /// Pairs a text with a boolean flag in a single reply; the spelling ResponceData is the
    /// contract name clients bind to, so it has to stay as it is.
    /// </summary>
    [DataContract]
    public class ResponceData
    {
        /// <summary>
        /// flag starts false and txt starts empty for objects built with new; after
        /// deserialization, a missing Txt element yields null.
        /// </summary>
        string txt = string.Empty;
        bool   flag = false;

        [DataMember]
        public string Txt
        {
            get { return txt; }
            set { txt = value; }
        }
        [DataMember]
        public bool Flag
        {
            get { return flag; }
            set { flag = value; }
        }
    }

    /// <summary>
    /// IsReference = true makes DataContractSerializer write each instance once and refer back to
    /// it by id, which lets object graphs with shared or circular references round-trip.
    /// EdmEntityTypeAttribute binds the class to the conceptual model type INVENTLOCATION in
    /// namespace axdb_new2Model, so those two strings must match the model.
    /// </summary>
    [DataContract(IsReference = true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName = "axdb_new2Model", Name = "INVENTLOCATION")]
    [Serializable()]
    public class INVENTLOCATION : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new INVENTLOCATION object.
        /// </summary>
        /// <param name="iNVENTLOCATIONID">Initial value of the INVENTLOCATIONID property.</param>
        /// <param name="nAME">Initial value of the NAME property.</param>
        /// <param name="dEL_INVENTLOCATIONIDCOV">Initial value of the DEL_INVENTLOCATIONIDCOV property.</param>
        /// <param name="mANUAL">Initial value of the MANUAL property.</param>
        /// <param name="dEL_PICKINGQTYTIME">Initial value of the DEL_PICKINGQTYTIME property.</param>
        /// <param name="dEL_CREATESAFETYINVENT">Initial value of the DEL_CREATESAFETYINVENT property.</param>
        /// <param name="iNVENTLOCATIONIDREQMAIN">Initial value of the INVENTLOCATIONIDREQMAIN property.</param>
        /// <param name="rEQREFILL">Initial value of the REQREFILL property.</param>
        /// <param name="iNVENTLOCATIONTYPE">Initial value of the INVENTLOCATIONTYPE property.</param>
        /// <param name="iNVENTLOCATIONIDQUARANTINE">Initial value of the INVENTLOCATIONIDQUARANTINE property.</param>
        /// <param name="iNVENTLOCATIONLEVEL">Initial value of the INVENTLOCATIONLEVEL property.</param>
        /// <param name="rEQCALENDARID">Initial value of the REQCALENDARID property.</param>
        /// <param name="lEADTIMETRANSFER">Initial value of the LEADTIMETRANSFER property.</param>
        /// <param name="cALENDARDAYSTRANSFER">Initial value of the CALENDARDAYSTRANSFER property.</param>
        /// <param name="dEL_ADDRESS_LV">Initial value of the DEL_ADDRESS_LV property.</param>
        /// <param name="hCAINVENTLOCATIONIDPICKAREA">Initial value of the HCAINVENTLOCATIONIDPICKAREA property.</param>
        /// <param name="bATCHDEPRECIATIONLOCATION">Initial value of the BATCHDEPRECIATIONLOCATION property.</param>
        /// <param name="hCREMOVEBATCH">Initial value of the HCREMOVEBATCH property.</param>
        /// <param name="dATAAREAID">Initial value of the DATAAREAID property.</param>
        /// <param name="rECID">Initial value of the RECID property.</param>
        /// <param name="hC_UNDORDERS">Initial value of the HC_UNDORDERS property.</param>
        /// <param name="hC_WICKSTATUSID">Initial value of the HC_WICKSTATUSID property.</param>
        /// <param name="hC_STOCK_CAP">Initial value of the HC_STOCK_CAP property.</param>
        public static INVENTLOCATION CreateINVENTLOCATION(global::System.String iNVENTLOCATIONID, global::System.String nAME, global::System.String dEL_INVENTLOCATIONIDCOV, global::System.Int32 mANUAL, global::System.Int32 dEL_PICKINGQTYTIME, global::System.Int32 dEL_CREATESAFETYINVENT, global::System.String iNVENTLOCATIONIDREQMAIN, global::System.Int32 rEQREFILL, global::System.Int32 iNVENTLOCATIONTYPE, global::System.String iNVENTLOCATIONIDQUARANTINE, global::System.Int32 iNVENTLOCATIONLEVEL, global::System.String rEQCALENDARID, global::System.Int32 lEADTIMETRANSFER, global::System.Int32 cALENDARDAYSTRANSFER, global::System.String dEL_ADDRESS_LV, global::System.String hCAINVENTLOCATIONIDPICKAREA, global::System.Int32 bATCHDEPRECIATIONLOCATION, global::System.Int32 hCREMOVEBATCH, global::System.String dATAAREAID, global::System.Int32 rECID, global::System.Int32 hC_UNDORDERS, global::System.String hC_WICKSTATUSID, global::System.Int32 hC_STOCK_CAP)
        {
            // The entity is created detached. Each assignment below goes through a property
            // setter, not the backing field, so the null checks and change reports run just as
            // they would for later edits.
            INVENTLOCATION iNVENTLOCATION = new INVENTLOCATION();
            // When the entity is new, _INVENTLOCATIONID is null, so a non-null id passes the
            // inequality guard and is stored. If null is passed, the guard compares null with null
            // and skips the write, so no exception is raised and the key stays null.
            iNVENTLOCATION.INVENTLOCATIONID = iNVENTLOCATIONID;
            // For a non-key string, SetValidValue(value, false) throws a ConstraintException when
            // value is null. So if nAME is null, the factory fails at this line, after
            // INVENTLOCATIONID has already been set on an object that is then discarded.
            iNVENTLOCATION.NAME = nAME;
            iNVENTLOCATION.DEL_INVENTLOCATIONIDCOV = dEL_INVENTLOCATIONIDCOV;
            // Int32 members go through the SetValidValue overload for value types, which returns
            // the value unchanged, so no int argument can make the factory throw.
            iNVENTLOCATION.MANUAL = mANUAL;
            iNVENTLOCATION.DEL_PICKINGQTYTIME = dEL_PICKINGQTYTIME;
            iNVENTLOCATION.DEL_CREATESAFETYINVENT = dEL_CREATESAFETYINVENT;
            iNVENTLOCATION.INVENTLOCATIONIDREQMAIN = iNVENTLOCATIONIDREQMAIN;
            iNVENTLOCATION.REQREFILL = rEQREFILL;
            iNVENTLOCATION.INVENTLOCATIONTYPE = iNVENTLOCATIONTYPE;
            iNVENTLOCATION.INVENTLOCATIONIDQUARANTINE = iNVENTLOCATIONIDQUARANTINE;
            iNVENTLOCATION.INVENTLOCATIONLEVEL = iNVENTLOCATIONLEVEL;
            iNVENTLOCATION.REQCALENDARID = rEQCALENDARID;
            iNVENTLOCATION.LEADTIMETRANSFER = lEADTIMETRANSFER;
            iNVENTLOCATION.CALENDARDAYSTRANSFER = cALENDARDAYSTRANSFER;
            iNVENTLOCATION.DEL_ADDRESS_LV = dEL_ADDRESS_LV;
            iNVENTLOCATION.HCAINVENTLOCATIONIDPICKAREA = hCAINVENTLOCATIONIDPICKAREA;
            iNVENTLOCATION.BATCHDEPRECIATIONLOCATION = bATCHDEPRECIATIONLOCATION;
            iNVENTLOCATION.HCREMOVEBATCH = hCREMOVEBATCH;
            // DATAAREAID is the second half of the composite key, and the same null-with-null
            // guard applies: a null argument is silently left as null, not rejected.
            iNVENTLOCATION.DATAAREAID = dATAAREAID;
            iNVENTLOCATION.RECID = rECID;
            iNVENTLOCATION.HC_UNDORDERS = hC_UNDORDERS;
            iNVENTLOCATION.HC_WICKSTATUSID = hC_WICKSTATUSID;
            iNVENTLOCATION.HC_STOCK_CAP = hC_STOCK_CAP;
            return iNVENTLOCATION;
        }

        #endregion
        #region Primitive Properties
        /// <summary>
        /// Only INVENTLOCATIONID and DATAAREAID carry EntityKeyProperty = true, so together they
        /// form the entity key. Every scalar property in this class is declared IsNullable = false.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public global::System.String INVENTLOCATIONID
        {
            get
            {
                return this._INVENTLOCATIONID;
            }
            set
            {
                // Key setters report a change only when the value actually differs. Entity
                // Framework rejects ReportPropertyChanging on a key member of an attached,
                // unchanged entity, so assigning the same key again stays a no-op instead of
                // throwing.
                if (this._INVENTLOCATIONID != value)
                {
                    this.ReportPropertyChanging("INVENTLOCATIONID");
                    // ReportPropertyChanging must run before the field is written and
                    // ReportPropertyChanged after it; the tracker records the original value
                    // between the two calls, and reversing them would log the wrong original
                    // value.
                    this._INVENTLOCATIONID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("INVENTLOCATIONID");
                }
            }
        }
        /// <summary>
        /// Backing fields are written only by the setters, which keeps change tracking accurate.
        /// Writing a field directly would bypass both the notifications and the null check.
        /// </summary>
        private global::System.String _INVENTLOCATIONID;

        /// <summary>
        /// Unlike the key properties, non-key setters have no equality guard. Assigning an
        /// unchanged value still raises both notifications, which is enough for an attached entity
        /// to be treated as modified.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                // The changing and changed notifications carry the property name as a literal
                // string, which must match the property's name exactly for the tracker to match
                // it.
                this.ReportPropertyChanging("NAME");
                // The false argument states that null is not allowed, so assigning null to NAME
                // throws, and the field keeps its previous value.
                this._NAME = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("NAME");
            }
        }
        private global::System.String _NAME;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String DEL_INVENTLOCATIONIDCOV
        {
            get
            {
                return this._DEL_INVENTLOCATIONIDCOV;
            }
            set
            {
                this.ReportPropertyChanging("DEL_INVENTLOCATIONIDCOV");
                this._DEL_INVENTLOCATIONIDCOV = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DEL_INVENTLOCATIONIDCOV");
            }
        }
        private global::System.String _DEL_INVENTLOCATIONIDCOV;

        /// <summary>
        /// Int32 members follow the same changing, write, changed pattern as the strings. They can
        /// never be null, so the SetValidValue call without an extra argument only passes the value
        /// through.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 MANUAL
        {
            get
            {
                return this._MANUAL;
            }
            set
            {
                this.ReportPropertyChanging("MANUAL");
                // No range check exists, so any Int32 value, including negative numbers, is stored
                // and tracked as it is.
                this._MANUAL = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MANUAL");
            }
        }
        private global::System.Int32 _MANUAL;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 DEL_PICKINGQTYTIME
        {
            get
            {
                return this._DEL_PICKINGQTYTIME;
            }
            set
            {
                this.ReportPropertyChanging("DEL_PICKINGQTYTIME");
                this._DEL_PICKINGQTYTIME = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DEL_PICKINGQTYTIME");
            }
        }
        private global::System.Int32 _DEL_PICKINGQTYTIME;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 DEL_CREATESAFETYINVENT
        {
            get
            {
                return this._DEL_CREATESAFETYINVENT;
            }
            set
            {
                this.ReportPropertyChanging("DEL_CREATESAFETYINVENT");
                this._DEL_CREATESAFETYINVENT = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DEL_CREATESAFETYINVENT");
            }
        }
        private global::System.Int32 _DEL_CREATESAFETYINVENT;

        /// <summary>
        /// Another non-nullable string. As with the other strings, an empty string is accepted, and
        /// only null raises an exception.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String INVENTLOCATIONIDREQMAIN
        {
            get
            {
                return this._INVENTLOCATIONIDREQMAIN;
            }
            set
            {
                this.ReportPropertyChanging("INVENTLOCATIONIDREQMAIN");
                this._INVENTLOCATIONIDREQMAIN = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("INVENTLOCATIONIDREQMAIN");
            }
        }
        private global::System.String _INVENTLOCATIONIDREQMAIN;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 REQREFILL
        {
            get
            {
                return this._REQREFILL;
            }
            set
            {
                this.ReportPropertyChanging("REQREFILL");
                this._REQREFILL = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("REQREFILL");
            }
        }
        private global::System.Int32 _REQREFILL;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 INVENTLOCATIONTYPE
        {
            get
            {
                return this._INVENTLOCATIONTYPE;
            }
            set
            {
                this.ReportPropertyChanging("INVENTLOCATIONTYPE");
                this._INVENTLOCATIONTYPE = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("INVENTLOCATIONTYPE");
            }
        }
        private global::System.Int32 _INVENTLOCATIONTYPE;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String INVENTLOCATIONIDQUARANTINE
        {
            get
            {
                return this._INVENTLOCATIONIDQUARANTINE;
            }
            set
            {
                this.ReportPropertyChanging("INVENTLOCATIONIDQUARANTINE");
                this._INVENTLOCATIONIDQUARANTINE = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("INVENTLOCATIONIDQUARANTINE");
            }
        }
        private global::System.String _INVENTLOCATIONIDQUARANTINE;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 INVENTLOCATIONLEVEL
        {
            get
            {
                return this._INVENTLOCATIONLEVEL;
            }
            set
            {
                this.ReportPropertyChanging("INVENTLOCATIONLEVEL");
                this._INVENTLOCATIONLEVEL = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("INVENTLOCATIONLEVEL");
            }
        }
        private global::System.Int32 _INVENTLOCATIONLEVEL;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String REQCALENDARID
        {
            get
            {
                return this._REQCALENDARID;
            }
            set
            {
                this.ReportPropertyChanging("REQCALENDARID");
                this._REQCALENDARID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("REQCALENDARID");
            }
        }
        private global::System.String _REQCALENDARID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 LEADTIMETRANSFER
        {
            get
            {
                return this._LEADTIMETRANSFER;
            }
            set
            {
                this.ReportPropertyChanging("LEADTIMETRANSFER");
                this._LEADTIMETRANSFER = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LEADTIMETRANSFER");
            }
        }
        private global::System.Int32 _LEADTIMETRANSFER;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 CALENDARDAYSTRANSFER
        {
            get
            {
                return this._CALENDARDAYSTRANSFER;
            }
            set
            {
                this.ReportPropertyChanging("CALENDARDAYSTRANSFER");
                this._CALENDARDAYSTRANSFER = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CALENDARDAYSTRANSFER");
            }
        }
        private global::System.Int32 _CALENDARDAYSTRANSFER;

        /// <summary>
        /// DEL_ADDRESS_LV follows the same non-nullable string pattern; its value is not read
        /// anywhere else in this class.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String DEL_ADDRESS_LV
        {
            get
            {
                return this._DEL_ADDRESS_LV;
            }
            set
            {
                this.ReportPropertyChanging("DEL_ADDRESS_LV");
                this._DEL_ADDRESS_LV = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DEL_ADDRESS_LV");
            }
        }
        private global::System.String _DEL_ADDRESS_LV;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String HCAINVENTLOCATIONIDPICKAREA
        {
            get
            {
                return this._HCAINVENTLOCATIONIDPICKAREA;
            }
            set
            {
                this.ReportPropertyChanging("HCAINVENTLOCATIONIDPICKAREA");
                this._HCAINVENTLOCATIONIDPICKAREA = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("HCAINVENTLOCATIONIDPICKAREA");
            }
        }
        private global::System.String _HCAINVENTLOCATIONIDPICKAREA;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 BATCHDEPRECIATIONLOCATION
        {
            get
            {
                return this._BATCHDEPRECIATIONLOCATION;
            }
            set
            {
                this.ReportPropertyChanging("BATCHDEPRECIATIONLOCATION");
                this._BATCHDEPRECIATIONLOCATION = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BATCHDEPRECIATIONLOCATION");
            }
        }
        private global::System.Int32 _BATCHDEPRECIATIONLOCATION;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 HCREMOVEBATCH
        {
            get
            {
                return this._HCREMOVEBATCH;
            }
            set
            {
                this.ReportPropertyChanging("HCREMOVEBATCH");
                this._HCREMOVEBATCH = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HCREMOVEBATCH");
            }
        }
        private global::System.Int32 _HCREMOVEBATCH;

        /// <summary>
        /// The second key member. It shares the equality guard of INVENTLOCATIONID, so changing
        /// either one on an attached entity goes through the same key-change checks.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public global::System.String DATAAREAID
        {
            get
            {
                return this._DATAAREAID;
            }
            set
            {
                // The comparison is ordinal string equality, so a value that differs only in
                // letter case counts as a change and will be reported.
                if (this._DATAAREAID != value)
                {
                    this.ReportPropertyChanging("DATAAREAID");
                    this._DATAAREAID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("DATAAREAID");
                }
            }
        }
        private global::System.String _DATAAREAID;

        /// <summary>
        /// RECID is a plain non-key Int32 here; it plays no part in the entity key and has no
        /// uniqueness check in this class.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 RECID
        {
            get
            {
                return this._RECID;
            }
            set
            {
                this.ReportPropertyChanging("RECID");
                this._RECID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RECID");
            }
        }
        private global::System.Int32 _RECID;

        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 HC_UNDORDERS
        {
            get
            {
                return this._HC_UNDORDERS;
            }
            set
            {
                this.ReportPropertyChanging("HC_UNDORDERS");
                this._HC_UNDORDERS = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HC_UNDORDERS");
            }
        }
        private global::System.Int32 _HC_UNDORDERS;

        /// <summary>
        /// HC_WICKSTATUSID is stored as a non-nullable string, so null throws, exactly as for NAME.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String HC_WICKSTATUSID
        {
            get
            {
                return this._HC_WICKSTATUSID;
            }
            set
            {
                this.ReportPropertyChanging("HC_WICKSTATUSID");
                this._HC_WICKSTATUSID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("HC_WICKSTATUSID");
            }
        }
        private global::System.String _HC_WICKSTATUSID;

        /// <summary>
        /// The last scalar member. It is set last by the factory, so an exception from any earlier
        /// null string argument means this value is never assigned.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.Int32 HC_STOCK_CAP
        {
            get
            {
                return this._HC_STOCK_CAP;
            }
            set
            {
                this.ReportPropertyChanging("HC_STOCK_CAP");
                this._HC_STOCK_CAP = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HC_STOCK_CAP");
            }
        }
        private global::System.Int32 _HC_STOCK_CAP;

        #endregion

    }
}
