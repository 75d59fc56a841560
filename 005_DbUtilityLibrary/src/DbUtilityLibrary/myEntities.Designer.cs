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
    public partial class BioEntrySecurityEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new BioEntrySecurityEntities object using the connection string found in the 'BioEntrySecurityEntities' section of the application configuration file.
        /// </summary>
        public BioEntrySecurityEntities() : base("name=BioEntrySecurityEntities", "BioEntrySecurityEntities")
        {
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new BioEntrySecurityEntities object.
        /// </summary>
        public BioEntrySecurityEntities(string connectionString) : base(connectionString, "BioEntrySecurityEntities")
        {
            OnContextCreated();
        }
    
        /// <summary>
        /// Initialize a new BioEntrySecurityEntities object.
        /// </summary>
        public BioEntrySecurityEntities(EntityConnection connection) : base(connection, "BioEntrySecurityEntities")
        {
            OnContextCreated();
        }
    
        partial void OnContextCreated();
    
        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<SecurityEntry> SecurityEntry
        {
            get
            {
                if ((_SecurityEntry == null))
                {
                    _SecurityEntry = base.CreateObjectSet<SecurityEntry>("SecurityEntry");
                }
                return _SecurityEntry;
            }
        }
        private ObjectSet<SecurityEntry> _SecurityEntry;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<Settings> Settings
        {
            get
            {
                if ((_Settings == null))
                {
                    _Settings = base.CreateObjectSet<Settings>("Settings");
                }
                return _Settings;
            }
        }
        private ObjectSet<Settings> _Settings;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<WorkRegistration> WorkRegistration
        {
            get
            {
                if ((_WorkRegistration == null))
                {
                    _WorkRegistration = base.CreateObjectSet<WorkRegistration>("WorkRegistration");
                }
                return _WorkRegistration;
            }
        }
        private ObjectSet<WorkRegistration> _WorkRegistration;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<usersIN> usersIN
        {
            get
            {
                if ((_usersIN == null))
                {
                    _usersIN = base.CreateObjectSet<usersIN>("usersIN");
                }
                return _usersIN;
            }
        }
        private ObjectSet<usersIN> _usersIN;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SecurityEntry EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSecurityEntry(SecurityEntry securityEntry)
        {
            base.AddObject("SecurityEntry", securityEntry);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Settings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSettings(Settings settings)
        {
            base.AddObject("Settings", settings);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the WorkRegistration EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToWorkRegistration(WorkRegistration workRegistration)
        {
            base.AddObject("WorkRegistration", workRegistration);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the usersIN EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTousersIN(usersIN usersIN)
        {
            base.AddObject("usersIN", usersIN);
        }

        #endregion
    }

    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelBioEntrySecurity", Name="SecurityEntry")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class SecurityEntry : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new SecurityEntry object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="employeeId">Initial value of the EmployeeId property.</param>
        /// <param name="employeeName">Initial value of the EmployeeName property.</param>
        /// <param name="isEntering">Initial value of the IsEntering property.</param>
        /// <param name="nEventIdn">Initial value of the nEventIdn property.</param>
        public static SecurityEntry CreateSecurityEntry(global::System.Int32 id, global::System.DateTime date, global::System.String employeeId, global::System.String employeeName, global::System.Boolean isEntering, global::System.Int32 nEventIdn)
        {
            SecurityEntry securityEntry = new SecurityEntry();
            securityEntry.Id = id;
            securityEntry.Date = date;
            securityEntry.EmployeeId = employeeId;
            securityEntry.EmployeeName = employeeName;
            securityEntry.IsEntering = isEntering;
            securityEntry.nEventIdn = nEventIdn;
            return securityEntry;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private global::System.DateTime _Date;
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ReaderId
        {
            get
            {
                return _ReaderId;
            }
            set
            {
                OnReaderIdChanging(value);
                ReportPropertyChanging("ReaderId");
                _ReaderId = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReaderId");
                OnReaderIdChanged();
            }
        }
        private global::System.String _ReaderId;
        partial void OnReaderIdChanging(global::System.String value);
        partial void OnReaderIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EmployeeId
        {
            get
            {
                return _EmployeeId;
            }
            set
            {
                OnEmployeeIdChanging(value);
                ReportPropertyChanging("EmployeeId");
                _EmployeeId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EmployeeId");
                OnEmployeeIdChanged();
            }
        }
        private global::System.String _EmployeeId;
        partial void OnEmployeeIdChanging(global::System.String value);
        partial void OnEmployeeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                OnCommentChanging(value);
                ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
                OnCommentChanged();
            }
        }
        private global::System.String _Comment;
        partial void OnCommentChanging(global::System.String value);
        partial void OnCommentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EmployeeName
        {
            get
            {
                return _EmployeeName;
            }
            set
            {
                OnEmployeeNameChanging(value);
                ReportPropertyChanging("EmployeeName");
                _EmployeeName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EmployeeName");
                OnEmployeeNameChanged();
            }
        }
        private global::System.String _EmployeeName;
        partial void OnEmployeeNameChanging(global::System.String value);
        partial void OnEmployeeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsEntering
        {
            get
            {
                return _IsEntering;
            }
            set
            {
                OnIsEnteringChanging(value);
                ReportPropertyChanging("IsEntering");
                _IsEntering = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsEntering");
                OnIsEnteringChanged();
            }
        }
        private global::System.Boolean _IsEntering;
        partial void OnIsEnteringChanging(global::System.Boolean value);
        partial void OnIsEnteringChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nEventIdn
        {
            get
            {
                return _nEventIdn;
            }
            set
            {
                OnnEventIdnChanging(value);
                ReportPropertyChanging("nEventIdn");
                _nEventIdn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nEventIdn");
                OnnEventIdnChanged();
            }
        }
        private global::System.Int32 _nEventIdn;
        partial void OnnEventIdnChanging(global::System.Int32 value);
        partial void OnnEventIdnChanged();

        #endregion

    
    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelBioEntrySecurity", Name="Settings")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Settings : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new Settings object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="readerId">Initial value of the ReaderId property.</param>
        /// <param name="scanAmountWithinCheck">Initial value of the ScanAmountWithinCheck property.</param>
        /// <param name="currentScanNumber">Initial value of the CurrentScanNumber property.</param>
        /// <param name="calculatedScanNumberToCheck">Initial value of the CalculatedScanNumberToCheck property.</param>
        public static Settings CreateSettings(global::System.Int32 id, global::System.Int32 readerId, global::System.Int32 scanAmountWithinCheck, global::System.Int32 currentScanNumber, global::System.Int32 calculatedScanNumberToCheck)
        {
            Settings settings = new Settings();
            settings.Id = id;
            settings.ReaderId = readerId;
            settings.ScanAmountWithinCheck = scanAmountWithinCheck;
            settings.CurrentScanNumber = currentScanNumber;
            settings.CalculatedScanNumberToCheck = calculatedScanNumberToCheck;
            return settings;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ReaderId
        {
            get
            {
                return _ReaderId;
            }
            set
            {
                OnReaderIdChanging(value);
                ReportPropertyChanging("ReaderId");
                _ReaderId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReaderId");
                OnReaderIdChanged();
            }
        }
        private global::System.Int32 _ReaderId;
        partial void OnReaderIdChanging(global::System.Int32 value);
        partial void OnReaderIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ScanAmountWithinCheck
        {
            get
            {
                return _ScanAmountWithinCheck;
            }
            set
            {
                OnScanAmountWithinCheckChanging(value);
                ReportPropertyChanging("ScanAmountWithinCheck");
                _ScanAmountWithinCheck = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScanAmountWithinCheck");
                OnScanAmountWithinCheckChanged();
            }
        }
        private global::System.Int32 _ScanAmountWithinCheck;
        partial void OnScanAmountWithinCheckChanging(global::System.Int32 value);
        partial void OnScanAmountWithinCheckChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CurrentScanNumber
        {
            get
            {
                return _CurrentScanNumber;
            }
            set
            {
                OnCurrentScanNumberChanging(value);
                ReportPropertyChanging("CurrentScanNumber");
                _CurrentScanNumber = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CurrentScanNumber");
                OnCurrentScanNumberChanged();
            }
        }
        private global::System.Int32 _CurrentScanNumber;
        partial void OnCurrentScanNumberChanging(global::System.Int32 value);
        partial void OnCurrentScanNumberChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CalculatedScanNumberToCheck
        {
            get
            {
                return _CalculatedScanNumberToCheck;
            }
            set
            {
                OnCalculatedScanNumberToCheckChanging(value);
                ReportPropertyChanging("CalculatedScanNumberToCheck");
                _CalculatedScanNumberToCheck = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CalculatedScanNumberToCheck");
                OnCalculatedScanNumberToCheckChanged();
            }
        }
        private global::System.Int32 _CalculatedScanNumberToCheck;
        partial void OnCalculatedScanNumberToCheckChanging(global::System.Int32 value);
        partial void OnCalculatedScanNumberToCheckChanged();

        #endregion

    
    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelBioEntrySecurity", Name="usersIN")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class usersIN : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new usersIN object.
        /// </summary>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="isEntering">Initial value of the IsEntering property.</param>
        /// <param name="employeeId">Initial value of the EmployeeId property.</param>
        /// <param name="employeeName">Initial value of the EmployeeName property.</param>
        public static usersIN CreateusersIN(global::System.DateTime date, global::System.Boolean isEntering, global::System.String employeeId, global::System.String employeeName)
        {
            usersIN usersIN = new usersIN();
            usersIN.Date = date;
            usersIN.IsEntering = isEntering;
            usersIN.EmployeeId = employeeId;
            usersIN.EmployeeName = employeeName;
            return usersIN;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                if (_Date != value)
                {
                    OnDateChanging(value);
                    ReportPropertyChanging("Date");
                    _Date = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Date");
                    OnDateChanged();
                }
            }
        }
        private global::System.DateTime _Date;
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsEntering
        {
            get
            {
                return _IsEntering;
            }
            set
            {
                if (_IsEntering != value)
                {
                    OnIsEnteringChanging(value);
                    ReportPropertyChanging("IsEntering");
                    _IsEntering = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsEntering");
                    OnIsEnteringChanged();
                }
            }
        }
        private global::System.Boolean _IsEntering;
        partial void OnIsEnteringChanging(global::System.Boolean value);
        partial void OnIsEnteringChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EmployeeId
        {
            get
            {
                return _EmployeeId;
            }
            set
            {
                if (_EmployeeId != value)
                {
                    OnEmployeeIdChanging(value);
                    ReportPropertyChanging("EmployeeId");
                    _EmployeeId = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EmployeeId");
                    OnEmployeeIdChanged();
                }
            }
        }
        private global::System.String _EmployeeId;
        partial void OnEmployeeIdChanging(global::System.String value);
        partial void OnEmployeeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String EmployeeName
        {
            get
            {
                return _EmployeeName;
            }
            set
            {
                if (_EmployeeName != value)
                {
                    OnEmployeeNameChanging(value);
                    ReportPropertyChanging("EmployeeName");
                    _EmployeeName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EmployeeName");
                    OnEmployeeNameChanged();
                }
            }
        }
        private global::System.String _EmployeeName;
        partial void OnEmployeeNameChanging(global::System.String value);
        partial void OnEmployeeNameChanged();

        #endregion
    
    
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="ModelBioEntrySecurity", Name="WorkRegistration")]
    public partial class WorkRegistration : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new WorkRegistration object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="readerId">Initial value of the ReaderId property.</param>
        /// <param name="workerId">Initial value of the WorkerId property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="numberTT">Initial value of the NumberTT property.</param>
        /// <param name="shift">Initial value of the Shift property.</param>
        public static WorkRegistration CreateWorkRegistration(global::System.Int32 id, global::System.String readerId, global::System.String workerId, global::System.DateTime date, global::System.String numberTT, global::System.Int32 shift)
        {
            WorkRegistration workRegistration = new WorkRegistration();
            workRegistration.Id = id;
            workRegistration.ReaderId = readerId;
            workRegistration.WorkerId = workerId;
            workRegistration.Date = date;
            workRegistration.NumberTT = numberTT;
            workRegistration.Shift = shift;
            return workRegistration;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ReaderId
        {
            get
            {
                return _ReaderId;
            }
            set
            {
                OnReaderIdChanging(value);
                ReportPropertyChanging("ReaderId");
                _ReaderId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ReaderId");
                OnReaderIdChanged();
            }
        }
        private global::System.String _ReaderId;
        partial void OnReaderIdChanging(global::System.String value);
        partial void OnReaderIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String WorkerId
        {
            get
            {
                return _WorkerId;
            }
            set
            {
                OnWorkerIdChanging(value);
                ReportPropertyChanging("WorkerId");
                _WorkerId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WorkerId");
                OnWorkerIdChanged();
            }
        }
        private global::System.String _WorkerId;
        partial void OnWorkerIdChanging(global::System.String value);
        partial void OnWorkerIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
        private global::System.DateTime _Date;
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String NumberTT
        {
            get
            {
                return _NumberTT;
            }
            set
            {
                OnNumberTTChanging(value);
                ReportPropertyChanging("NumberTT");
                _NumberTT = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("NumberTT");
                OnNumberTTChanged();
            }
        }
        private global::System.String _NumberTT;
        partial void OnNumberTTChanging(global::System.String value);
        partial void OnNumberTTChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Shift
        {
            get
            {
                return _Shift;
            }
            set
            {
                OnShiftChanging(value);
                ReportPropertyChanging("Shift");
                _Shift = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Shift");
                OnShiftChanged();
            }
        }
        private global::System.Int32 _Shift;
        partial void OnShiftChanging(global::System.Int32 value);
        partial void OnShiftChanged();

        #endregion

    }

    #endregion
    
}
