using System;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace DbUtilityLibrary
{
    #region Contexts
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public class BioStarEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new BioStarEntities object using the connection string found in the 'BioStarEntities' section of the application configuration file.
        /// </summary>
        public BioStarEntities() : 
                base("name=BioStarEntities", "BioStarEntities")
        {
        }
    
        /// <summary>
        /// Initialize a new BioStarEntities object.
        /// </summary>
        public BioStarEntities(string connectionString) : 
                base(connectionString, "BioStarEntities")
        {
        }
    
        /// <summary>
        /// Initialize a new BioStarEntities object.
        /// </summary>
        public BioStarEntities(EntityConnection connection) : 
                base(connection, "BioStarEntities")
        {
        }
    
        #endregion

        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_EVENT_LOG> TB_EVENT_LOG
        {
            get
            {
                if ((_TB_EVENT_LOG == null))
                {
                    _TB_EVENT_LOG = base.CreateObjectSet<TB_EVENT_LOG>("TB_EVENT_LOG");
                }
                return _TB_EVENT_LOG;
            }
        }
        private ObjectSet<TB_EVENT_LOG> _TB_EVENT_LOG;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_USER> TB_USER
        {
            get
            {
                if ((_TB_USER == null))
                {
                    _TB_USER = base.CreateObjectSet<TB_USER>("TB_USER");
                }
                return _TB_USER;
            }
        }
        private ObjectSet<TB_USER> _TB_USER;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<TB_USER_DEPT> TB_USER_DEPT
        {
            get
            {
                if ((_TB_USER_DEPT == null))
                {
                    _TB_USER_DEPT = base.CreateObjectSet<TB_USER_DEPT>("TB_USER_DEPT");
                }
                return _TB_USER_DEPT;
            }
        }
        private ObjectSet<TB_USER_DEPT> _TB_USER_DEPT;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TB_EVENT_LOG EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTB_EVENT_LOG(TB_EVENT_LOG tB_EVENT_LOG)
        {
            base.AddObject("TB_EVENT_LOG", tB_EVENT_LOG);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TB_USER EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTB_USER(TB_USER tB_USER)
        {
            base.AddObject("TB_USER", tB_USER);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the TB_USER_DEPT EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToTB_USER_DEPT(TB_USER_DEPT tB_USER_DEPT)
        {
            base.AddObject("TB_USER_DEPT", tB_USER_DEPT);
        }

        #endregion
    }
    

    #endregion
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelBioStar", Name="TB_EVENT_LOG")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class TB_EVENT_LOG : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new TB_EVENT_LOG object.
        /// </summary>
        /// <param name="nEventLogIdn">Initial value of the nEventLogIdn property.</param>
        /// <param name="nDateTime">Initial value of the nDateTime property.</param>
        /// <param name="nReaderIdn">Initial value of the nReaderIdn property.</param>
        /// <param name="nEventIdn">Initial value of the nEventIdn property.</param>
        /// <param name="nUserID">Initial value of the nUserID property.</param>
        /// <param name="nIsLog">Initial value of the nIsLog property.</param>
        /// <param name="nTNAEvent">Initial value of the nTNAEvent property.</param>
        /// <param name="nIsUseTA">Initial value of the nIsUseTA property.</param>
        /// <param name="nType">Initial value of the nType property.</param>
        public static TB_EVENT_LOG CreateTB_EVENT_LOG(global::System.Int32 nEventLogIdn, global::System.Int32 nDateTime, global::System.Int32 nReaderIdn, global::System.Int32 nEventIdn, global::System.Int32 nUserID, global::System.Int16 nIsLog, global::System.Int16 nTNAEvent, global::System.Int16 nIsUseTA, global::System.Int16 nType)
        {
            TB_EVENT_LOG tB_EVENT_LOG = new TB_EVENT_LOG();
            tB_EVENT_LOG.nEventLogIdn = nEventLogIdn;
            tB_EVENT_LOG.nDateTime = nDateTime;
            tB_EVENT_LOG.nReaderIdn = nReaderIdn;
            tB_EVENT_LOG.nEventIdn = nEventIdn;
            tB_EVENT_LOG.nUserID = nUserID;
            tB_EVENT_LOG.nIsLog = nIsLog;
            tB_EVENT_LOG.nTNAEvent = nTNAEvent;
            tB_EVENT_LOG.nIsUseTA = nIsUseTA;
            tB_EVENT_LOG.nType = nType;
            return tB_EVENT_LOG;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nEventLogIdn
        {
            get
            {
                return _nEventLogIdn;
            }
            set
            {
                ReportPropertyChanging("nEventLogIdn");
                _nEventLogIdn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nEventLogIdn");
            }
        }
        private global::System.Int32 _nEventLogIdn;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nDateTime
        {
            get
            {
                return _nDateTime;
            }
            set
            {
                if (_nDateTime != value)
                {
                    ReportPropertyChanging("nDateTime");
                    _nDateTime = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("nDateTime");
                }
            }
        }
        private global::System.Int32 _nDateTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nReaderIdn
        {
            get
            {
                return _nReaderIdn;
            }
            set
            {
                if (_nReaderIdn != value)
                {
                    ReportPropertyChanging("nReaderIdn");
                    _nReaderIdn = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("nReaderIdn");
                }
            }
        }
        private global::System.Int32 _nReaderIdn;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nEventIdn
        {
            get
            {
                return _nEventIdn;
            }
            set
            {
                if (_nEventIdn != value)
                {
                    ReportPropertyChanging("nEventIdn");
                    _nEventIdn = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("nEventIdn");
                }
            }
        }
        private global::System.Int32 _nEventIdn;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nUserID
        {
            get
            {
                return _nUserID;
            }
            set
            {
                if (_nUserID != value)
                {
                    ReportPropertyChanging("nUserID");
                    _nUserID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("nUserID");
                }
            }
        }
        private global::System.Int32 _nUserID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nIsLog
        {
            get
            {
                return _nIsLog;
            }
            set
            {
                ReportPropertyChanging("nIsLog");
                _nIsLog = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nIsLog");
            }
        }
        private global::System.Int16 _nIsLog;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nTNAEvent
        {
            get
            {
                return _nTNAEvent;
            }
            set
            {
                ReportPropertyChanging("nTNAEvent");
                _nTNAEvent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nTNAEvent");
            }
        }
        private global::System.Int16 _nTNAEvent;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nIsUseTA
        {
            get
            {
                return _nIsUseTA;
            }
            set
            {
                ReportPropertyChanging("nIsUseTA");
                _nIsUseTA = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nIsUseTA");
            }
        }
        private global::System.Int16 _nIsUseTA;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nType
        {
            get
            {
                return _nType;
            }
            set
            {
                ReportPropertyChanging("nType");
                _nType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nType");
            }
        }
        private global::System.Int16 _nType;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> createdDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                ReportPropertyChanging("createdDate");
                _createdDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("createdDate");
            }
        }
        private Nullable<global::System.DateTime> _createdDate;

        #endregion

    }

    #endregion

}
