using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DbUtilityLibrary
{
    /// <summary>
    /// The underlying EntityObject type backing the TB_USER EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelBioStar", Name="TB_USER")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TB_USER : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new TB_USER object.
        /// </summary>
        /// <param name="nUserIdn">Initial value of the nUserIdn property.</param>
        /// <param name="sUserName">Initial value of the sUserName property.</param>
        /// <param name="sTelNumber">Initial value of the sTelNumber property.</param>
        /// <param name="sEmail">Initial value of the sEmail property.</param>
        /// <param name="sUserID">Initial value of the sUserID property.</param>
        /// <param name="sPassword">Initial value of the sPassword property.</param>
        /// <param name="nStartDate">Initial value of the nStartDate property.</param>
        /// <param name="nEndDate">Initial value of the nEndDate property.</param>
        /// <param name="nAdminLevel">Initial value of the nAdminLevel property.</param>
        /// <param name="nAuthMode">Initial value of the nAuthMode property.</param>
        /// <param name="nAuthLimitCount">Initial value of the nAuthLimitCount property.</param>
        /// <param name="nTimedAPB">Initial value of the nTimedAPB property.</param>
        public static TB_USER CreateTB_USER(global::System.Int32 nUserIdn, global::System.String sUserName, global::System.String sTelNumber, global::System.String sEmail, global::System.String sUserID, global::System.String sPassword, global::System.Int32 nStartDate, global::System.Int32 nEndDate, global::System.Int32 nAdminLevel, global::System.Int32 nAuthMode, global::System.Int32 nAuthLimitCount, global::System.Int32 nTimedAPB)
        {
            TB_USER tB_USER = new TB_USER();
            tB_USER.nUserIdn = nUserIdn;
            tB_USER.sUserName = sUserName;
            tB_USER.sTelNumber = sTelNumber;
            tB_USER.sEmail = sEmail;
            tB_USER.sUserID = sUserID;
            tB_USER.sPassword = sPassword;
            tB_USER.nStartDate = nStartDate;
            tB_USER.nEndDate = nEndDate;
            tB_USER.nAdminLevel = nAdminLevel;
            tB_USER.nAuthMode = nAuthMode;
            tB_USER.nAuthLimitCount = nAuthLimitCount;
            tB_USER.nTimedAPB = nTimedAPB;
            return tB_USER;
        }

        #endregion
        #region Simple Properties
        
        private global::System.Int32 _nUserIdn;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nUserIdn
        {
            get
            {
                return _nUserIdn;
            }
            set
            {
                if (_nUserIdn != value)
                {
                    ReportPropertyChanging("nUserIdn");
                    _nUserIdn = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("nUserIdn");
                }
            }
        }
    
        private global::System.String _sUserName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String sUserName
        {
            get
            {
                return _sUserName;
            }
            set
            {
                ReportPropertyChanging("sUserName");
                _sUserName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("sUserName");
            }
        }
    
        private global::System.String _sTelNumber;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String sTelNumber
        {
            get
            {
                return _sTelNumber;
            }
            set
            {
                ReportPropertyChanging("sTelNumber");
                _sTelNumber = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("sTelNumber");
            }
        }
    
        private global::System.String _sEmail;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String sEmail
        {
            get
            {
                return _sEmail;
            }
            set
            {
                ReportPropertyChanging("sEmail");
                _sEmail = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("sEmail");
            }
        }
    
        private global::System.String _sUserID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String sUserID
        {
            get
            {
                return _sUserID;
            }
            set
            {
                ReportPropertyChanging("sUserID");
                _sUserID = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("sUserID");
            }
        }
    
        private global::System.String _sPassword;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String sPassword
        {
            get
            {
                return _sPassword;
            }
            set
            {
                ReportPropertyChanging("sPassword");
                _sPassword = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("sPassword");
            }
        }
    
        private global::System.Int32 _nStartDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nStartDate
        {
            get
            {
                return _nStartDate;
            }
            set
            {
                ReportPropertyChanging("nStartDate");
                _nStartDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nStartDate");
            }
        }
    
        private global::System.Int32 _nEndDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nEndDate
        {
            get
            {
                return _nEndDate;
            }
            set
            {
                ReportPropertyChanging("nEndDate");
                _nEndDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nEndDate");
            }
        }
    
        private global::System.Int32 _nAdminLevel;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nAdminLevel
        {
            get
            {
                return _nAdminLevel;
            }
            set
            {
                ReportPropertyChanging("nAdminLevel");
                _nAdminLevel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nAdminLevel");
            }
        }
    
        private global::System.Int32 _nAuthMode;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nAuthMode
        {
            get
            {
                return _nAuthMode;
            }
            set
            {
                ReportPropertyChanging("nAuthMode");
                _nAuthMode = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nAuthMode");
            }
        }
    
        private global::System.Int32 _nAuthLimitCount;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nAuthLimitCount
        {
            get
            {
                return _nAuthLimitCount;
            }
            set
            {
                ReportPropertyChanging("nAuthLimitCount");
                _nAuthLimitCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nAuthLimitCount");
            }
        }
    
        private global::System.Int32 _nTimedAPB;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nTimedAPB
        {
            get
            {
                return _nTimedAPB;
            }
            set
            {
                ReportPropertyChanging("nTimedAPB");
                _nTimedAPB = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nTimedAPB");
            }
        }

        #endregion


        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ModelBioStar", "FK_TB_USER_TB_USER_DEPT", "TB_USER_DEPT")]
        public TB_USER_DEPT TB_USER_DEPT
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TB_USER_DEPT>("ModelBioStar.FK_TB_USER_TB_USER_DEPT", "TB_USER_DEPT").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TB_USER_DEPT>("ModelBioStar.FK_TB_USER_TB_USER_DEPT", "TB_USER_DEPT").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TB_USER_DEPT> TB_USER_DEPTReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TB_USER_DEPT>("ModelBioStar.FK_TB_USER_TB_USER_DEPT", "TB_USER_DEPT");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TB_USER_DEPT>("ModelBioStar.FK_TB_USER_TB_USER_DEPT", "TB_USER_DEPT", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// The underlying EntityObject type backing the TB_USER_DEPT EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelBioStar", Name="TB_USER_DEPT")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TB_USER_DEPT : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new TB_USER_DEPT object.
        /// </summary>
        /// <param name="nDepartmentIdn">Initial value of the nDepartmentIdn property.</param>
        /// <param name="sName">Initial value of the sName property.</param>
        /// <param name="sDepartment">Initial value of the sDepartment property.</param>
        /// <param name="nDepth">Initial value of the nDepth property.</param>
        /// <param name="nParentIdn">Initial value of the nParentIdn property.</param>
        public static TB_USER_DEPT CreateTB_USER_DEPT(global::System.Int32 nDepartmentIdn, global::System.String sName, global::System.String sDepartment, global::System.Int16 nDepth, global::System.Int32 nParentIdn)
        {
            TB_USER_DEPT tB_USER_DEPT = new TB_USER_DEPT();
            tB_USER_DEPT.nDepartmentIdn = nDepartmentIdn;
            tB_USER_DEPT.sName = sName;
            tB_USER_DEPT.sDepartment = sDepartment;
            tB_USER_DEPT.nDepth = nDepth;
            tB_USER_DEPT.nParentIdn = nParentIdn;
            return tB_USER_DEPT;
        }

        #endregion
        #region Simple Properties
        
        private global::System.Int32 _nDepartmentIdn;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nDepartmentIdn
        {
            get
            {
                return _nDepartmentIdn;
            }
            set
            {
                if (_nDepartmentIdn != value)
                {
                    ReportPropertyChanging("nDepartmentIdn");
                    _nDepartmentIdn = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("nDepartmentIdn");
                }
            }
        }
    
        private global::System.String _sName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String sName
        {
            get
            {
                return _sName;
            }
            set
            {
                ReportPropertyChanging("sName");
                _sName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("sName");
            }
        }
    
        private global::System.String _sDepartment;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String sDepartment
        {
            get
            {
                return _sDepartment;
            }
            set
            {
                ReportPropertyChanging("sDepartment");
                _sDepartment = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("sDepartment");
            }
        }
    
        private global::System.Int16 _nDepth;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nDepth
        {
            get
            {
                return _nDepth;
            }
            set
            {
                ReportPropertyChanging("nDepth");
                _nDepth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nDepth");
            }
        }
    
        private global::System.Int32 _nParentIdn;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nParentIdn
        {
            get
            {
                return _nParentIdn;
            }
            set
            {
                ReportPropertyChanging("nParentIdn");
                _nParentIdn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nParentIdn");
            }
        }

        #endregion


        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ModelBioStar", "FK_TB_USER_TB_USER_DEPT", "TB_USER")]
        public EntityCollection<TB_USER> TB_USER
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TB_USER>("ModelBioStar.FK_TB_USER_TB_USER_DEPT", "TB_USER");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TB_USER>("ModelBioStar.FK_TB_USER_TB_USER_DEPT", "TB_USER", value);
                }
            }
        }

        #endregion
    }
}
