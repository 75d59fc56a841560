namespace DbUtilityLibrary
{
    using System;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Data.Entity.Core.EntityClient;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelAxapta", Name="EMPLTABLE")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class EMPLTABLE : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new EMPLTABLE object.
        /// </summary>
        /// <param name="eMPLID">Initial value of EMPLID.</param>
        /// <param name="nAME">Initial value of NAME.</param>
        /// <param name="dIMENSION">Initial value of DIMENSION.</param>
        /// <param name="dIMENSION2_">Initial value of DIMENSION2_.</param>
        /// <param name="dIMENSION3_">Initial value of DIMENSION3_.</param>
        /// <param name="dIMENSION4_">Initial value of DIMENSION4_.</param>
        /// <param name="tRAINING">Initial value of TRAINING.</param>
        /// <param name="aDDRESS">Initial value of ADDRESS.</param>
        /// <param name="pHONE">Initial value of PHONE.</param>
        /// <param name="pHONELOCAL">Initial value of PHONELOCAL.</param>
        /// <param name="uSERID">Initial value of USERID.</param>
        /// <param name="aLTNUM">Initial value of ALTNUM.</param>
        /// <param name="zIPCODEID">Initial value of ZIPCODEID.</param>
        /// <param name="cOUNTRYID">Initial value of COUNTRYID.</param>
        /// <param name="sTATEID">Initial value of STATEID.</param>
        /// <param name="cOUNTYID">Initial value of COUNTYID.</param>
        /// <param name="uRL">Initial value of URL.</param>
        /// <param name="eMAIL">Initial value of EMAIL.</param>
        /// <param name="tELEX">Initial value of TELEX.</param>
        /// <param name="cELLULARPHONE">Initial value of CELLULARPHONE.</param>
        /// <param name="tELEFAX">Initial value of TELEFAX.</param>
        /// <param name="cALENDARID">Initial value of CALENDARID.</param>
        /// <param name="bIRTHDATE">Initial value of BIRTHDATE.</param>
        /// <param name="aLIAS">Initial value of ALIAS.</param>
        /// <param name="iTEMBUYERGROUPID">Initial value of ITEMBUYERGROUPID.</param>
        /// <param name="cITY">Initial value of CITY.</param>
        /// <param name="sTREET">Initial value of STREET.</param>
        /// <param name="pAGER">Initial value of PAGER.</param>
        /// <param name="sMS">Initial value of SMS.</param>
        /// <param name="tITLE">Initial value of TITLE.</param>
        /// <param name="rEFZIPCODE">Initial value of REFZIPCODE.</param>
        /// <param name="dEL_TITLEID">Initial value of DEL_TITLEID.</param>
        /// <param name="dEL_HRMEMPLBANKACCOUNTID">Initial value of DEL_HRMEMPLBANKACCOUNTID.</param>
        /// <param name="dEL_PAYVACATIONDURATION_RU">Initial value of DEL_PAYVACATIONDURATION_RU.</param>
        /// <param name="eMPLGROUPID_RU">Initial value of EMPLGROUPID_RU.</param>
        /// <param name="aDVHOLDER_RU">Initial value of ADVHOLDER_RU.</param>
        /// <param name="pERSONALIDCODE_EE">Initial value of PERSONALIDCODE_EE.</param>
        /// <param name="bANKACCOUNT">Initial value of BANKACCOUNT.</param>
        /// <param name="nOTRESIDENT">Initial value of NOTRESIDENT.</param>
        /// <param name="uNIONNAME">Initial value of UNIONNAME.</param>
        /// <param name="dOCUMENTDATE">Initial value of DOCUMENTDATE.</param>
        /// <param name="dOCUMENTNUM">Initial value of DOCUMENTNUM.</param>
        /// <param name="pCLGENDER">Initial value of PCLGENDER.</param>
        /// <param name="pCLLASTNAME">Initial value of PCLLASTNAME.</param>
        /// <param name="pCLFIRSTNAME">Initial value of PCLFIRSTNAME.</param>
        /// <param name="pCLINTERNALEXTERNAL">Initial value of PCLINTERNALEXTERNAL.</param>
        /// <param name="fUNDEDPENSIONDATE">Initial value of FUNDEDPENSIONDATE.</param>
        /// <param name="fUNDEDPENSION">Initial value of FUNDEDPENSION.</param>
        /// <param name="eMPLACTIVE">Initial value of EMPLACTIVE.</param>
        /// <param name="cOUNTRYID_TAXOFFICE">Initial value of COUNTRYID_TAXOFFICE.</param>
        /// <param name="pERSONALIDCODE_TAXOFFICE">Initial value of PERSONALIDCODE_TAXOFFICE.</param>
        /// <param name="pERSONALIDCODE_FOREIGN">Initial value of PERSONALIDCODE_FOREIGN.</param>
        /// <param name="aREACODEID">Initial value of AREACODEID.</param>
        /// <param name="pOSTALSTREET">Initial value of POSTALSTREET.</param>
        /// <param name="pOSTALZIPCODEID">Initial value of POSTALZIPCODEID.</param>
        /// <param name="pOSTALCOUNTYID">Initial value of POSTALCOUNTYID.</param>
        /// <param name="pOSTALSTATEID">Initial value of POSTALSTATEID.</param>
        /// <param name="pOSTALCITY">Initial value of POSTALCITY.</param>
        /// <param name="pOSTALCOUNTRYID">Initial value of POSTALCOUNTRYID.</param>
        /// <param name="pOSTALAREACODEID">Initial value of POSTALAREACODEID.</param>
        /// <param name="rECRUITRIGHTS">Initial value of RECRUITRIGHTS.</param>
        /// <param name="iNVALID">Initial value of INVALID.</param>
        /// <param name="pRINTPAYSLIP">Initial value of PRINTPAYSLIP.</param>
        /// <param name="hCDOLPHINPASSWORD">Initial value of HCDOLPHINPASSWORD.</param>
        /// <param name="hC_DELPHIN">Initial value of HC_DELPHIN.</param>
        /// <param name="mODIFIEDDATE">Initial value of MODIFIEDDATE.</param>
        /// <param name="mODIFIEDTIME">Initial value of MODIFIEDTIME.</param>
        /// <param name="mODIFIEDBY">Initial value of MODIFIEDBY.</param>
        /// <param name="cREATEDDATE">Initial value of CREATEDDATE.</param>
        /// <param name="cREATEDTIME">Initial value of CREATEDTIME.</param>
        /// <param name="cREATEDBY">Initial value of CREATEDBY.</param>
        /// <param name="dATAAREAID">Initial value of DATAAREAID.</param>
        /// <param name="rECID">Initial value of RECID.</param>
        public static EMPLTABLE CreateEMPLTABLE(global::System.String eMPLID, global::System.String nAME, global::System.String dIMENSION, global::System.String dIMENSION2_, global::System.String dIMENSION3_, global::System.String dIMENSION4_, global::System.String tRAINING, global::System.String aDDRESS, global::System.String pHONE, global::System.String pHONELOCAL, global::System.String uSERID, global::System.String aLTNUM, global::System.String zIPCODEID, global::System.String cOUNTRYID, global::System.String sTATEID, global::System.String cOUNTYID, global::System.String uRL, global::System.String eMAIL, global::System.String tELEX, global::System.String cELLULARPHONE, global::System.String tELEFAX, global::System.String cALENDARID, global::System.DateTime bIRTHDATE, global::System.String aLIAS, global::System.String iTEMBUYERGROUPID, global::System.String cITY, global::System.String sTREET, global::System.String pAGER, global::System.String sMS, global::System.String tITLE, global::System.Int32 rEFZIPCODE, global::System.String dEL_TITLEID, global::System.String dEL_HRMEMPLBANKACCOUNTID, global::System.Int32 dEL_PAYVACATIONDURATION_RU, global::System.String eMPLGROUPID_RU, global::System.Int32 aDVHOLDER_RU, global::System.String pERSONALIDCODE_EE, global::System.String bANKACCOUNT, global::System.Int32 nOTRESIDENT, global::System.String uNIONNAME, global::System.DateTime dOCUMENTDATE, global::System.String dOCUMENTNUM, global::System.Int32 pCLGENDER, global::System.String pCLLASTNAME, global::System.String pCLFIRSTNAME, global::System.Int32 pCLINTERNALEXTERNAL, global::System.DateTime fUNDEDPENSIONDATE, global::System.Int32 fUNDEDPENSION, global::System.Int32 eMPLACTIVE, global::System.String cOUNTRYID_TAXOFFICE, global::System.String pERSONALIDCODE_TAXOFFICE, global::System.String pERSONALIDCODE_FOREIGN, global::System.String aREACODEID, global::System.String pOSTALSTREET, global::System.String pOSTALZIPCODEID, global::System.String pOSTALCOUNTYID, global::System.String pOSTALSTATEID, global::System.String pOSTALCITY, global::System.String pOSTALCOUNTRYID, global::System.String pOSTALAREACODEID, global::System.Int32 rECRUITRIGHTS, global::System.Int32 iNVALID, global::System.Int32 pRINTPAYSLIP, global::System.String hCDOLPHINPASSWORD, global::System.Int32 hC_DELPHIN, global::System.DateTime mODIFIEDDATE, global::System.Int32 mODIFIEDTIME, global::System.String mODIFIEDBY, global::System.DateTime cREATEDDATE, global::System.Int32 cREATEDTIME, global::System.String cREATEDBY, global::System.String dATAAREAID, global::System.Int32 rECID)
        {
            EMPLTABLE eMPLTABLE = new EMPLTABLE();
            eMPLTABLE.EMPLID = eMPLID;
            eMPLTABLE.NAME = nAME;
            eMPLTABLE.DIMENSION = dIMENSION;
            eMPLTABLE.DIMENSION2_ = dIMENSION2_;
            eMPLTABLE.DIMENSION3_ = dIMENSION3_;
            eMPLTABLE.DIMENSION4_ = dIMENSION4_;
            eMPLTABLE.TRAINING = tRAINING;
            eMPLTABLE.ADDRESS = aDDRESS;
            eMPLTABLE.PHONE = pHONE;
            eMPLTABLE.PHONELOCAL = pHONELOCAL;
            eMPLTABLE.USERID = uSERID;
            eMPLTABLE.ALTNUM = aLTNUM;
            eMPLTABLE.ZIPCODEID = zIPCODEID;
            eMPLTABLE.COUNTRYID = cOUNTRYID;
            eMPLTABLE.STATEID = sTATEID;
            eMPLTABLE.COUNTYID = cOUNTYID;
            eMPLTABLE.URL = uRL;
            eMPLTABLE.EMAIL = eMAIL;
            eMPLTABLE.TELEX = tELEX;
            eMPLTABLE.CELLULARPHONE = cELLULARPHONE;
            eMPLTABLE.TELEFAX = tELEFAX;
            eMPLTABLE.CALENDARID = cALENDARID;
            eMPLTABLE.BIRTHDATE = bIRTHDATE;
            eMPLTABLE.ALIAS = aLIAS;
            eMPLTABLE.ITEMBUYERGROUPID = iTEMBUYERGROUPID;
            eMPLTABLE.CITY = cITY;
            eMPLTABLE.STREET = sTREET;
            eMPLTABLE.PAGER = pAGER;
            eMPLTABLE.SMS = sMS;
            eMPLTABLE.TITLE = tITLE;
            eMPLTABLE.REFZIPCODE = rEFZIPCODE;
            eMPLTABLE.DEL_TITLEID = dEL_TITLEID;
            eMPLTABLE.DEL_HRMEMPLBANKACCOUNTID = dEL_HRMEMPLBANKACCOUNTID;
            eMPLTABLE.DEL_PAYVACATIONDURATION_RU = dEL_PAYVACATIONDURATION_RU;
            eMPLTABLE.EMPLGROUPID_RU = eMPLGROUPID_RU;
            eMPLTABLE.ADVHOLDER_RU = aDVHOLDER_RU;
            eMPLTABLE.PERSONALIDCODE_EE = pERSONALIDCODE_EE;
            eMPLTABLE.BANKACCOUNT = bANKACCOUNT;
            eMPLTABLE.NOTRESIDENT = nOTRESIDENT;
            eMPLTABLE.UNIONNAME = uNIONNAME;
            eMPLTABLE.DOCUMENTDATE = dOCUMENTDATE;
            eMPLTABLE.DOCUMENTNUM = dOCUMENTNUM;
            eMPLTABLE.PCLGENDER = pCLGENDER;
            eMPLTABLE.PCLLASTNAME = pCLLASTNAME;
            eMPLTABLE.PCLFIRSTNAME = pCLFIRSTNAME;
            eMPLTABLE.PCLINTERNALEXTERNAL = pCLINTERNALEXTERNAL;
            eMPLTABLE.FUNDEDPENSIONDATE = fUNDEDPENSIONDATE;
            eMPLTABLE.FUNDEDPENSION = fUNDEDPENSION;
            eMPLTABLE.EMPLACTIVE = eMPLACTIVE;
            eMPLTABLE.COUNTRYID_TAXOFFICE = cOUNTRYID_TAXOFFICE;
            eMPLTABLE.PERSONALIDCODE_TAXOFFICE = pERSONALIDCODE_TAXOFFICE;
            eMPLTABLE.PERSONALIDCODE_FOREIGN = pERSONALIDCODE_FOREIGN;
            eMPLTABLE.AREACODEID = aREACODEID;
            eMPLTABLE.POSTALSTREET = pOSTALSTREET;
            eMPLTABLE.POSTALZIPCODEID = pOSTALZIPCODEID;
            eMPLTABLE.POSTALCOUNTYID = pOSTALCOUNTYID;
            eMPLTABLE.POSTALSTATEID = pOSTALSTATEID;
            eMPLTABLE.POSTALCITY = pOSTALCITY;
            eMPLTABLE.POSTALCOUNTRYID = pOSTALCOUNTRYID;
            eMPLTABLE.POSTALAREACODEID = pOSTALAREACODEID;
            eMPLTABLE.RECRUITRIGHTS = rECRUITRIGHTS;
            eMPLTABLE.INVALID = iNVALID;
            eMPLTABLE.PRINTPAYSLIP = pRINTPAYSLIP;
            eMPLTABLE.HCDOLPHINPASSWORD = hCDOLPHINPASSWORD;
            eMPLTABLE.HC_DELPHIN = hC_DELPHIN;
            eMPLTABLE.MODIFIEDDATE = mODIFIEDDATE;
            eMPLTABLE.MODIFIEDTIME = mODIFIEDTIME;
            eMPLTABLE.MODIFIEDBY = mODIFIEDBY;
            eMPLTABLE.CREATEDDATE = cREATEDDATE;
            eMPLTABLE.CREATEDTIME = cREATEDTIME;
            eMPLTABLE.CREATEDBY = cREATEDBY;
            eMPLTABLE.DATAAREAID = dATAAREAID;
            eMPLTABLE.RECID = rECID;
            return eMPLTABLE;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EMPLID
        {
            get
            {
                return _EMPLID;
            }
            set
            {
                if (_EMPLID != value)
                {
                    OnEMPLIDChanging(value);
                    ReportPropertyChanging("EMPLID");
                    _EMPLID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EMPLID");
                    OnEMPLIDChanged();
                }
            }
        }
        private global::System.String _EMPLID;
        private global::System.String _NAME;
        private global::System.String _DIMENSION;
        private global::System.String _DIMENSION2_;
        private global::System.String _DIMENSION3_;
        private global::System.String _DIMENSION4_;
        private global::System.String _TRAINING;
        private global::System.String _ADDRESS;
        private global::System.String _PHONE;
        private global::System.String _PHONELOCAL;
        private global::System.String _USERID;
        private global::System.String _ALTNUM;
        private global::System.String _ZIPCODEID;
        private global::System.String _COUNTRYID;
        private global::System.String _STATEID;
        private global::System.String _COUNTYID;
        private global::System.String _URL;
        private global::System.String _EMAIL;
        private global::System.String _TELEX;
        private global::System.String _CELLULARPHONE;
        private global::System.String _TELEFAX;
        private global::System.String _CALENDARID;
        private global::System.DateTime _BIRTHDATE;
        private global::System.String _ALIAS;
        private global::System.String _ITEMBUYERGROUPID;
        private global::System.String _CITY;
        private global::System.String _STREET;
        private global::System.String _PAGER;
        private global::System.String _SMS;
        private global::System.String _TITLE;
        private global::System.Int32 _REFZIPCODE;
        private global::System.String _DEL_TITLEID;
        private global::System.String _DEL_HRMEMPLBANKACCOUNTID;
        private global::System.Int32 _DEL_PAYVACATIONDURATION_RU;
        private global::System.Byte[] _DEL_EMPLPHOTO_RU;
        private global::System.String _EMPLGROUPID_RU;
        private global::System.Int32 _ADVHOLDER_RU;
        private global::System.String _PERSONALIDCODE_EE;
        private global::System.String _BANKACCOUNT;
        private global::System.Int32 _NOTRESIDENT;
        private global::System.String _UNIONNAME;
        private global::System.DateTime _DOCUMENTDATE;
        private global::System.String _DOCUMENTNUM;
        private global::System.Int32 _PCLGENDER;
        private global::System.String _PCLLASTNAME;
        private global::System.String _PCLFIRSTNAME;
        private global::System.Int32 _PCLINTERNALEXTERNAL;
        private global::System.DateTime _FUNDEDPENSIONDATE;
        private global::System.Int32 _FUNDEDPENSION;
        private global::System.Int32 _EMPLACTIVE;
        private global::System.String _COUNTRYID_TAXOFFICE;
        private global::System.String _PERSONALIDCODE_TAXOFFICE;
        private global::System.String _PERSONALIDCODE_FOREIGN;
        private global::System.String _AREACODEID;
        private global::System.String _POSTALSTREET;
        private global::System.String _POSTALZIPCODEID;
        private global::System.String _POSTALCOUNTYID;
        private global::System.String _POSTALSTATEID;
        private global::System.String _POSTALCITY;
        private global::System.String _POSTALCOUNTRYID;
        private global::System.String _POSTALAREACODEID;
        private global::System.Int32 _RECRUITRIGHTS;
        private global::System.String _NOTES;
        private global::System.Int32 _INVALID;
        private global::System.Int32 _PRINTPAYSLIP;
        private global::System.String _HCDOLPHINPASSWORD;
        private global::System.Int32 _HC_DELPHIN;
        private global::System.DateTime _MODIFIEDDATE;
        private global::System.Int32 _MODIFIEDTIME;
        private global::System.String _MODIFIEDBY;
        private global::System.DateTime _CREATEDDATE;
        private global::System.Int32 _CREATEDTIME;
        private global::System.String _CREATEDBY;
        private global::System.String _DATAAREAID;
        private global::System.Int32 _RECID;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NAME
        {
            get
            {
                return _NAME;
            }
            set
            {
                OnNAMEChanging(value);
                ReportPropertyChanging("NAME");
                _NAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NAME");
                OnNAMEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DIMENSION
        {
            get
            {
                return _DIMENSION;
            }
            set
            {
                OnDIMENSIONChanging(value);
                ReportPropertyChanging("DIMENSION");
                _DIMENSION = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DIMENSION");
                OnDIMENSIONChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DIMENSION2_
        {
            get
            {
                return _DIMENSION2_;
            }
            set
            {
                OnDIMENSION2_Changing(value);
                ReportPropertyChanging("DIMENSION2_");
                _DIMENSION2_ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DIMENSION2_");
                OnDIMENSION2_Changed();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DIMENSION3_
        {
            get
            {
                return _DIMENSION3_;
            }
            set
            {
                OnDIMENSION3_Changing(value);
                ReportPropertyChanging("DIMENSION3_");
                _DIMENSION3_ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DIMENSION3_");
                OnDIMENSION3_Changed();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DIMENSION4_
        {
            get
            {
                return _DIMENSION4_;
            }
            set
            {
                OnDIMENSION4_Changing(value);
                ReportPropertyChanging("DIMENSION4_");
                _DIMENSION4_ = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DIMENSION4_");
                OnDIMENSION4_Changed();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TRAINING
        {
            get
            {
                return _TRAINING;
            }
            set
            {
                OnTRAININGChanging(value);
                ReportPropertyChanging("TRAINING");
                _TRAINING = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TRAINING");
                OnTRAININGChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ADDRESS
        {
            get
            {
                return _ADDRESS;
            }
            set
            {
                OnADDRESSChanging(value);
                ReportPropertyChanging("ADDRESS");
                _ADDRESS = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ADDRESS");
                OnADDRESSChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PHONE
        {
            get
            {
                return _PHONE;
            }
            set
            {
                OnPHONEChanging(value);
                ReportPropertyChanging("PHONE");
                _PHONE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PHONE");
                OnPHONEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PHONELOCAL
        {
            get
            {
                return _PHONELOCAL;
            }
            set
            {
                OnPHONELOCALChanging(value);
                ReportPropertyChanging("PHONELOCAL");
                _PHONELOCAL = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PHONELOCAL");
                OnPHONELOCALChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String USERID
        {
            get
            {
                return _USERID;
            }
            set
            {
                OnUSERIDChanging(value);
                ReportPropertyChanging("USERID");
                _USERID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("USERID");
                OnUSERIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ALTNUM
        {
            get
            {
                return _ALTNUM;
            }
            set
            {
                OnALTNUMChanging(value);
                ReportPropertyChanging("ALTNUM");
                _ALTNUM = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ALTNUM");
                OnALTNUMChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ZIPCODEID
        {
            get
            {
                return _ZIPCODEID;
            }
            set
            {
                OnZIPCODEIDChanging(value);
                ReportPropertyChanging("ZIPCODEID");
                _ZIPCODEID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ZIPCODEID");
                OnZIPCODEIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String COUNTRYID
        {
            get
            {
                return _COUNTRYID;
            }
            set
            {
                OnCOUNTRYIDChanging(value);
                ReportPropertyChanging("COUNTRYID");
                _COUNTRYID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("COUNTRYID");
                OnCOUNTRYIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String STATEID
        {
            get
            {
                return _STATEID;
            }
            set
            {
                OnSTATEIDChanging(value);
                ReportPropertyChanging("STATEID");
                _STATEID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("STATEID");
                OnSTATEIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String COUNTYID
        {
            get
            {
                return _COUNTYID;
            }
            set
            {
                OnCOUNTYIDChanging(value);
                ReportPropertyChanging("COUNTYID");
                _COUNTYID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("COUNTYID");
                OnCOUNTYIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String URL
        {
            get
            {
                return _URL;
            }
            set
            {
                OnURLChanging(value);
                ReportPropertyChanging("URL");
                _URL = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("URL");
                OnURLChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EMAIL
        {
            get
            {
                return _EMAIL;
            }
            set
            {
                OnEMAILChanging(value);
                ReportPropertyChanging("EMAIL");
                _EMAIL = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EMAIL");
                OnEMAILChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TELEX
        {
            get
            {
                return _TELEX;
            }
            set
            {
                OnTELEXChanging(value);
                ReportPropertyChanging("TELEX");
                _TELEX = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TELEX");
                OnTELEXChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CELLULARPHONE
        {
            get
            {
                return _CELLULARPHONE;
            }
            set
            {
                OnCELLULARPHONEChanging(value);
                ReportPropertyChanging("CELLULARPHONE");
                _CELLULARPHONE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CELLULARPHONE");
                OnCELLULARPHONEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TELEFAX
        {
            get
            {
                return _TELEFAX;
            }
            set
            {
                OnTELEFAXChanging(value);
                ReportPropertyChanging("TELEFAX");
                _TELEFAX = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TELEFAX");
                OnTELEFAXChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CALENDARID
        {
            get
            {
                return _CALENDARID;
            }
            set
            {
                OnCALENDARIDChanging(value);
                ReportPropertyChanging("CALENDARID");
                _CALENDARID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CALENDARID");
                OnCALENDARIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime BIRTHDATE
        {
            get
            {
                return _BIRTHDATE;
            }
            set
            {
                OnBIRTHDATEChanging(value);
                ReportPropertyChanging("BIRTHDATE");
                _BIRTHDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BIRTHDATE");
                OnBIRTHDATEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ALIAS
        {
            get
            {
                return _ALIAS;
            }
            set
            {
                OnALIASChanging(value);
                ReportPropertyChanging("ALIAS");
                _ALIAS = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ALIAS");
                OnALIASChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ITEMBUYERGROUPID
        {
            get
            {
                return _ITEMBUYERGROUPID;
            }
            set
            {
                OnITEMBUYERGROUPIDChanging(value);
                ReportPropertyChanging("ITEMBUYERGROUPID");
                _ITEMBUYERGROUPID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ITEMBUYERGROUPID");
                OnITEMBUYERGROUPIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CITY
        {
            get
            {
                return _CITY;
            }
            set
            {
                OnCITYChanging(value);
                ReportPropertyChanging("CITY");
                _CITY = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CITY");
                OnCITYChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String STREET
        {
            get
            {
                return _STREET;
            }
            set
            {
                OnSTREETChanging(value);
                ReportPropertyChanging("STREET");
                _STREET = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("STREET");
                OnSTREETChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PAGER
        {
            get
            {
                return _PAGER;
            }
            set
            {
                OnPAGERChanging(value);
                ReportPropertyChanging("PAGER");
                _PAGER = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PAGER");
                OnPAGERChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SMS
        {
            get
            {
                return _SMS;
            }
            set
            {
                OnSMSChanging(value);
                ReportPropertyChanging("SMS");
                _SMS = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("SMS");
                OnSMSChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TITLE
        {
            get
            {
                return _TITLE;
            }
            set
            {
                OnTITLEChanging(value);
                ReportPropertyChanging("TITLE");
                _TITLE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TITLE");
                OnTITLEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 REFZIPCODE
        {
            get
            {
                return _REFZIPCODE;
            }
            set
            {
                OnREFZIPCODEChanging(value);
                ReportPropertyChanging("REFZIPCODE");
                _REFZIPCODE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("REFZIPCODE");
                OnREFZIPCODEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DEL_TITLEID
        {
            get
            {
                return _DEL_TITLEID;
            }
            set
            {
                OnDEL_TITLEIDChanging(value);
                ReportPropertyChanging("DEL_TITLEID");
                _DEL_TITLEID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DEL_TITLEID");
                OnDEL_TITLEIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DEL_HRMEMPLBANKACCOUNTID
        {
            get
            {
                return _DEL_HRMEMPLBANKACCOUNTID;
            }
            set
            {
                OnDEL_HRMEMPLBANKACCOUNTIDChanging(value);
                ReportPropertyChanging("DEL_HRMEMPLBANKACCOUNTID");
                _DEL_HRMEMPLBANKACCOUNTID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DEL_HRMEMPLBANKACCOUNTID");
                OnDEL_HRMEMPLBANKACCOUNTIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 DEL_PAYVACATIONDURATION_RU
        {
            get
            {
                return _DEL_PAYVACATIONDURATION_RU;
            }
            set
            {
                OnDEL_PAYVACATIONDURATION_RUChanging(value);
                ReportPropertyChanging("DEL_PAYVACATIONDURATION_RU");
                _DEL_PAYVACATIONDURATION_RU = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DEL_PAYVACATIONDURATION_RU");
                OnDEL_PAYVACATIONDURATION_RUChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] DEL_EMPLPHOTO_RU
        {
            get
            {
                return StructuralObject.GetValidValue(_DEL_EMPLPHOTO_RU);
            }
            set
            {
                OnDEL_EMPLPHOTO_RUChanging(value);
                ReportPropertyChanging("DEL_EMPLPHOTO_RU");
                _DEL_EMPLPHOTO_RU = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DEL_EMPLPHOTO_RU");
                OnDEL_EMPLPHOTO_RUChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EMPLGROUPID_RU
        {
            get
            {
                return _EMPLGROUPID_RU;
            }
            set
            {
                OnEMPLGROUPID_RUChanging(value);
                ReportPropertyChanging("EMPLGROUPID_RU");
                _EMPLGROUPID_RU = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EMPLGROUPID_RU");
                OnEMPLGROUPID_RUChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ADVHOLDER_RU
        {
            get
            {
                return _ADVHOLDER_RU;
            }
            set
            {
                OnADVHOLDER_RUChanging(value);
                ReportPropertyChanging("ADVHOLDER_RU");
                _ADVHOLDER_RU = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ADVHOLDER_RU");
                OnADVHOLDER_RUChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PERSONALIDCODE_EE
        {
            get
            {
                return _PERSONALIDCODE_EE;
            }
            set
            {
                OnPERSONALIDCODE_EEChanging(value);
                ReportPropertyChanging("PERSONALIDCODE_EE");
                _PERSONALIDCODE_EE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PERSONALIDCODE_EE");
                OnPERSONALIDCODE_EEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String BANKACCOUNT
        {
            get
            {
                return _BANKACCOUNT;
            }
            set
            {
                OnBANKACCOUNTChanging(value);
                ReportPropertyChanging("BANKACCOUNT");
                _BANKACCOUNT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("BANKACCOUNT");
                OnBANKACCOUNTChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 NOTRESIDENT
        {
            get
            {
                return _NOTRESIDENT;
            }
            set
            {
                OnNOTRESIDENTChanging(value);
                ReportPropertyChanging("NOTRESIDENT");
                _NOTRESIDENT = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NOTRESIDENT");
                OnNOTRESIDENTChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String UNIONNAME
        {
            get
            {
                return _UNIONNAME;
            }
            set
            {
                OnUNIONNAMEChanging(value);
                ReportPropertyChanging("UNIONNAME");
                _UNIONNAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UNIONNAME");
                OnUNIONNAMEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime DOCUMENTDATE
        {
            get
            {
                return _DOCUMENTDATE;
            }
            set
            {
                OnDOCUMENTDATEChanging(value);
                ReportPropertyChanging("DOCUMENTDATE");
                _DOCUMENTDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DOCUMENTDATE");
                OnDOCUMENTDATEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DOCUMENTNUM
        {
            get
            {
                return _DOCUMENTNUM;
            }
            set
            {
                OnDOCUMENTNUMChanging(value);
                ReportPropertyChanging("DOCUMENTNUM");
                _DOCUMENTNUM = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DOCUMENTNUM");
                OnDOCUMENTNUMChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PCLGENDER
        {
            get
            {
                return _PCLGENDER;
            }
            set
            {
                OnPCLGENDERChanging(value);
                ReportPropertyChanging("PCLGENDER");
                _PCLGENDER = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PCLGENDER");
                OnPCLGENDERChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PCLLASTNAME
        {
            get
            {
                return _PCLLASTNAME;
            }
            set
            {
                OnPCLLASTNAMEChanging(value);
                ReportPropertyChanging("PCLLASTNAME");
                _PCLLASTNAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PCLLASTNAME");
                OnPCLLASTNAMEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PCLFIRSTNAME
        {
            get
            {
                return _PCLFIRSTNAME;
            }
            set
            {
                OnPCLFIRSTNAMEChanging(value);
                ReportPropertyChanging("PCLFIRSTNAME");
                _PCLFIRSTNAME = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PCLFIRSTNAME");
                OnPCLFIRSTNAMEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PCLINTERNALEXTERNAL
        {
            get
            {
                return _PCLINTERNALEXTERNAL;
            }
            set
            {
                OnPCLINTERNALEXTERNALChanging(value);
                ReportPropertyChanging("PCLINTERNALEXTERNAL");
                _PCLINTERNALEXTERNAL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PCLINTERNALEXTERNAL");
                OnPCLINTERNALEXTERNALChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime FUNDEDPENSIONDATE
        {
            get
            {
                return _FUNDEDPENSIONDATE;
            }
            set
            {
                OnFUNDEDPENSIONDATEChanging(value);
                ReportPropertyChanging("FUNDEDPENSIONDATE");
                _FUNDEDPENSIONDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FUNDEDPENSIONDATE");
                OnFUNDEDPENSIONDATEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 FUNDEDPENSION
        {
            get
            {
                return _FUNDEDPENSION;
            }
            set
            {
                OnFUNDEDPENSIONChanging(value);
                ReportPropertyChanging("FUNDEDPENSION");
                _FUNDEDPENSION = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FUNDEDPENSION");
                OnFUNDEDPENSIONChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EMPLACTIVE
        {
            get
            {
                return _EMPLACTIVE;
            }
            set
            {
                OnEMPLACTIVEChanging(value);
                ReportPropertyChanging("EMPLACTIVE");
                _EMPLACTIVE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EMPLACTIVE");
                OnEMPLACTIVEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String COUNTRYID_TAXOFFICE
        {
            get
            {
                return _COUNTRYID_TAXOFFICE;
            }
            set
            {
                OnCOUNTRYID_TAXOFFICEChanging(value);
                ReportPropertyChanging("COUNTRYID_TAXOFFICE");
                _COUNTRYID_TAXOFFICE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("COUNTRYID_TAXOFFICE");
                OnCOUNTRYID_TAXOFFICEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PERSONALIDCODE_TAXOFFICE
        {
            get
            {
                return _PERSONALIDCODE_TAXOFFICE;
            }
            set
            {
                OnPERSONALIDCODE_TAXOFFICEChanging(value);
                ReportPropertyChanging("PERSONALIDCODE_TAXOFFICE");
                _PERSONALIDCODE_TAXOFFICE = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PERSONALIDCODE_TAXOFFICE");
                OnPERSONALIDCODE_TAXOFFICEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PERSONALIDCODE_FOREIGN
        {
            get
            {
                return _PERSONALIDCODE_FOREIGN;
            }
            set
            {
                OnPERSONALIDCODE_FOREIGNChanging(value);
                ReportPropertyChanging("PERSONALIDCODE_FOREIGN");
                _PERSONALIDCODE_FOREIGN = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PERSONALIDCODE_FOREIGN");
                OnPERSONALIDCODE_FOREIGNChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AREACODEID
        {
            get
            {
                return _AREACODEID;
            }
            set
            {
                OnAREACODEIDChanging(value);
                ReportPropertyChanging("AREACODEID");
                _AREACODEID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AREACODEID");
                OnAREACODEIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String POSTALSTREET
        {
            get
            {
                return _POSTALSTREET;
            }
            set
            {
                OnPOSTALSTREETChanging(value);
                ReportPropertyChanging("POSTALSTREET");
                _POSTALSTREET = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("POSTALSTREET");
                OnPOSTALSTREETChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String POSTALZIPCODEID
        {
            get
            {
                return _POSTALZIPCODEID;
            }
            set
            {
                OnPOSTALZIPCODEIDChanging(value);
                ReportPropertyChanging("POSTALZIPCODEID");
                _POSTALZIPCODEID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("POSTALZIPCODEID");
                OnPOSTALZIPCODEIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String POSTALCOUNTYID
        {
            get
            {
                return _POSTALCOUNTYID;
            }
            set
            {
                OnPOSTALCOUNTYIDChanging(value);
                ReportPropertyChanging("POSTALCOUNTYID");
                _POSTALCOUNTYID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("POSTALCOUNTYID");
                OnPOSTALCOUNTYIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String POSTALSTATEID
        {
            get
            {
                return _POSTALSTATEID;
            }
            set
            {
                OnPOSTALSTATEIDChanging(value);
                ReportPropertyChanging("POSTALSTATEID");
                _POSTALSTATEID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("POSTALSTATEID");
                OnPOSTALSTATEIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String POSTALCITY
        {
            get
            {
                return _POSTALCITY;
            }
            set
            {
                OnPOSTALCITYChanging(value);
                ReportPropertyChanging("POSTALCITY");
                _POSTALCITY = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("POSTALCITY");
                OnPOSTALCITYChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String POSTALCOUNTRYID
        {
            get
            {
                return _POSTALCOUNTRYID;
            }
            set
            {
                OnPOSTALCOUNTRYIDChanging(value);
                ReportPropertyChanging("POSTALCOUNTRYID");
                _POSTALCOUNTRYID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("POSTALCOUNTRYID");
                OnPOSTALCOUNTRYIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String POSTALAREACODEID
        {
            get
            {
                return _POSTALAREACODEID;
            }
            set
            {
                OnPOSTALAREACODEIDChanging(value);
                ReportPropertyChanging("POSTALAREACODEID");
                _POSTALAREACODEID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("POSTALAREACODEID");
                OnPOSTALAREACODEIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RECRUITRIGHTS
        {
            get
            {
                return _RECRUITRIGHTS;
            }
            set
            {
                OnRECRUITRIGHTSChanging(value);
                ReportPropertyChanging("RECRUITRIGHTS");
                _RECRUITRIGHTS = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RECRUITRIGHTS");
                OnRECRUITRIGHTSChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NOTES
        {
            get
            {
                return _NOTES;
            }
            set
            {
                OnNOTESChanging(value);
                ReportPropertyChanging("NOTES");
                _NOTES = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTES");
                OnNOTESChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 INVALID
        {
            get
            {
                return _INVALID;
            }
            set
            {
                OnINVALIDChanging(value);
                ReportPropertyChanging("INVALID");
                _INVALID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("INVALID");
                OnINVALIDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PRINTPAYSLIP
        {
            get
            {
                return _PRINTPAYSLIP;
            }
            set
            {
                OnPRINTPAYSLIPChanging(value);
                ReportPropertyChanging("PRINTPAYSLIP");
                _PRINTPAYSLIP = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PRINTPAYSLIP");
                OnPRINTPAYSLIPChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String HCDOLPHINPASSWORD
        {
            get
            {
                return _HCDOLPHINPASSWORD;
            }
            set
            {
                OnHCDOLPHINPASSWORDChanging(value);
                ReportPropertyChanging("HCDOLPHINPASSWORD");
                _HCDOLPHINPASSWORD = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("HCDOLPHINPASSWORD");
                OnHCDOLPHINPASSWORDChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 HC_DELPHIN
        {
            get
            {
                return _HC_DELPHIN;
            }
            set
            {
                OnHC_DELPHINChanging(value);
                ReportPropertyChanging("HC_DELPHIN");
                _HC_DELPHIN = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HC_DELPHIN");
                OnHC_DELPHINChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime MODIFIEDDATE
        {
            get
            {
                return _MODIFIEDDATE;
            }
            set
            {
                OnMODIFIEDDATEChanging(value);
                ReportPropertyChanging("MODIFIEDDATE");
                _MODIFIEDDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MODIFIEDDATE");
                OnMODIFIEDDATEChanged();
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MODIFIEDTIME
        {
            get
            {
                return _MODIFIEDTIME;
            }
            set
            {
                OnMODIFIEDTIMEChanging(value);
                ReportPropertyChanging("MODIFIEDTIME");
                _MODIFIEDTIME = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MODIFIEDTIME");
                OnMODIFIEDTIMEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MODIFIEDBY
        {
            get
            {
                return _MODIFIEDBY;
            }
            set
            {
                OnMODIFIEDBYChanging(value);
                ReportPropertyChanging("MODIFIEDBY");
                _MODIFIEDBY = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("MODIFIEDBY");
                OnMODIFIEDBYChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CREATEDDATE
        {
            get
            {
                return _CREATEDDATE;
            }
            set
            {
                OnCREATEDDATEChanging(value);
                ReportPropertyChanging("CREATEDDATE");
                _CREATEDDATE = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CREATEDDATE");
                OnCREATEDDATEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CREATEDTIME
        {
            get
            {
                return _CREATEDTIME;
            }
            set
            {
                OnCREATEDTIMEChanging(value);
                ReportPropertyChanging("CREATEDTIME");
                _CREATEDTIME = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CREATEDTIME");
                OnCREATEDTIMEChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CREATEDBY
        {
            get
            {
                return _CREATEDBY;
            }
            set
            {
                OnCREATEDBYChanging(value);
                ReportPropertyChanging("CREATEDBY");
                _CREATEDBY = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CREATEDBY");
                OnCREATEDBYChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DATAAREAID
        {
            get
            {
                return _DATAAREAID;
            }
            set
            {
                if (_DATAAREAID != value)
                {
                    OnDATAAREAIDChanging(value);
                    ReportPropertyChanging("DATAAREAID");
                    _DATAAREAID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("DATAAREAID");
                    OnDATAAREAIDChanged();
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RECID
        {
            get
            {
                return _RECID;
            }
            set
            {
                OnRECIDChanging(value);
                ReportPropertyChanging("RECID");
                _RECID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RECID");
                OnRECIDChanged();
            }
        }

        #endregion
        #region Partial Methods

        partial void OnEMPLIDChanging(global::System.String value);
        partial void OnEMPLIDChanged();
        partial void OnNAMEChanging(global::System.String value);
        partial void OnNAMEChanged();
        partial void OnDIMENSIONChanging(global::System.String value);
        partial void OnDIMENSIONChanged();
        partial void OnDIMENSION2_Changing(global::System.String value);
        partial void OnDIMENSION2_Changed();
        partial void OnDIMENSION3_Changing(global::System.String value);
        partial void OnDIMENSION3_Changed();
        partial void OnDIMENSION4_Changing(global::System.String value);
        partial void OnDIMENSION4_Changed();
        partial void OnTRAININGChanging(global::System.String value);
        partial void OnTRAININGChanged();
        partial void OnADDRESSChanging(global::System.String value);
        partial void OnADDRESSChanged();
        partial void OnPHONEChanging(global::System.String value);
        partial void OnPHONEChanged();
        partial void OnPHONELOCALChanging(global::System.String value);
        partial void OnPHONELOCALChanged();
        partial void OnUSERIDChanging(global::System.String value);
        partial void OnUSERIDChanged();
        partial void OnALTNUMChanging(global::System.String value);
        partial void OnALTNUMChanged();
        partial void OnZIPCODEIDChanging(global::System.String value);
        partial void OnZIPCODEIDChanged();
        partial void OnCOUNTRYIDChanging(global::System.String value);
        partial void OnCOUNTRYIDChanged();
        partial void OnSTATEIDChanging(global::System.String value);
        partial void OnSTATEIDChanged();
        partial void OnCOUNTYIDChanging(global::System.String value);
        partial void OnCOUNTYIDChanged();
        partial void OnURLChanging(global::System.String value);
        partial void OnURLChanged();
        partial void OnEMAILChanging(global::System.String value);
        partial void OnEMAILChanged();
        partial void OnTELEXChanging(global::System.String value);
        partial void OnTELEXChanged();
        partial void OnCELLULARPHONEChanging(global::System.String value);
        partial void OnCELLULARPHONEChanged();
        partial void OnTELEFAXChanging(global::System.String value);
        partial void OnTELEFAXChanged();
        partial void OnCALENDARIDChanging(global::System.String value);
        partial void OnCALENDARIDChanged();
        partial void OnBIRTHDATEChanging(global::System.DateTime value);
        partial void OnBIRTHDATEChanged();
        partial void OnALIASChanging(global::System.String value);
        partial void OnALIASChanged();
        partial void OnITEMBUYERGROUPIDChanging(global::System.String value);
        partial void OnITEMBUYERGROUPIDChanged();
        partial void OnCITYChanging(global::System.String value);
        partial void OnCITYChanged();
        partial void OnSTREETChanging(global::System.String value);
        partial void OnSTREETChanged();
        partial void OnPAGERChanging(global::System.String value);
        partial void OnPAGERChanged();
        partial void OnSMSChanging(global::System.String value);
        partial void OnSMSChanged();
        partial void OnTITLEChanging(global::System.String value);
        partial void OnTITLEChanged();
        partial void OnREFZIPCODEChanging(global::System.Int32 value);
        partial void OnREFZIPCODEChanged();
        partial void OnDEL_TITLEIDChanging(global::System.String value);
        partial void OnDEL_TITLEIDChanged();
        partial void OnDEL_HRMEMPLBANKACCOUNTIDChanging(global::System.String value);
        partial void OnDEL_HRMEMPLBANKACCOUNTIDChanged();
        partial void OnDEL_PAYVACATIONDURATION_RUChanging(global::System.Int32 value);
        partial void OnDEL_PAYVACATIONDURATION_RUChanged();
        partial void OnDEL_EMPLPHOTO_RUChanging(global::System.Byte[] value);
        partial void OnDEL_EMPLPHOTO_RUChanged();
        partial void OnEMPLGROUPID_RUChanging(global::System.String value);
        partial void OnEMPLGROUPID_RUChanged();
        partial void OnADVHOLDER_RUChanging(global::System.Int32 value);
        partial void OnADVHOLDER_RUChanged();
        partial void OnPERSONALIDCODE_EEChanging(global::System.String value);
        partial void OnPERSONALIDCODE_EEChanged();
        partial void OnBANKACCOUNTChanging(global::System.String value);
        partial void OnBANKACCOUNTChanged();
        partial void OnNOTRESIDENTChanging(global::System.Int32 value);
        partial void OnNOTRESIDENTChanged();
        partial void OnUNIONNAMEChanging(global::System.String value);
        partial void OnUNIONNAMEChanged();
        partial void OnDOCUMENTDATEChanging(global::System.DateTime value);
        partial void OnDOCUMENTDATEChanged();
        partial void OnDOCUMENTNUMChanging(global::System.String value);
        partial void OnDOCUMENTNUMChanged();
        partial void OnPCLGENDERChanging(global::System.Int32 value);
        partial void OnPCLGENDERChanged();
        partial void OnPCLLASTNAMEChanging(global::System.String value);
        partial void OnPCLLASTNAMEChanged();
        partial void OnPCLFIRSTNAMEChanging(global::System.String value);
        partial void OnPCLFIRSTNAMEChanged();
        partial void OnPCLINTERNALEXTERNALChanging(global::System.Int32 value);
        partial void OnPCLINTERNALEXTERNALChanged();
        partial void OnFUNDEDPENSIONDATEChanging(global::System.DateTime value);
        partial void OnFUNDEDPENSIONDATEChanged();
        partial void OnFUNDEDPENSIONChanging(global::System.Int32 value);
        partial void OnFUNDEDPENSIONChanged();
        partial void OnEMPLACTIVEChanging(global::System.Int32 value);
        partial void OnEMPLACTIVEChanged();
        partial void OnCOUNTRYID_TAXOFFICEChanging(global::System.String value);
        partial void OnCOUNTRYID_TAXOFFICEChanged();
        partial void OnPERSONALIDCODE_TAXOFFICEChanging(global::System.String value);
        partial void OnPERSONALIDCODE_TAXOFFICEChanged();
        partial void OnPERSONALIDCODE_FOREIGNChanging(global::System.String value);
        partial void OnPERSONALIDCODE_FOREIGNChanged();
        partial void OnAREACODEIDChanging(global::System.String value);
        partial void OnAREACODEIDChanged();
        partial void OnPOSTALSTREETChanging(global::System.String value);
        partial void OnPOSTALSTREETChanged();
        partial void OnPOSTALZIPCODEIDChanging(global::System.String value);
        partial void OnPOSTALZIPCODEIDChanged();
        partial void OnPOSTALCOUNTYIDChanging(global::System.String value);
        partial void OnPOSTALCOUNTYIDChanged();
        partial void OnPOSTALSTATEIDChanging(global::System.String value);
        partial void OnPOSTALSTATEIDChanged();
        partial void OnPOSTALCITYChanging(global::System.String value);
        partial void OnPOSTALCITYChanged();
        partial void OnPOSTALCOUNTRYIDChanging(global::System.String value);
        partial void OnPOSTALCOUNTRYIDChanged();
        partial void OnPOSTALAREACODEIDChanging(global::System.String value);
        partial void OnPOSTALAREACODEIDChanged();
        partial void OnRECRUITRIGHTSChanging(global::System.Int32 value);
        partial void OnRECRUITRIGHTSChanged();
        partial void OnNOTESChanging(global::System.String value);
        partial void OnNOTESChanged();
        partial void OnINVALIDChanging(global::System.Int32 value);
        partial void OnINVALIDChanged();
        partial void OnPRINTPAYSLIPChanging(global::System.Int32 value);
        partial void OnPRINTPAYSLIPChanged();
        partial void OnHCDOLPHINPASSWORDChanging(global::System.String value);
        partial void OnHCDOLPHINPASSWORDChanged();
        partial void OnHC_DELPHINChanging(global::System.Int32 value);
        partial void OnHC_DELPHINChanged();
        partial void OnMODIFIEDDATEChanging(global::System.DateTime value);
        partial void OnMODIFIEDDATEChanged();
        partial void OnMODIFIEDTIMEChanging(global::System.Int32 value);
        partial void OnMODIFIEDTIMEChanged();
        partial void OnMODIFIEDBYChanging(global::System.String value);
        partial void OnMODIFIEDBYChanged();
        partial void OnCREATEDDATEChanging(global::System.DateTime value);
        partial void OnCREATEDDATEChanged();
        partial void OnCREATEDTIMEChanging(global::System.Int32 value);
        partial void OnCREATEDTIMEChanged();
        partial void OnCREATEDBYChanging(global::System.String value);
        partial void OnCREATEDBYChanged();
        partial void OnDATAAREAIDChanging(global::System.String value);
        partial void OnDATAAREAIDChanged();
        partial void OnRECIDChanging(global::System.Int32 value);
        partial void OnRECIDChanged();

        #endregion
    
    }
}
