/*
 * Defines the Measurement entity that the object context stores and tracks. Each property keeps
 * its value in a private field. On set, it calls a partial hook, tells the base EntityObject the
 * property is about to change, stores the value, reports the change and calls a second hook, so
 * change tracking knows what SaveChanges must write. Id is the entity key and the other properties
 * are required columns. The attributes map the class to the ModelDb Measurement type and allow
 * binary and data-contract serialization, the latter keeping object references.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Entity.Core.Objects.DataClasses;

namespace HC_Weight {
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="ModelDb", Name="Measurement")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Measurement : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new Measurement object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="weight">Initial value of the Weight property.</param>
        /// <param name="candleNr">Initial value of the CandleNr property.</param>
        /// <param name="weightTare">Initial value of the WeightTare property.</param>
        /// <param name="weightNormal">Initial value of the WeightNormal property.</param>
        /// <param name="weightAlert">Initial value of the WeightAlert property.</param>
        /// <param name="candleType">Initial value of the CandleType property.</param>
        /// <param name="tareType">Initial value of the TareType property.</param>
        public static Measurement CreateMeasurement(int id, global::System.DateTime date, int lineNr, decimal weight, int candleNr, decimal weightTare, decimal weightNormal, decimal weightAlert, int candleType, int tareType) {
            // Assigns through the object initializer, so every setter runs and every change hook
            // fires just as with later assignments; lineNr is the third parameter, between date
            // and weight.
            return new Measurement() {
                Id =id,
                Date = date,
                LineNr = lineNr,
                Weight =weight,
                CandleNr =candleNr,
                WeightTare =weightTare,
                WeightNormal =weightNormal,
                WeightAlert =weightAlert,
                CandleType =candleType,
                TareType =tareType
            };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return _Id;
            }
            set {
                // Only the key setter skips an equal value, so reassigning the same Id reports
                // nothing to change tracking; the other setters report every assignment, even of
                // the value already held.
                if (_Id != value) {
                    OnIdChanging(value);
                    ReportPropertyChanging("Id");
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing fields start at the type defaults, 0 for the numbers and DateTime.MinValue for
        /// _Date, until a setter runs; Worker never assigns Id, so the rows it creates carry 0
        /// here.
        /// </summary>
        private int _Id;
        private global::System.DateTime _Date;
        private int _LineNr;
        private decimal _Weight;
        private int _CandleNr;
        private decimal _WeightTare;
        private decimal _WeightNormal;
        private decimal _WeightAlert;
        private int _CandleType;
        private int _TareType;
    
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
                // The order is hook, ReportPropertyChanging, store, ReportPropertyChanged, hook:
                // the report before the store lets the state manager see the old value, and the
                // one after marks the property modified; a Changing hook that throws stops the set
                // before anything is reported or stored.
                OnDateChanging(value);
                ReportPropertyChanging("Date");
                _Date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Date");
                OnDateChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int LineNr
        {
            get
            {
                return _LineNr;
            }
            set
            {
                // Worker fills this from characters 24 to 27 of each record reply; together with
                // Date it is the pair Worker uses to find a record already saved.
                OnLineNrChanging(value);
                ReportPropertyChanging("LineNr");
                _LineNr = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LineNr");
                OnLineNrChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal Weight
        {
            get
            {
                return _Weight;
            }
            set
            {
                // Worker builds this with two decimal places from the record reply, while the
                // three header weights carry four.
                OnWeightChanging(value);
                ReportPropertyChanging("Weight");
                _Weight = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Weight");
                OnWeightChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CandleNr {
            get {
                return _CandleNr;
            }
            set {
                // Set by Worker from characters 20 to 23 of the record reply, parsed as an
                // integer, so leading zeros are dropped.
                OnCandleNrChanging(value);
                ReportPropertyChanging("CandleNr");
                _CandleNr = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CandleNr");
                OnCandleNrChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal WeightTare {
            get {
                return _WeightTare;
            }
            set {
                // Like WeightNormal and WeightAlert, Worker takes this from the header block read
                // once per round, so all rows saved in one round share the same value.
                OnWeightTareChanging(value);
                ReportPropertyChanging("WeightTare");
                _WeightTare = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WeightTare");
                OnWeightTareChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal WeightNormal {
            get {
                return _WeightNormal;
            }
            set {
                OnWeightNormalChanging(value);
                ReportPropertyChanging("WeightNormal");
                _WeightNormal = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WeightNormal");
                OnWeightNormalChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal WeightAlert
        {
            get
            {
                return _WeightAlert;
            }
            set
            {
                OnWeightAlertChanging(value);
                ReportPropertyChanging("WeightAlert");
                _WeightAlert = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WeightAlert");
                OnWeightAlertChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int CandleType
        {
            get
            {
                return _CandleType;
            }
            set
            {
                // Like TareType, holds a raw integer code from the header, stored without any
                // mapping.
                OnCandleTypeChanging(value);
                ReportPropertyChanging("CandleType");
                _CandleType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CandleType");
                OnCandleTypeChanged();
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int TareType
        {
            get
            {
                return _TareType;
            }
            set
            {
                // Worker takes this from characters 28 to 31 of the header reply.
                OnTareTypeChanging(value);
                ReportPropertyChanging("TareType");
                _TareType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TareType");
                OnTareTypeChanged();
            }
        }

        #endregion

        #region Partial Methods

        /// <summary>
        /// Without an implementing declaration the compiler removes these calls, so the setters
        /// cost nothing extra; another part of this partial class can implement, for example,
        /// OnWeightChanging to check the incoming value, which arrives before the field changes.
        /// </summary>
        partial void OnIdChanging(int value);
        partial void OnIdChanged();
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();
        partial void OnLineNrChanging(int value);
        partial void OnLineNrChanged();
        partial void OnWeightChanging(decimal value);
        partial void OnWeightChanged();
        partial void OnCandleNrChanging(int value);
        partial void OnCandleNrChanged();
        partial void OnWeightTareChanging(decimal value);
        partial void OnWeightTareChanged();
        partial void OnWeightNormalChanging(decimal value);
        partial void OnWeightNormalChanged();
        partial void OnWeightAlertChanging(decimal value);
        partial void OnWeightAlertChanged();
        partial void OnCandleTypeChanging(int value);
        partial void OnCandleTypeChanged();
        partial void OnTareTypeChanging(int value);
        partial void OnTareTypeChanged();

        #endregion

    }
}
