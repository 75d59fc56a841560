/*
 * Represents one row of the EMPLTABLE entity in the axdb_new2Model model as an Entity Framework
 * entity object that can also be sent over WCF. Each property wraps a private backing field. Its
 * getter returns that field. Its setter runs ReportPropertyChanging, filters the value through
 * StructuralObject.SetValidValue, stores it and then runs ReportPropertyChanged, always in that
 * order. The static CreateEMPLTABLE factory fills every non-nullable property through those same
 * setters and leaves the two nullable ones, the photo bytes and the notes, at null. EMPLID and
 * DATAAREAID together form the entity key, and only their setters skip all work when the new value
 * equals the old one.
 */
namespace BarcodeScannerWcfService
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference=true makes the WCF data contract serializer write each instance once and refer
    /// back to it by id, so a graph that reaches the same employee twice still yields one shared
    /// object after deserialization. The EdmEntityType attribute binds this class to the EMPLTABLE
    /// entity type in axdb_new2Model, so Name and NamespaceName have to match the conceptual model
    /// for the mapping to be found.
    /// </summary>
    [Serializable, DataContract(IsReference=true), EdmEntityType(NamespaceName="axdb_new2Model", Name="EMPLTABLE")]
    public class EMPLTABLE : EntityObject
    {
        /// <summary>
        /// Backing field for the first half of the composite key. It is written only through the
        /// EMPLID setter, so its change notices stay in step with the stored value.
        /// </summary>
        private string _EMPLID;
        /// <summary>
        /// Each remaining field backs the property of the same name and is read and written only
        /// through that property. The factory also goes through the properties rather than touching
        /// the fields directly.
        /// </summary>
        private string _NAME;
        private string _DIMENSION;
        private string _DIMENSION2_;
        private string _DIMENSION3_;
        private string _DIMENSION4_;
        private string _TRAINING;
        private string _ADDRESS;
        private string _PHONE;
        private string _PHONELOCAL;
        private string _USERID;
        private string _ALTNUM;
        private string _ZIPCODEID;
        private string _COUNTRYID;
        private string _STATEID;
        private string _COUNTYID;
        private string _URL;
        private string _EMAIL;
        private string _TELEX;
        private string _CELLULARPHONE;
        private string _TELEFAX;
        private string _CALENDARID;
        /// <summary>
        /// Date fields are value types and the model marks all of them non-nullable. An instance
        /// built with new instead of CreateEMPLTABLE therefore starts them at DateTime.MinValue,
        /// never at null.
        /// </summary>
        private DateTime _BIRTHDATE;
        private string _ALIAS;
        private string _ITEMBUYERGROUPID;
        private string _CITY;
        private string _STREET;
        private string _PAGER;
        private string _SMS;
        private string _TITLE;
        /// <summary>
        /// Integer fields are plain int, and their setters pass them through the one-argument
        /// SetValidValue with no range check. Any value, including negatives and zero, is stored
        /// exactly as given.
        /// </summary>
        private int _REFZIPCODE;
        private string _DEL_TITLEID;
        private string _DEL_HRMEMPLBANKACCOUNTID;
        private int _DEL_PAYVACATIONDURATION_RU;
        /// <summary>
        /// The only array-typed field, and one of just two columns the model allows to be null; the
        /// other is _NOTES. CreateEMPLTABLE takes no argument for either one, so both start out as
        /// null.
        /// </summary>
        private byte[] _DEL_EMPLPHOTO_RU;
        private string _EMPLGROUPID_RU;
        private int _ADVHOLDER_RU;
        private string _PERSONALIDCODE_EE;
        private string _BANKACCOUNT;
        private int _NOTRESIDENT;
        private string _UNIONNAME;
        private DateTime _DOCUMENTDATE;
        private string _DOCUMENTNUM;
        private int _PCLGENDER;
        private string _PCLLASTNAME;
        private string _PCLFIRSTNAME;
        private int _PCLINTERNALEXTERNAL;
        private DateTime _FUNDEDPENSIONDATE;
        private int _FUNDEDPENSION;
        private int _EMPLACTIVE;
        private string _COUNTRYID_TAXOFFICE;
        private string _PERSONALIDCODE_TAXOFFICE;
        private string _PERSONALIDCODE_FOREIGN;
        private string _AREACODEID;
        private string _POSTALSTREET;
        private string _POSTALZIPCODEID;
        private string _POSTALCOUNTYID;
        private string _POSTALSTATEID;
        private string _POSTALCITY;
        private string _POSTALCOUNTRYID;
        private string _POSTALAREACODEID;
        private int _RECRUITRIGHTS;
        /// <summary>
        /// Nullable text: unlike every other string field here, null is a legal value for this one
        /// and survives its setter.
        /// </summary>
        private string _NOTES;
        private int _INVALID;
        private int _PRINTPAYSLIP;
        private string _HCDOLPHINPASSWORD;
        private int _HC_DELPHIN;
        private DateTime _MODIFIEDDATE;
        /// <summary>
        /// Kept beside _MODIFIEDDATE as a separate int. Nothing in this class keeps the two in
        /// step, so a caller that updates one has to set the other itself.
        /// </summary>
        private int _MODIFIEDTIME;
        private string _MODIFIEDBY;
        private DateTime _CREATEDDATE;
        private int _CREATEDTIME;
        private string _CREATEDBY;
        /// <summary>
        /// Second half of the composite key. Two rows with the same _EMPLID are distinct entities
        /// whenever this value differs.
        /// </summary>
        private string _DATAAREAID;
        /// <summary>
        /// Not part of the entity key. Identity inside an object context comes from EMPLID and
        /// DATAAREAID alone, never from this number.
        /// </summary>
        private int _RECID;
        private int _HC_DOLPHIN_SUBMIT;

        /// <summary>
        /// Builds a detached entity in one call by running each property setter through an object
        /// initializer, so the same null checks and change notices apply as for any later
        /// assignment. Every string argument must be non-null. For example, if tITLE is null, the
        /// properties before TITLE get set, then SetValidValue throws a ConstraintException inside
        /// the TITLE setter, and the partly built object is never returned. DEL_EMPLPHOTO_RU and
        /// NOTES have no parameter and stay null.
        /// </summary>
        public static EMPLTABLE CreateEMPLTABLE(string eMPLID, string nAME, string dIMENSION, string dIMENSION2_, string dIMENSION3_, string dIMENSION4_, string tRAINING, string aDDRESS, string pHONE, string pHONELOCAL, string uSERID, string aLTNUM, string zIPCODEID, string cOUNTRYID, string sTATEID, string cOUNTYID, string uRL, string eMAIL, string tELEX, string cELLULARPHONE, string tELEFAX, string cALENDARID, DateTime bIRTHDATE, string aLIAS, string iTEMBUYERGROUPID, string cITY, string sTREET, string pAGER, string sMS, string tITLE, int rEFZIPCODE, string dEL_TITLEID, string dEL_HRMEMPLBANKACCOUNTID, int dEL_PAYVACATIONDURATION_RU, string eMPLGROUPID_RU, int aDVHOLDER_RU, string pERSONALIDCODE_EE, string bANKACCOUNT, int nOTRESIDENT, string uNIONNAME, DateTime dOCUMENTDATE, string dOCUMENTNUM, int pCLGENDER, string pCLLASTNAME, string pCLFIRSTNAME, int pCLINTERNALEXTERNAL, DateTime fUNDEDPENSIONDATE, int fUNDEDPENSION, int eMPLACTIVE, string cOUNTRYID_TAXOFFICE, string pERSONALIDCODE_TAXOFFICE, string pERSONALIDCODE_FOREIGN, string aREACODEID, string pOSTALSTREET, string pOSTALZIPCODEID, string pOSTALCOUNTYID, string pOSTALSTATEID, string pOSTALCITY, string pOSTALCOUNTRYID, string pOSTALAREACODEID, int rECRUITRIGHTS, int iNVALID, int pRINTPAYSLIP, string hCDOLPHINPASSWORD, int hC_DELPHIN, DateTime mODIFIEDDATE, int mODIFIEDTIME, string mODIFIEDBY, DateTime cREATEDDATE, int cREATEDTIME, string cREATEDBY, string dATAAREAID, int rECID, int hC_DOLPHIN_SUBMIT)
        {
            // Assignments run in parameter-list order. The key properties EMPLID and DATAAREAID
            // are set here like any others, which works because the new instance is not yet
            // attached to any context.
            return new EMPLTABLE { 
                EMPLID = eMPLID,  
                NAME = nAME,  
                DIMENSION = dIMENSION, 
                DIMENSION2_ = dIMENSION2_, 
                DIMENSION3_ = dIMENSION3_, 
                DIMENSION4_ = dIMENSION4_, 
                TRAINING = tRAINING, 
                ADDRESS = aDDRESS, 
                PHONE = pHONE, 
                PHONELOCAL = pHONELOCAL, 
                USERID = uSERID, 
                ALTNUM = aLTNUM, 
                ZIPCODEID = zIPCODEID, 
                COUNTRYID = cOUNTRYID, 
                STATEID = sTATEID, 
                COUNTYID = cOUNTYID, 
                URL = uRL, 
                EMAIL = eMAIL, 
                TELEX = tELEX, 
                CELLULARPHONE = cELLULARPHONE, 
                TELEFAX = tELEFAX, 
                CALENDARID = cALENDARID, 
                BIRTHDATE = bIRTHDATE, 
                ALIAS = aLIAS, 
                ITEMBUYERGROUPID = iTEMBUYERGROUPID, 
                CITY = cITY, 
                STREET = sTREET, 
                PAGER = pAGER, 
                SMS = sMS, 
                TITLE = tITLE, 
                REFZIPCODE = rEFZIPCODE, 
                DEL_TITLEID = dEL_TITLEID, 
                DEL_HRMEMPLBANKACCOUNTID = dEL_HRMEMPLBANKACCOUNTID, 
                DEL_PAYVACATIONDURATION_RU = dEL_PAYVACATIONDURATION_RU, 
                EMPLGROUPID_RU = eMPLGROUPID_RU, 
                ADVHOLDER_RU = aDVHOLDER_RU, 
                PERSONALIDCODE_EE = pERSONALIDCODE_EE, 
                BANKACCOUNT = bANKACCOUNT, 
                NOTRESIDENT = nOTRESIDENT, 
                UNIONNAME = uNIONNAME, 
                DOCUMENTDATE = dOCUMENTDATE, 
                DOCUMENTNUM = dOCUMENTNUM, 
                PCLGENDER = pCLGENDER, 
                PCLLASTNAME = pCLLASTNAME, 
                PCLFIRSTNAME = pCLFIRSTNAME, 
                PCLINTERNALEXTERNAL = pCLINTERNALEXTERNAL, 
                FUNDEDPENSIONDATE = fUNDEDPENSIONDATE, 
                FUNDEDPENSION = fUNDEDPENSION, 
                EMPLACTIVE = eMPLACTIVE, 
                COUNTRYID_TAXOFFICE = cOUNTRYID_TAXOFFICE, 
                PERSONALIDCODE_TAXOFFICE = pERSONALIDCODE_TAXOFFICE, 
                PERSONALIDCODE_FOREIGN = pERSONALIDCODE_FOREIGN, 
                AREACODEID = aREACODEID, 
                POSTALSTREET = pOSTALSTREET, 
                POSTALZIPCODEID = pOSTALZIPCODEID, 
                POSTALCOUNTYID = pOSTALCOUNTYID, 
                POSTALSTATEID = pOSTALSTATEID, 
                POSTALCITY = pOSTALCITY, 
                POSTALCOUNTRYID = pOSTALCOUNTRYID, 
                POSTALAREACODEID = pOSTALAREACODEID, 
                RECRUITRIGHTS = rECRUITRIGHTS, 
                INVALID = iNVALID, 
                PRINTPAYSLIP = pRINTPAYSLIP, 
                HCDOLPHINPASSWORD = hCDOLPHINPASSWORD, 
                HC_DELPHIN = hC_DELPHIN, 
                MODIFIEDDATE = mODIFIEDDATE, 
                MODIFIEDTIME = mODIFIEDTIME, 
                MODIFIEDBY = mODIFIEDBY, 
                CREATEDDATE = cREATEDDATE, 
                CREATEDTIME = cREATEDTIME, 
                CREATEDBY = cREATEDBY, 
                DATAAREAID = dATAAREAID, 
                RECID = rECID, 
                HC_DOLPHIN_SUBMIT = hC_DOLPHIN_SUBMIT
             };
        }

        /// <summary>
        /// EntityKeyProperty=true marks EMPLID as one of the two key members; DATAAREAID is the
        /// other. IsNullable=false lines up with the false passed to SetValidValue in the setter.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string EMPLID
        {
            // Getters return the field directly and raise no notice; only the setters talk to the
            // change tracker.
            get
            {
                return this._EMPLID;
            }
            // Unlike most setters in this class, this one checks for equality first. The Entity
            // Framework does not allow a key property of an entity it already tracks as unchanged
            // or modified to change, so skipping same-value writes keeps a harmless reassignment
            // off that path.
            set
            {
                // String != compares content. For example, if _EMPLID holds "E1" and "E1" is
                // assigned again, the test is false and nothing happens. Assigning "E2" instead
                // runs the full Changing, store and Changed sequence.
                if (this._EMPLID != value)
                {
                    // Changing comes before the store so that the tracker can see the state while
                    // the old value is still in the field.
                    this.ReportPropertyChanging("EMPLID");
                    // Passing false declares the column non-nullable. A null value throws
                    // ConstraintException here, after the Changing notice but before the field is
                    // written, so the old key stays in place.
                    this._EMPLID = StructuralObject.SetValidValue(value, false);
                    // Changed comes after the store so that the tracker reads the new value and,
                    // for an attached entity, marks the property modified.
                    this.ReportPropertyChanged("EMPLID");
                }
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string NAME
        {
            get
            {
                return this._NAME;
            }
            // There is no equality guard here. Assigning the value the field already holds still
            // raises both notices and, on an attached entity, marks NAME modified, which puts it
            // into the next update.
            set
            {
                this.ReportPropertyChanging("NAME");
                this._NAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("NAME");
            }
        }

        /// <summary>
        /// DIMENSION and the three numbered variants below are four independent string columns.
        /// Nothing here links their values or requires them to differ from one another.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string DIMENSION
        {
            get
            {
                return this._DIMENSION;
            }
            set
            {
                this.ReportPropertyChanging("DIMENSION");
                this._DIMENSION = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DIMENSION");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string DIMENSION2_
        {
            get
            {
                return this._DIMENSION2_;
            }
            set
            {
                this.ReportPropertyChanging("DIMENSION2_");
                this._DIMENSION2_ = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DIMENSION2_");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string DIMENSION3_
        {
            get
            {
                return this._DIMENSION3_;
            }
            set
            {
                this.ReportPropertyChanging("DIMENSION3_");
                this._DIMENSION3_ = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DIMENSION3_");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string DIMENSION4_
        {
            get
            {
                return this._DIMENSION4_;
            }
            set
            {
                this.ReportPropertyChanging("DIMENSION4_");
                this._DIMENSION4_ = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DIMENSION4_");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string TRAINING
        {
            get
            {
                return this._TRAINING;
            }
            set
            {
                // The name passed to both Report calls must match the property name exactly,
                // because the Entity Framework looks the member up by that string and throws if it
                // is not found. Renaming a property means renaming these string literals with it.
                this.ReportPropertyChanging("TRAINING");
                this._TRAINING = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TRAINING");
            }
        }

        /// <summary>
        /// ADDRESS is a single free-text column. The separate STREET, CITY, ZIPCODEID and related
        /// columns further down are not derived from it, and no setter keeps them consistent with
        /// it.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string ADDRESS
        {
            get
            {
                return this._ADDRESS;
            }
            set
            {
                this.ReportPropertyChanging("ADDRESS");
                this._ADDRESS = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ADDRESS");
            }
        }

        /// <summary>
        /// PHONE and the other contact-number columns (PHONELOCAL, CELLULARPHONE, TELEFAX, TELEX,
        /// PAGER, SMS) are plain strings. Each rejects only null and stores any other characters
        /// exactly as given.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string PHONE
        {
            get
            {
                return this._PHONE;
            }
            set
            {
                this.ReportPropertyChanging("PHONE");
                this._PHONE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PHONE");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string PHONELOCAL
        {
            get
            {
                return this._PHONELOCAL;
            }
            set
            {
                this.ReportPropertyChanging("PHONELOCAL");
                this._PHONELOCAL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PHONELOCAL");
            }
        }

        /// <summary>
        /// USERID is an ordinary non-key column, so nothing in this class stops two employees from
        /// holding the same value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string USERID
        {
            get
            {
                return this._USERID;
            }
            set
            {
                this.ReportPropertyChanging("USERID");
                this._USERID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("USERID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string ALTNUM
        {
            get
            {
                return this._ALTNUM;
            }
            set
            {
                this.ReportPropertyChanging("ALTNUM");
                this._ALTNUM = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ALTNUM");
            }
        }

        /// <summary>
        /// ZIPCODEID is stored as text, while REFZIPCODE further down is an int. The class converts
        /// neither one into the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string ZIPCODEID
        {
            get
            {
                return this._ZIPCODEID;
            }
            set
            {
                this.ReportPropertyChanging("ZIPCODEID");
                this._ZIPCODEID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ZIPCODEID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string COUNTRYID
        {
            get
            {
                return this._COUNTRYID;
            }
            set
            {
                this.ReportPropertyChanging("COUNTRYID");
                this._COUNTRYID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("COUNTRYID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string STATEID
        {
            get
            {
                return this._STATEID;
            }
            set
            {
                this.ReportPropertyChanging("STATEID");
                this._STATEID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("STATEID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string COUNTYID
        {
            get
            {
                return this._COUNTYID;
            }
            set
            {
                this.ReportPropertyChanging("COUNTYID");
                this._COUNTYID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("COUNTYID");
            }
        }

        /// <summary>
        /// URL, like EMAIL below, is stored without any format check, because SetValidValue only
        /// rejects null.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string URL
        {
            get
            {
                return this._URL;
            }
            set
            {
                this.ReportPropertyChanging("URL");
                this._URL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("URL");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string EMAIL
        {
            get
            {
                return this._EMAIL;
            }
            set
            {
                this.ReportPropertyChanging("EMAIL");
                this._EMAIL = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("EMAIL");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string TELEX
        {
            get
            {
                return this._TELEX;
            }
            set
            {
                this.ReportPropertyChanging("TELEX");
                this._TELEX = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TELEX");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string CELLULARPHONE
        {
            get
            {
                return this._CELLULARPHONE;
            }
            set
            {
                this.ReportPropertyChanging("CELLULARPHONE");
                this._CELLULARPHONE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CELLULARPHONE");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string TELEFAX
        {
            get
            {
                return this._TELEFAX;
            }
            set
            {
                this.ReportPropertyChanging("TELEFAX");
                this._TELEFAX = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TELEFAX");
            }
        }

        /// <summary>
        /// Id-suffixed strings such as CALENDARID are stored as text only. The class has no
        /// navigation properties, so changing them neither loads nor checks any related entity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string CALENDARID
        {
            get
            {
                return this._CALENDARID;
            }
            set
            {
                this.ReportPropertyChanging("CALENDARID");
                this._CALENDARID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CALENDARID");
            }
        }

        /// <summary>
        /// DateTime setters call the one-argument SetValidValue, which has no nullability flag
        /// because a DateTime cannot be null. The value is stored unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public DateTime BIRTHDATE
        {
            get
            {
                return this._BIRTHDATE;
            }
            set
            {
                this.ReportPropertyChanging("BIRTHDATE");
                this._BIRTHDATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BIRTHDATE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string ALIAS
        {
            get
            {
                return this._ALIAS;
            }
            set
            {
                this.ReportPropertyChanging("ALIAS");
                this._ALIAS = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ALIAS");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string ITEMBUYERGROUPID
        {
            get
            {
                return this._ITEMBUYERGROUPID;
            }
            set
            {
                this.ReportPropertyChanging("ITEMBUYERGROUPID");
                this._ITEMBUYERGROUPID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ITEMBUYERGROUPID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string CITY
        {
            get
            {
                return this._CITY;
            }
            set
            {
                this.ReportPropertyChanging("CITY");
                this._CITY = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CITY");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string STREET
        {
            get
            {
                return this._STREET;
            }
            set
            {
                this.ReportPropertyChanging("STREET");
                this._STREET = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("STREET");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string PAGER
        {
            get
            {
                return this._PAGER;
            }
            set
            {
                this.ReportPropertyChanging("PAGER");
                this._PAGER = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PAGER");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string SMS
        {
            get
            {
                return this._SMS;
            }
            set
            {
                this.ReportPropertyChanging("SMS");
                this._SMS = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("SMS");
            }
        }

        /// <summary>
        /// TITLE and DEL_TITLEID below are separate columns, and setting one leaves the other as it
        /// was.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string TITLE
        {
            get
            {
                return this._TITLE;
            }
            set
            {
                this.ReportPropertyChanging("TITLE");
                this._TITLE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TITLE");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int REFZIPCODE
        {
            get
            {
                return this._REFZIPCODE;
            }
            set
            {
                this.ReportPropertyChanging("REFZIPCODE");
                this._REFZIPCODE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("REFZIPCODE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string DEL_TITLEID
        {
            get
            {
                return this._DEL_TITLEID;
            }
            set
            {
                this.ReportPropertyChanging("DEL_TITLEID");
                this._DEL_TITLEID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DEL_TITLEID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string DEL_HRMEMPLBANKACCOUNTID
        {
            get
            {
                return this._DEL_HRMEMPLBANKACCOUNTID;
            }
            set
            {
                this.ReportPropertyChanging("DEL_HRMEMPLBANKACCOUNTID");
                this._DEL_HRMEMPLBANKACCOUNTID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DEL_HRMEMPLBANKACCOUNTID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int DEL_PAYVACATIONDURATION_RU
        {
            get
            {
                return this._DEL_PAYVACATIONDURATION_RU;
            }
            set
            {
                this.ReportPropertyChanging("DEL_PAYVACATIONDURATION_RU");
                this._DEL_PAYVACATIONDURATION_RU = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DEL_PAYVACATIONDURATION_RU");
            }
        }

        /// <summary>
        /// IsNullable=true here, unlike the neighbouring properties, so the model accepts a row
        /// with no value for this column.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public byte[] DEL_EMPLPHOTO_RU
        {
            get
            {
                // The getter goes through GetValidValue instead of returning the field. For a byte
                // array this hands the caller a copy, so editing the returned bytes changes
                // neither the entity nor its tracked state. To change the photo, assign a new
                // array through the setter.
                return StructuralObject.GetValidValue(this._DEL_EMPLPHOTO_RU);
            }
            set
            {
                this.ReportPropertyChanging("DEL_EMPLPHOTO_RU");
                // Passing true allows null, so assigning null clears the photo without a
                // ConstraintException. This setter and the NOTES setter are the only two that pass
                // true.
                this._DEL_EMPLPHOTO_RU = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DEL_EMPLPHOTO_RU");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string EMPLGROUPID_RU
        {
            get
            {
                return this._EMPLGROUPID_RU;
            }
            set
            {
                this.ReportPropertyChanging("EMPLGROUPID_RU");
                this._EMPLGROUPID_RU = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("EMPLGROUPID_RU");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int ADVHOLDER_RU
        {
            get
            {
                return this._ADVHOLDER_RU;
            }
            set
            {
                this.ReportPropertyChanging("ADVHOLDER_RU");
                this._ADVHOLDER_RU = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ADVHOLDER_RU");
            }
        }

        /// <summary>
        /// This id-code column and PERSONALIDCODE_TAXOFFICE and PERSONALIDCODE_FOREIGN below are
        /// independent strings. None of their setters validates the content beyond rejecting null.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string PERSONALIDCODE_EE
        {
            get
            {
                return this._PERSONALIDCODE_EE;
            }
            set
            {
                this.ReportPropertyChanging("PERSONALIDCODE_EE");
                this._PERSONALIDCODE_EE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PERSONALIDCODE_EE");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string BANKACCOUNT
        {
            get
            {
                return this._BANKACCOUNT;
            }
            set
            {
                this.ReportPropertyChanging("BANKACCOUNT");
                this._BANKACCOUNT = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("BANKACCOUNT");
            }
        }

        /// <summary>
        /// Int-typed columns such as NOTRESIDENT, EMPLACTIVE and INVALID accept any int. Any
        /// meaning narrower than the full int range has to be kept by callers, not by this class.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int NOTRESIDENT
        {
            get
            {
                return this._NOTRESIDENT;
            }
            set
            {
                this.ReportPropertyChanging("NOTRESIDENT");
                this._NOTRESIDENT = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NOTRESIDENT");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string UNIONNAME
        {
            get
            {
                return this._UNIONNAME;
            }
            set
            {
                this.ReportPropertyChanging("UNIONNAME");
                this._UNIONNAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UNIONNAME");
            }
        }

        /// <summary>
        /// DOCUMENTDATE and DOCUMENTNUM below are set independently. The date cannot be null
        /// because it is a value type, and the number string rejects null in its setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public DateTime DOCUMENTDATE
        {
            get
            {
                return this._DOCUMENTDATE;
            }
            set
            {
                this.ReportPropertyChanging("DOCUMENTDATE");
                this._DOCUMENTDATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DOCUMENTDATE");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string DOCUMENTNUM
        {
            get
            {
                return this._DOCUMENTNUM;
            }
            set
            {
                this.ReportPropertyChanging("DOCUMENTNUM");
                this._DOCUMENTNUM = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("DOCUMENTNUM");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int PCLGENDER
        {
            get
            {
                return this._PCLGENDER;
            }
            set
            {
                this.ReportPropertyChanging("PCLGENDER");
                this._PCLGENDER = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PCLGENDER");
            }
        }

        /// <summary>
        /// PCLLASTNAME and PCLFIRSTNAME are stored apart from NAME. The class never builds one from
        /// the others or checks that they agree.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string PCLLASTNAME
        {
            get
            {
                return this._PCLLASTNAME;
            }
            set
            {
                this.ReportPropertyChanging("PCLLASTNAME");
                this._PCLLASTNAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PCLLASTNAME");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string PCLFIRSTNAME
        {
            get
            {
                return this._PCLFIRSTNAME;
            }
            set
            {
                this.ReportPropertyChanging("PCLFIRSTNAME");
                this._PCLFIRSTNAME = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PCLFIRSTNAME");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int PCLINTERNALEXTERNAL
        {
            get
            {
                return this._PCLINTERNALEXTERNAL;
            }
            set
            {
                this.ReportPropertyChanging("PCLINTERNALEXTERNAL");
                this._PCLINTERNALEXTERNAL = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PCLINTERNALEXTERNAL");
            }
        }

        /// <summary>
        /// This date and the FUNDEDPENSION int below are written by separate setters. No rule in
        /// this class ties one to the other.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public DateTime FUNDEDPENSIONDATE
        {
            get
            {
                return this._FUNDEDPENSIONDATE;
            }
            set
            {
                this.ReportPropertyChanging("FUNDEDPENSIONDATE");
                this._FUNDEDPENSIONDATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FUNDEDPENSIONDATE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int FUNDEDPENSION
        {
            get
            {
                return this._FUNDEDPENSION;
            }
            set
            {
                this.ReportPropertyChanging("FUNDEDPENSION");
                this._FUNDEDPENSION = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FUNDEDPENSION");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int EMPLACTIVE
        {
            get
            {
                return this._EMPLACTIVE;
            }
            set
            {
                this.ReportPropertyChanging("EMPLACTIVE");
                this._EMPLACTIVE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EMPLACTIVE");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string COUNTRYID_TAXOFFICE
        {
            get
            {
                return this._COUNTRYID_TAXOFFICE;
            }
            set
            {
                this.ReportPropertyChanging("COUNTRYID_TAXOFFICE");
                this._COUNTRYID_TAXOFFICE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("COUNTRYID_TAXOFFICE");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string PERSONALIDCODE_TAXOFFICE
        {
            get
            {
                return this._PERSONALIDCODE_TAXOFFICE;
            }
            set
            {
                this.ReportPropertyChanging("PERSONALIDCODE_TAXOFFICE");
                this._PERSONALIDCODE_TAXOFFICE = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PERSONALIDCODE_TAXOFFICE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string PERSONALIDCODE_FOREIGN
        {
            get
            {
                return this._PERSONALIDCODE_FOREIGN;
            }
            set
            {
                this.ReportPropertyChanging("PERSONALIDCODE_FOREIGN");
                this._PERSONALIDCODE_FOREIGN = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("PERSONALIDCODE_FOREIGN");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string AREACODEID
        {
            get
            {
                return this._AREACODEID;
            }
            set
            {
                this.ReportPropertyChanging("AREACODEID");
                this._AREACODEID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("AREACODEID");
            }
        }

        /// <summary>
        /// The POSTAL group mirrors the street, zip, county, state, city, country and area-code
        /// columns above as a second address. Each is its own non-nullable column, and nothing
        /// copies values between the two sets.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string POSTALSTREET
        {
            get
            {
                return this._POSTALSTREET;
            }
            set
            {
                this.ReportPropertyChanging("POSTALSTREET");
                this._POSTALSTREET = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("POSTALSTREET");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string POSTALZIPCODEID
        {
            get
            {
                return this._POSTALZIPCODEID;
            }
            set
            {
                this.ReportPropertyChanging("POSTALZIPCODEID");
                this._POSTALZIPCODEID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("POSTALZIPCODEID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string POSTALCOUNTYID
        {
            get
            {
                return this._POSTALCOUNTYID;
            }
            set
            {
                this.ReportPropertyChanging("POSTALCOUNTYID");
                this._POSTALCOUNTYID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("POSTALCOUNTYID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string POSTALSTATEID
        {
            get
            {
                return this._POSTALSTATEID;
            }
            set
            {
                this.ReportPropertyChanging("POSTALSTATEID");
                this._POSTALSTATEID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("POSTALSTATEID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string POSTALCITY
        {
            get
            {
                return this._POSTALCITY;
            }
            set
            {
                this.ReportPropertyChanging("POSTALCITY");
                this._POSTALCITY = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("POSTALCITY");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string POSTALCOUNTRYID
        {
            get
            {
                return this._POSTALCOUNTRYID;
            }
            set
            {
                this.ReportPropertyChanging("POSTALCOUNTRYID");
                this._POSTALCOUNTRYID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("POSTALCOUNTRYID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string POSTALAREACODEID
        {
            get
            {
                return this._POSTALAREACODEID;
            }
            set
            {
                this.ReportPropertyChanging("POSTALAREACODEID");
                this._POSTALAREACODEID = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("POSTALAREACODEID");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int RECRUITRIGHTS
        {
            get
            {
                return this._RECRUITRIGHTS;
            }
            set
            {
                this.ReportPropertyChanging("RECRUITRIGHTS");
                this._RECRUITRIGHTS = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RECRUITRIGHTS");
            }
        }

        /// <summary>
        /// NOTES is the second nullable column. Its getter returns the field directly because
        /// strings are immutable, unlike the byte-array getter, which goes through GetValidValue.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string NOTES
        {
            get
            {
                return this._NOTES;
            }
            set
            {
                this.ReportPropertyChanging("NOTES");
                // Passing true lets null through, so a cleared note stores null instead of
                // throwing.
                this._NOTES = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NOTES");
            }
        }

        /// <summary>
        /// INVALID is an ordinary data column. Its value does not stop any setter here from running
        /// or make the entity refuse changes.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int INVALID
        {
            get
            {
                return this._INVALID;
            }
            set
            {
                this.ReportPropertyChanging("INVALID");
                this._INVALID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("INVALID");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public int PRINTPAYSLIP
        {
            get
            {
                return this._PRINTPAYSLIP;
            }
            set
            {
                this.ReportPropertyChanging("PRINTPAYSLIP");
                this._PRINTPAYSLIP = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PRINTPAYSLIP");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public string HCDOLPHINPASSWORD
        {
            get
            {
                return this._HCDOLPHINPASSWORD;
            }
            set
            {
                this.ReportPropertyChanging("HCDOLPHINPASSWORD");
                this._HCDOLPHINPASSWORD = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("HCDOLPHINPASSWORD");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int HC_DELPHIN
        {
            get
            {
                return this._HC_DELPHIN;
            }
            set
            {
                this.ReportPropertyChanging("HC_DELPHIN");
                this._HC_DELPHIN = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HC_DELPHIN");
            }
        }

        /// <summary>
        /// MODIFIEDDATE, MODIFIEDTIME and MODIFIEDBY have ordinary setters. The class never fills
        /// them itself, so changing other properties does not update them, and the factory needs
        /// explicit values for all three.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public DateTime MODIFIEDDATE
        {
            get
            {
                return this._MODIFIEDDATE;
            }
            set
            {
                this.ReportPropertyChanging("MODIFIEDDATE");
                this._MODIFIEDDATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MODIFIEDDATE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int MODIFIEDTIME
        {
            get
            {
                return this._MODIFIEDTIME;
            }
            set
            {
                this.ReportPropertyChanging("MODIFIEDTIME");
                this._MODIFIEDTIME = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MODIFIEDTIME");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string MODIFIEDBY
        {
            get
            {
                return this._MODIFIEDBY;
            }
            set
            {
                this.ReportPropertyChanging("MODIFIEDBY");
                this._MODIFIEDBY = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("MODIFIEDBY");
            }
        }

        /// <summary>
        /// Like the MODIFIED columns, the CREATED date, time and user hold only what callers pass
        /// in. Nothing here stamps them when an instance is made.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public DateTime CREATEDDATE
        {
            get
            {
                return this._CREATEDDATE;
            }
            set
            {
                this.ReportPropertyChanging("CREATEDDATE");
                this._CREATEDDATE = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CREATEDDATE");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int CREATEDTIME
        {
            get
            {
                return this._CREATEDTIME;
            }
            set
            {
                this.ReportPropertyChanging("CREATEDTIME");
                this._CREATEDTIME = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CREATEDTIME");
            }
        }

        [DataMember, EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public string CREATEDBY
        {
            get
            {
                return this._CREATEDBY;
            }
            set
            {
                this.ReportPropertyChanging("CREATEDBY");
                this._CREATEDBY = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CREATEDBY");
            }
        }

        /// <summary>
        /// Second key member. Together with EMPLID it forms the identity the context uses to tell
        /// instances apart, so two entities with equal EMPLID and different DATAAREAID are tracked
        /// separately.
        /// </summary>
        [DataMember, EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public string DATAAREAID
        {
            get
            {
                return this._DATAAREAID;
            }
            set
            {
                // This is the same guard as on EMPLID. For example, setting DATAAREAID to its
                // current value on a tracked entity does nothing. A different value goes through
                // SetValidValue and then to the tracker, which does not allow a key change on an
                // entity it tracks as unchanged or modified.
                if (this._DATAAREAID != value)
                {
                    this.ReportPropertyChanging("DATAAREAID");
                    this._DATAAREAID = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("DATAAREAID");
                }
            }
        }

        /// <summary>
        /// RECID has no guard and behaves like any non-key int: writing it on an attached entity
        /// marks it modified even when the value is the same.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int RECID
        {
            get
            {
                return this._RECID;
            }
            set
            {
                this.ReportPropertyChanging("RECID");
                this._RECID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RECID");
            }
        }

        /// <summary>
        /// This is the last entry in the factory's parameter list and initializer. Adding a column
        /// means adding its field, its property, and a matching parameter and initializer entry in
        /// CreateEMPLTABLE.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int HC_DOLPHIN_SUBMIT
        {
            get
            {
                return this._HC_DOLPHIN_SUBMIT;
            }
            set
            {
                this.ReportPropertyChanging("HC_DOLPHIN_SUBMIT");
                this._HC_DOLPHIN_SUBMIT = StructuralObject.SetValidValue(value);
                // Changed is the final step, so a handler that reads HC_DOLPHIN_SUBMIT during this
                // notice already sees the new value.
                this.ReportPropertyChanged("HC_DOLPHIN_SUBMIT");
            }
        }
    }
}
