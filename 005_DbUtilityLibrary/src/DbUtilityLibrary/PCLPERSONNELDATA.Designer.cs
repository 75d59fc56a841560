using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DbUtilityLibrary
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelAxapta", Name="PCLPERSONNELDATA")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class PCLPERSONNELDATA : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PCLPERSONNELDATA object.
        /// </summary>
        /// <param name="eMPLID">Initial value of the EMPLID property.</param>
        /// <param name="mARITALSTATUS">Initial value of the MARITALSTATUS property.</param>
        /// <param name="cITIZENSHIP">Initial value of the CITIZENSHIP property.</param>
        /// <param name="uSERID">Initial value of the USERID property.</param>
        /// <param name="cONTINUOUSSENIORITYSTART">Initial value of the CONTINUOUSSENIORITYSTART property.</param>
        /// <param name="dRIVERSLICENCE">Initial value of the DRIVERSLICENCE property.</param>
        /// <param name="cOMPUTERSKILLS">Initial value of the COMPUTERSKILLS property.</param>
        /// <param name="sTATELANGUAGECODEID">Initial value of the STATELANGUAGECODEID property.</param>
        /// <param name="bIRTHDAYNOTPUBLIC">Initial value of the BIRTHDAYNOTPUBLIC property.</param>
        /// <param name="sPECIALNEED">Initial value of the SPECIALNEED property.</param>
        /// <param name="sPECIALNEEDEND">Initial value of the SPECIALNEEDEND property.</param>
        /// <param name="sPECIALNEEDSTART">Initial value of the SPECIALNEEDSTART property.</param>
        /// <param name="pERSONNELFILENUMBER">Initial value of the PERSONNELFILENUMBER property.</param>
        /// <param name="fILESTART">Initial value of the FILESTART property.</param>
        /// <param name="fILEEND">Initial value of the FILEEND property.</param>
        /// <param name="fILENUMBEROFPAGES">Initial value of the FILENUMBEROFPAGES property.</param>
        /// <param name="fILEARCHIVEDATE">Initial value of the FILEARCHIVEDATE property.</param>
        /// <param name="hEALTHINSURANCESTART">Initial value of the HEALTHINSURANCESTART property.</param>
        /// <param name="hEALTHINSURANCEEND">Initial value of the HEALTHINSURANCEEND property.</param>
        /// <param name="mODIFIEDDATE">Initial value of the MODIFIEDDATE property.</param>
        /// <param name="mODIFIEDTIME">Initial value of the MODIFIEDTIME property.</param>
        /// <param name="mODIFIEDBY">Initial value of the MODIFIEDBY property.</param>
        /// <param name="cREATEDDATE">Initial value of the CREATEDDATE property.</param>
        /// <param name="cREATEDTIME">Initial value of the CREATEDTIME property.</param>
        /// <param name="cREATEDBY">Initial value of the CREATEDBY property.</param>
        /// <param name="dATAAREAID">Initial value of the DATAAREAID property.</param>
        /// <param name="rECID">Initial value of the RECID property.</param>
        public static PCLPERSONNELDATA CreatePCLPERSONNELDATA(global::System.String eMPLID, global::System.Int32 mARITALSTATUS, global::System.String cITIZENSHIP, global::System.String uSERID, global::System.DateTime cONTINUOUSSENIORITYSTART, global::System.String dRIVERSLICENCE, global::System.String cOMPUTERSKILLS, global::System.String sTATELANGUAGECODEID, global::System.Int32 bIRTHDAYNOTPUBLIC, global::System.String sPECIALNEED, global::System.DateTime sPECIALNEEDEND, global::System.DateTime sPECIALNEEDSTART, global::System.String pERSONNELFILENUMBER, global::System.DateTime fILESTART, global::System.DateTime fILEEND, global::System.Int32 fILENUMBEROFPAGES, global::System.DateTime fILEARCHIVEDATE, global::System.DateTime hEALTHINSURANCESTART, global::System.DateTime hEALTHINSURANCEEND, global::System.DateTime mODIFIEDDATE, global::System.Int32 mODIFIEDTIME, global::System.String mODIFIEDBY, global::System.DateTime cREATEDDATE, global::System.Int32 cREATEDTIME, global::System.String cREATEDBY, global::System.String dATAAREAID, global::System.Int32 rECID)
        {
            PCLPERSONNELDATA pCLPERSONNELDATA = new PCLPERSONNELDATA();
            pCLPERSONNELDATA.EMPLID = eMPLID;
            pCLPERSONNELDATA.MARITALSTATUS = mARITALSTATUS;
            pCLPERSONNELDATA.CITIZENSHIP = cITIZENSHIP;
            pCLPERSONNELDATA.USERID = uSERID;
            pCLPERSONNELDATA.CONTINUOUSSENIORITYSTART = cONTINUOUSSENIORITYSTART;
            pCLPERSONNELDATA.DRIVERSLICENCE = dRIVERSLICENCE;
            pCLPERSONNELDATA.COMPUTERSKILLS = cOMPUTERSKILLS;
            pCLPERSONNELDATA.STATELANGUAGECODEID = sTATELANGUAGECODEID;
            pCLPERSONNELDATA.BIRTHDAYNOTPUBLIC = bIRTHDAYNOTPUBLIC;
            pCLPERSONNELDATA.SPECIALNEED = sPECIALNEED;
            pCLPERSONNELDATA.SPECIALNEEDEND = sPECIALNEEDEND;
            pCLPERSONNELDATA.SPECIALNEEDSTART = sPECIALNEEDSTART;
            pCLPERSONNELDATA.PERSONNELFILENUMBER = pERSONNELFILENUMBER;
            pCLPERSONNELDATA.FILESTART = fILESTART;
            pCLPERSONNELDATA.FILEEND = fILEEND;
            pCLPERSONNELDATA.FILENUMBEROFPAGES = fILENUMBEROFPAGES;
            pCLPERSONNELDATA.FILEARCHIVEDATE = fILEARCHIVEDATE;
            pCLPERSONNELDATA.HEALTHINSURANCESTART = hEALTHINSURANCESTART;
            pCLPERSONNELDATA.HEALTHINSURANCEEND = hEALTHINSURANCEEND;
            pCLPERSONNELDATA.MODIFIEDDATE = mODIFIEDDATE;
            pCLPERSONNELDATA.MODIFIEDTIME = mODIFIEDTIME;
            pCLPERSONNELDATA.MODIFIEDBY = mODIFIEDBY;
            pCLPERSONNELDATA.CREATEDDATE = cREATEDDATE;
            pCLPERSONNELDATA.CREATEDTIME = cREATEDTIME;
            pCLPERSONNELDATA.CREATEDBY = cREATEDBY;
            pCLPERSONNELDATA.DATAAREAID = dATAAREAID;
            pCLPERSONNELDATA.RECID = rECID;
            return pCLPERSONNELDATA;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    ReportPropertyChanging("EMPLID");
                    _EMPLID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EMPLID");
                }
            }
        }
        private global::System.String _EMPLID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MARITALSTATUS
        {
            get
            {
                return _MARITALSTATUS;
            }
            set
            {
                if (_MARITALSTATUS != value)
                {
                    ReportPropertyChanging("MARITALSTATUS");
                    _MARITALSTATUS = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MARITALSTATUS");
                }
            }
        }
        private global::System.Int32 _MARITALSTATUS;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CITIZENSHIP
        {
            get
            {
                return _CITIZENSHIP;
            }
            set
            {
                if (_CITIZENSHIP != value)
                {
                    ReportPropertyChanging("CITIZENSHIP");
                    _CITIZENSHIP = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CITIZENSHIP");
                }
            }
        }
        private global::System.String _CITIZENSHIP;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] PICTURE
        {
            get
            {
                return StructuralObject.GetValidValue(_PICTURE);
            }
            set
            {
                ReportPropertyChanging("PICTURE");
                _PICTURE = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PICTURE");
            }
        }
        private global::System.Byte[] _PICTURE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String USERID
        {
            get
            {
                return _USERID;
            }
            set
            {
                if (_USERID != value)
                {
                    ReportPropertyChanging("USERID");
                    _USERID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("USERID");
                }
            }
        }
        private global::System.String _USERID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NOTESINTERNAL
        {
            get
            {
                return _NOTESINTERNAL;
            }
            set
            {
                ReportPropertyChanging("NOTESINTERNAL");
                _NOTESINTERNAL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTESINTERNAL");
            }
        }
        private global::System.String _NOTESINTERNAL;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String NOTESEXTERNAL
        {
            get
            {
                return _NOTESEXTERNAL;
            }
            set
            {
                ReportPropertyChanging("NOTESEXTERNAL");
                _NOTESEXTERNAL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NOTESEXTERNAL");
            }
        }
        private global::System.String _NOTESEXTERNAL;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CONTINUOUSSENIORITYSTART
        {
            get
            {
                return _CONTINUOUSSENIORITYSTART;
            }
            set
            {
                if (_CONTINUOUSSENIORITYSTART != value)
                {
                    ReportPropertyChanging("CONTINUOUSSENIORITYSTART");
                    _CONTINUOUSSENIORITYSTART = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CONTINUOUSSENIORITYSTART");
                }
            }
        }
        private global::System.DateTime _CONTINUOUSSENIORITYSTART;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String DRIVERSLICENCE
        {
            get
            {
                return _DRIVERSLICENCE;
            }
            set
            {
                if (_DRIVERSLICENCE != value)
                {
                    ReportPropertyChanging("DRIVERSLICENCE");
                    _DRIVERSLICENCE = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("DRIVERSLICENCE");
                }
            }
        }
        private global::System.String _DRIVERSLICENCE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String COMPUTERSKILLS
        {
            get
            {
                return _COMPUTERSKILLS;
            }
            set
            {
                if (_COMPUTERSKILLS != value)
                {
                    ReportPropertyChanging("COMPUTERSKILLS");
                    _COMPUTERSKILLS = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("COMPUTERSKILLS");
                }
            }
        }
        private global::System.String _COMPUTERSKILLS;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String STATELANGUAGECODEID
        {
            get
            {
                return _STATELANGUAGECODEID;
            }
            set
            {
                if (_STATELANGUAGECODEID != value)
                {
                    ReportPropertyChanging("STATELANGUAGECODEID");
                    _STATELANGUAGECODEID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("STATELANGUAGECODEID");
                }
            }
        }
        private global::System.String _STATELANGUAGECODEID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 BIRTHDAYNOTPUBLIC
        {
            get
            {
                return _BIRTHDAYNOTPUBLIC;
            }
            set
            {
                if (_BIRTHDAYNOTPUBLIC != value)
                {
                    ReportPropertyChanging("BIRTHDAYNOTPUBLIC");
                    _BIRTHDAYNOTPUBLIC = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("BIRTHDAYNOTPUBLIC");
                }
            }
        }
        private global::System.Int32 _BIRTHDAYNOTPUBLIC;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String SPECIALNEED
        {
            get
            {
                return _SPECIALNEED;
            }
            set
            {
                if (_SPECIALNEED != value)
                {
                    ReportPropertyChanging("SPECIALNEED");
                    _SPECIALNEED = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("SPECIALNEED");
                }
            }
        }
        private global::System.String _SPECIALNEED;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime SPECIALNEEDEND
        {
            get
            {
                return _SPECIALNEEDEND;
            }
            set
            {
                if (_SPECIALNEEDEND != value)
                {
                    ReportPropertyChanging("SPECIALNEEDEND");
                    _SPECIALNEEDEND = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SPECIALNEEDEND");
                }
            }
        }
        private global::System.DateTime _SPECIALNEEDEND;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime SPECIALNEEDSTART
        {
            get
            {
                return _SPECIALNEEDSTART;
            }
            set
            {
                if (_SPECIALNEEDSTART != value)
                {
                    ReportPropertyChanging("SPECIALNEEDSTART");
                    _SPECIALNEEDSTART = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SPECIALNEEDSTART");
                }
            }
        }
        private global::System.DateTime _SPECIALNEEDSTART;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PERSONNELFILENUMBER
        {
            get
            {
                return _PERSONNELFILENUMBER;
            }
            set
            {
                if (_PERSONNELFILENUMBER != value)
                {
                    ReportPropertyChanging("PERSONNELFILENUMBER");
                    _PERSONNELFILENUMBER = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PERSONNELFILENUMBER");
                }
            }
        }
        private global::System.String _PERSONNELFILENUMBER;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime FILESTART
        {
            get
            {
                return _FILESTART;
            }
            set
            {
                if (_FILESTART != value)
                {
                    ReportPropertyChanging("FILESTART");
                    _FILESTART = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FILESTART");
                }
            }
        }
        private global::System.DateTime _FILESTART;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime FILEEND
        {
            get
            {
                return _FILEEND;
            }
            set
            {
                if (_FILEEND != value)
                {
                    ReportPropertyChanging("FILEEND");
                    _FILEEND = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FILEEND");
                }
            }
        }
        private global::System.DateTime _FILEEND;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 FILENUMBEROFPAGES
        {
            get
            {
                return _FILENUMBEROFPAGES;
            }
            set
            {
                if (_FILENUMBEROFPAGES != value)
                {
                    ReportPropertyChanging("FILENUMBEROFPAGES");
                    _FILENUMBEROFPAGES = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FILENUMBEROFPAGES");
                }
            }
        }
        private global::System.Int32 _FILENUMBEROFPAGES;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime FILEARCHIVEDATE
        {
            get
            {
                return _FILEARCHIVEDATE;
            }
            set
            {
                if (_FILEARCHIVEDATE != value)
                {
                    ReportPropertyChanging("FILEARCHIVEDATE");
                    _FILEARCHIVEDATE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FILEARCHIVEDATE");
                }
            }
        }
        private global::System.DateTime _FILEARCHIVEDATE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime HEALTHINSURANCESTART
        {
            get
            {
                return _HEALTHINSURANCESTART;
            }
            set
            {
                if (_HEALTHINSURANCESTART != value)
                {
                    ReportPropertyChanging("HEALTHINSURANCESTART");
                    _HEALTHINSURANCESTART = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HEALTHINSURANCESTART");
                }
            }
        }
        private global::System.DateTime _HEALTHINSURANCESTART;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime HEALTHINSURANCEEND
        {
            get
            {
                return _HEALTHINSURANCEEND;
            }
            set
            {
                if (_HEALTHINSURANCEEND != value)
                {
                    ReportPropertyChanging("HEALTHINSURANCEEND");
                    _HEALTHINSURANCEEND = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("HEALTHINSURANCEEND");
                }
            }
        }
        private global::System.DateTime _HEALTHINSURANCEEND;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime MODIFIEDDATE
        {
            get
            {
                return _MODIFIEDDATE;
            }
            set
            {
                if (_MODIFIEDDATE != value)
                {
                    ReportPropertyChanging("MODIFIEDDATE");
                    _MODIFIEDDATE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MODIFIEDDATE");
                }
            }
        }
        private global::System.DateTime _MODIFIEDDATE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 MODIFIEDTIME
        {
            get
            {
                return _MODIFIEDTIME;
            }
            set
            {
                if (_MODIFIEDTIME != value)
                {
                    ReportPropertyChanging("MODIFIEDTIME");
                    _MODIFIEDTIME = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("MODIFIEDTIME");
                }
            }
        }
        private global::System.Int32 _MODIFIEDTIME;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String MODIFIEDBY
        {
            get
            {
                return _MODIFIEDBY;
            }
            set
            {
                if (_MODIFIEDBY != value)
                {
                    ReportPropertyChanging("MODIFIEDBY");
                    _MODIFIEDBY = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MODIFIEDBY");
                }
            }
        }
        private global::System.String _MODIFIEDBY;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CREATEDDATE
        {
            get
            {
                return _CREATEDDATE;
            }
            set
            {
                if (_CREATEDDATE != value)
                {
                    ReportPropertyChanging("CREATEDDATE");
                    _CREATEDDATE = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CREATEDDATE");
                }
            }
        }
        private global::System.DateTime _CREATEDDATE;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CREATEDTIME
        {
            get
            {
                return _CREATEDTIME;
            }
            set
            {
                if (_CREATEDTIME != value)
                {
                    ReportPropertyChanging("CREATEDTIME");
                    _CREATEDTIME = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CREATEDTIME");
                }
            }
        }
        private global::System.Int32 _CREATEDTIME;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CREATEDBY
        {
            get
            {
                return _CREATEDBY;
            }
            set
            {
                if (_CREATEDBY != value)
                {
                    ReportPropertyChanging("CREATEDBY");
                    _CREATEDBY = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CREATEDBY");
                }
            }
        }
        private global::System.String _CREATEDBY;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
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
                    ReportPropertyChanging("DATAAREAID");
                    _DATAAREAID = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("DATAAREAID");
                }
            }
        }
        private global::System.String _DATAAREAID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RECID
        {
            get
            {
                return _RECID;
            }
            set
            {
                if (_RECID != value)
                {
                    ReportPropertyChanging("RECID");
                    _RECID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("RECID");
                }
            }
        }
        private global::System.Int32 _RECID;

        #endregion

    }

    #endregion

}
