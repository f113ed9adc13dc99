/*
 * Maps two database tables to LINQ to SQL entity classes and exposes them through one DataContext
 * subclass, DB. Queries over DB.MeasuredDatas and DB.Protocols are translated to SQL using the
 * Table and Column attributes on MeasuredData and Protocol, read through one shared attribute
 * mapping. Every entity property setter keeps a fixed order: skip an unchanged value, run a
 * partial Changing hook, raise PropertyChanging, store the field, raise PropertyChanged with the
 * property name, then run a partial Changed hook. That order lets the DataContext's change tracker
 * copy original values before an edit, so SubmitChanges can later write only modified columns.
 */
namespace DORVIMEX.VerificationDevice.DAL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    public partial class DB : System.Data.Linq.DataContext
    {

        /// <summary>
        /// Built once per process and shared by every DB created through the first two
        /// constructors, so the attributes on the entity classes are reflected over once rather
        /// than once per context. The other two constructors take a mapping from the caller instead
        /// and ignore this field.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        #region Extensibility Method Definitions
        /// <summary>
        /// Partial hook run at the end of every constructor. A partial method with no implementing
        /// declaration compiles away together with its calls, so it costs nothing unless another
        /// part of this partial class gives it a body.
        /// </summary>
        partial void OnCreated();
        #endregion
        /// <summary>
        /// Takes a connection string, server name or database file path and uses the shared
        /// attribute mapping; the DataContext opens its own connection when a query or submit needs
        /// one.
        /// </summary>
        public DB(string connection) : 
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Wraps a connection object supplied by the caller; if that connection is already open
        /// when the context uses it, the context leaves it open afterwards.
        /// </summary>
        public DB(IDbConnection connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// The mappingSource parameter hides the static field of the same name, so base receives
        /// the caller's mapping rather than the shared attribute mapping; an XmlMappingSource
        /// passed here replaces the Table and Column attributes for this context.
        /// </summary>
        public DB(string connection, MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Same shadowing as the overload above: both the connection and the mapping come from the
        /// caller, and the static field is not used.
        /// </summary>
        public DB(IDbConnection connection, MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }
        /// <summary>
        /// GetTable returns this context's table object for the entity type; it runs no query by
        /// itself, and a LINQ expression built on it is turned into SQL only when enumerated. Rows
        /// read through it are tracked by this context, so edits to them are written by
        /// SubmitChanges.
        /// </summary>
        public Table<MeasuredData> MeasuredDatas
        {
            get
            {
                return this.GetTable<MeasuredData>();
            }
        }
        /// <summary>
        /// Protocol rows are reached the same way. No association is mapped between the two tables,
        /// so measurements for a protocol are found by comparing MeasuredData.ProtocolID with
        /// Protocol.ID in the query itself.
        /// </summary>
        public Table<Protocol> Protocols
        {
            get
            {
                return this.GetTable<Protocol>();
            }
        }
    }
    [Table]
    public partial class MeasuredData : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One instance serves every PropertyChanging event of MeasuredData, so no allocation
        /// happens per edit; its property name is empty, so listeners learn that this row is about
        /// to change but not which column. The Table attribute above has no Name, so the class maps
        /// to a table named MeasuredData.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Fields
        /// <summary>
        /// Backs the ProtocolID key column; it is one half of a two-column primary key together
        /// with _ID.
        /// </summary>
        private int _ProtocolID;
        private string _DataId;
        /// <summary>
        /// Nullable doubles back nullable SQL Float columns, so null means nothing was stored,
        /// which is distinct from 0.
        /// </summary>
        private double? _Value;
        private double? _Lolimit;
        private double? _HiLimit;
        /// <summary>
        /// Holds 0 on a new row until the database assigns the identity value on insert.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Nullable bools back Bit columns, so each of these three can be true, false or null.
        /// </summary>
        private bool? _Result;
        private bool? _IsLoLimitPercent;
        private bool? _IsHiLimitPercent;
        private double? _Expected;
        private string _Description;
        private string _Units;
        #endregion
        /// <summary>
        /// LINQ to SQL also calls this parameterless constructor when it builds rows from query
        /// results, so OnCreated runs for loaded rows as well as new ones, before any column field
        /// is filled.
        /// </summary>
        public MeasuredData()
        {
            OnCreated();
        }
        #region Columns
        /// <summary>
        /// Marked as a primary key together with ID, so LINQ to SQL identifies a row by the pair
        /// (ProtocolID, ID) in its identity cache and in the WHERE clause of updates and deletes.
        /// SubmitChanges rejects a change to a key member of a row the context already tracks.
        /// </summary>
        [Column(Storage = "_ProtocolID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ProtocolID
        {
            get
            {
                return this._ProtocolID;
            }

            set
            {
                // The inequality test keeps a write of the same value from raising either change
                // event.
                if ((this._ProtocolID != value))
                {
                    // The Changing hook sees the new value while the field still holds the old
                    // one; SendPropertyChanging lets the change tracker copy the original row
                    // before it is overwritten, and only after that is the field written and
                    // PropertyChanged raised.
                    this.OnProtocolIDChanging(value);
                    this.SendPropertyChanging();
                    this._ProtocolID = value;
                    this.SendPropertyChanged("ProtocolID");
                    this.OnProtocolIDChanged();
                }
            }
        }

        /// <summary>
        /// CanBeNull = false mirrors the NOT NULL column, but the setter itself accepts null
        /// without complaint; the constraint only applies once the row reaches the database.
        /// </summary>
        [Column(Storage = "_DataId", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string DataId
        {
            get
            {
                return this._DataId;
            }

            set
            {
                // The != operator on strings compares contents ordinally, so assigning an equal
                // but distinct string instance raises no events, while a change in letter case
                // alone does.
                if ((this._DataId != value))
                {
                    this.OnDataIdChanging(value);
                    this.SendPropertyChanging();
                    this._DataId = value;
                    this.SendPropertyChanged("DataId");
                    this.OnDataIdChanged();
                }
            }
        }

        [Column(Storage = "_Value", DbType = "Float")]
        public double? Value
        {
            get
            {
                return this._Value;
            }

            set
            {
                // Comparison of nullable doubles is lifted: null against null counts as equal,
                // null against 1.5 as different. NaN never equals itself, so assigning NaN when
                // the field already holds NaN still raises both events every time.
                if ((this._Value != value))
                {
                    this.OnValueChanging(value);
                    this.SendPropertyChanging();
                    this._Value = value;
                    this.SendPropertyChanged("Value");
                    this.OnValueChanged();
                }
            }
        }

        /// <summary>
        /// The limits are stored exactly as given; this class neither compares Value against them
        /// nor checks that Lolimit is below HiLimit.
        /// </summary>
        [Column(Storage = "_Lolimit", DbType = "Float")]
        public double? Lolimit
        {
            get
            {
                return this._Lolimit;
            }

            set
            {
                if ((this._Lolimit != value))
                {
                    this.OnLolimitChanging(value);
                    this.SendPropertyChanging();
                    this._Lolimit = value;
                    this.SendPropertyChanged("Lolimit");
                    this.OnLolimitChanged();
                }
            }
        }

        [Column(Storage = "_HiLimit", DbType = "Float")]
        public double? HiLimit
        {
            get
            {
                return this._HiLimit;
            }

            set
            {
                if ((this._HiLimit != value))
                {
                    this.OnHiLimitChanging(value);
                    this.SendPropertyChanging();
                    this._HiLimit = value;
                    this.SendPropertyChanged("HiLimit");
                    this.OnHiLimitChanged();
                }
            }
        }

        /// <summary>
        /// IDENTITY with IsDbGenerated keeps ID out of INSERT statements, and AutoSync.OnInsert
        /// makes LINQ to SQL read the generated value back after the insert. Before SubmitChanges a
        /// new row's ID is 0.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }

            set
            {
                // As a key member, ID must not be changed on a row the context already tracks, or
                // SubmitChanges rejects the change.
                if ((this._ID != value))
                {
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }

        /// <summary>
        /// Result is a nullable Bit: null, true and false are three distinct stored states, and the
        /// lifted != treats null to false as a change.
        /// </summary>
        [Column(Storage = "_Result", DbType = "Bit")]
        public bool? Result
        {
            get
            {
                return this._Result;
            }

            set
            {
                if ((this._Result != value))
                {
                    this.OnResultChanging(value);
                    this.SendPropertyChanging();
                    this._Result = value;
                    this.SendPropertyChanged("Result");
                    this.OnResultChanged();
                }
            }
        }

        /// <summary>
        /// The percent flags are stored next to the limits; nothing in this class reads them or
        /// converts the limits according to them.
        /// </summary>
        [Column(Storage = "_IsLoLimitPercent", DbType = "Bit")]
        public bool? IsLoLimitPercent
        {
            get
            {
                return this._IsLoLimitPercent;
            }

            set
            {
                if ((this._IsLoLimitPercent != value))
                {
                    this.OnIsLoLimitPercentChanging(value);
                    this.SendPropertyChanging();
                    this._IsLoLimitPercent = value;
                    this.SendPropertyChanged("IsLoLimitPercent");
                    this.OnIsLoLimitPercentChanged();
                }
            }
        }

        [Column(Storage = "_IsHiLimitPercent", DbType = "Bit")]
        public bool? IsHiLimitPercent
        {
            get
            {
                return this._IsHiLimitPercent;
            }

            set
            {
                if ((this._IsHiLimitPercent != value))
                {
                    this.OnIsHiLimitPercentChanging(value);
                    this.SendPropertyChanging();
                    this._IsHiLimitPercent = value;
                    this.SendPropertyChanged("IsHiLimitPercent");
                    this.OnIsHiLimitPercentChanged();
                }
            }
        }

        /// <summary>
        /// Expected is a column separate from Value; the entity keeps both and computes nothing
        /// from them.
        /// </summary>
        [Column(Storage = "_Expected", DbType = "Float")]
        public double? Expected
        {
            get
            {
                return this._Expected;
            }

            set
            {
                if ((this._Expected != value))
                {
                    this.OnExpectedChanging(value);
                    this.SendPropertyChanging();
                    this._Expected = value;
                    this.SendPropertyChanged("Expected");
                    this.OnExpectedChanged();
                }
            }
        }

        /// <summary>
        /// Description and Units map to NVarChar columns of 100 and 20 characters; the setters
        /// enforce no length, so an overlong string is only checked by the database when the row is
        /// submitted.
        /// </summary>
        [Column(Storage = "_Description", DbType = "NVarChar(100)")]
        public string Description
        {
            get
            {
                return this._Description;
            }

            set
            {
                if ((this._Description != value))
                {
                    this.OnDescriptionChanging(value);
                    this.SendPropertyChanging();
                    this._Description = value;
                    this.SendPropertyChanged("Description");
                    this.OnDescriptionChanged();
                }
            }
        }

        [Column(Storage = "_Units", DbType = "NVarChar(20)")]
        public string Units
        {
            get
            {
                return this._Units;
            }

            set
            {
                if ((this._Units != value))
                {
                    this.OnUnitsChanging(value);
                    this.SendPropertyChanging();
                    this._Units = value;
                    this.SendPropertyChanged("Units");
                    this.OnUnitsChanged();
                }
            }
        }
        #endregion

        /// <summary>
        /// The DataContext subscribes here when it starts tracking the row and uses the first
        /// notification to save the original values; with no subscriber the field is null and
        /// SendPropertyChanging does nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// PropertyChanged carries the property name, so data binding can refresh just the affected
        /// property; change tracking relies on PropertyChanging instead.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual so a derived entity can intercept or suppress the notification; each setter
        /// calls it just before its field is overwritten.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new PropertyChangedEventArgs is made per change because it carries the property name,
        /// unlike the shared changing args; the null check skips that allocation when nobody
        /// listens.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region Extensibility Method Definitions
        /// <summary>
        /// Each Changing hook receives the incoming value before PropertyChanging is raised and
        /// before the field changes, so an implementation that throws leaves both the field and the
        /// change tracker untouched; each Changed hook runs after PropertyChanged.
        /// </summary>
        partial void OnCreated();
        partial void OnProtocolIDChanging(int value);
        partial void OnProtocolIDChanged();
        partial void OnDataIdChanging(string value);
        partial void OnDataIdChanged();
        partial void OnValueChanging(double? value);
        partial void OnValueChanged();
        partial void OnLolimitChanging(double? value);
        partial void OnLolimitChanged();
        partial void OnHiLimitChanging(double? value);
        partial void OnHiLimitChanged();
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnResultChanging(bool? value);
        partial void OnResultChanged();
        partial void OnIsLoLimitPercentChanging(bool? value);
        partial void OnIsLoLimitPercentChanged();
        partial void OnIsHiLimitPercentChanging(bool? value);
        partial void OnIsHiLimitPercentChanged();
        partial void OnExpectedChanging(double? value);
        partial void OnExpectedChanged();
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        partial void OnUnitsChanging(string value);
        partial void OnUnitsChanged();
        #endregion
    }
    [Table]
    public partial class Protocol : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared empty-name changing args used just as in MeasuredData. The class maps to a table
        /// named Protocol and, unlike MeasuredData, has a single-column key, ID.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Fields
        /// <summary>
        /// Date and the two firmware compilation dates are non-nullable DateTime fields, so a new
        /// Protocol starts with default(DateTime) in each rather than null.
        /// </summary>
        private System.DateTime _Date;
        /// <summary>
        /// Version is the only required string column, limited to 10 characters.
        /// </summary>
        private string _Version;
        /// <summary>
        /// The VD and FM fields form two parallel groups of serial number, hardware name, firmware
        /// name and version, each a nullable string of up to 100 characters.
        /// </summary>
        private string _VDSerialNumber;
        private string _VDHwName;
        private string _VDFwName;
        private string _VDVersion;
        private string _FMSerialNumber;
        private string _FMHwName;
        private string _FMFwName;
        private string _FMVersion;
        /// <summary>
        /// Holds 0 on a new Protocol until the insert has run and the generated value is read back.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Nullable, so a protocol row can store true, false or no verdict at all.
        /// </summary>
        private bool? _IsOK;
        private System.DateTime _FMFwCompilationDate;
        private System.DateTime _VDFwCompilationDate;
        private string _FMDiameter;
        /// <summary>
        /// The maximum flow rate is kept as a nullable number plus a separate units string; nothing
        /// here converts between units.
        /// </summary>
        private double? _FMMaximumFlowRateValue;
        private string _FMMaximumFlowRateUnits;
        /// <summary>
        /// The only nullable date in Protocol; null means no calibration date was stored.
        /// </summary>
        private DateTime? _VDCalibrationDate;
        private string _TesterName;
        private string _Company;
        private string _Location;
        private string _CustomerTag;
        private string _Department;
        private string _FMProductSN;
        #endregion
        /// <summary>
        /// Also used by LINQ to SQL to build Protocol rows from query results, so OnCreated runs
        /// before the column fields of a loaded row are set.
        /// </summary>
        public Protocol()
        {
            OnCreated();
        }
        #region Columns
        /// <summary>
        /// Both NOT NULL in the mapping and a value type in memory, so whatever Date holds at
        /// SubmitChanges is written, including the default value if it was never assigned.
        /// </summary>
        [Column(Storage = "_Date", DbType = "DateTime NOT NULL")]
        public System.DateTime Date
        {
            get
            {
                return this._Date;
            }

            set
            {
                // DateTime inequality compares ticks only, so two values with the same ticks but a
                // different Kind count as equal and raise no events.
                if ((this._Date != value))
                {
                    this.OnDateChanging(value);
                    this.SendPropertyChanging();
                    this._Date = value;
                    this.SendPropertyChanged("Date");
                    this.OnDateChanged();
                }
            }
        }

        /// <summary>
        /// The setter accepts any length and null; the 10-character limit and NOT NULL are enforced
        /// only by the database.
        /// </summary>
        [Column(Storage = "_Version", DbType = "NVarChar(10) NOT NULL", CanBeNull = false)]
        public string Version
        {
            get
            {
                return this._Version;
            }

            set
            {
                // String comparison is ordinal here as in every string setter, so a change in
                // letter case alone counts as a change and raises both events.
                if ((this._Version != value))
                {
                    this.OnVersionChanging(value);
                    this.SendPropertyChanging();
                    this._Version = value;
                    this.SendPropertyChanged("Version");
                    this.OnVersionChanged();
                }
            }
        }

        [Column(Storage = "_VDSerialNumber", DbType = "NVarChar(100)")]
        public string VDSerialNumber
        {
            get
            {
                return this._VDSerialNumber;
            }

            set
            {
                if ((this._VDSerialNumber != value))
                {
                    this.OnVDSerialNumberChanging(value);
                    this.SendPropertyChanging();
                    this._VDSerialNumber = value;
                    this.SendPropertyChanged("VDSerialNumber");
                    this.OnVDSerialNumberChanged();
                }
            }
        }

        [Column(Storage = "_VDHwName", DbType = "NVarChar(100)")]
        public string VDHwName
        {
            get
            {
                return this._VDHwName;
            }

            set
            {
                if ((this._VDHwName != value))
                {
                    this.OnVDHwNameChanging(value);
                    this.SendPropertyChanging();
                    this._VDHwName = value;
                    this.SendPropertyChanged("VDHwName");
                    this.OnVDHwNameChanged();
                }
            }
        }

        [Column(Storage = "_VDFwName", DbType = "NVarChar(100)")]
        public string VDFwName
        {
            get
            {
                return this._VDFwName;
            }

            set
            {
                if ((this._VDFwName != value))
                {
                    this.OnVDFwNameChanging(value);
                    this.SendPropertyChanging();
                    this._VDFwName = value;
                    this.SendPropertyChanged("VDFwName");
                    this.OnVDFwNameChanged();
                }
            }
        }

        [Column(Storage = "_VDVersion", DbType = "NVarChar(100)")]
        public string VDVersion
        {
            get
            {
                return this._VDVersion;
            }

            set
            {
                if ((this._VDVersion != value))
                {
                    this.OnVDVersionChanging(value);
                    this.SendPropertyChanging();
                    this._VDVersion = value;
                    this.SendPropertyChanged("VDVersion");
                    this.OnVDVersionChanged();
                }
            }
        }

        /// <summary>
        /// FMSerialNumber is a column separate from FMProductSN; nothing in this class ties the two
        /// together.
        /// </summary>
        [Column(Storage = "_FMSerialNumber", DbType = "NVarChar(100)")]
        public string FMSerialNumber
        {
            get
            {
                return this._FMSerialNumber;
            }

            set
            {
                if ((this._FMSerialNumber != value))
                {
                    this.OnFMSerialNumberChanging(value);
                    this.SendPropertyChanging();
                    this._FMSerialNumber = value;
                    this.SendPropertyChanged("FMSerialNumber");
                    this.OnFMSerialNumberChanged();
                }
            }
        }

        [Column(Storage = "_FMHwName", DbType = "NVarChar(100)")]
        public string FMHwName
        {
            get
            {
                return this._FMHwName;
            }

            set
            {
                if ((this._FMHwName != value))
                {
                    this.OnFMHwNameChanging(value);
                    this.SendPropertyChanging();
                    this._FMHwName = value;
                    this.SendPropertyChanged("FMHwName");
                    this.OnFMHwNameChanged();
                }
            }
        }

        [Column(Storage = "_FMFwName", DbType = "NVarChar(100)")]
        public string FMFwName
        {
            get
            {
                return this._FMFwName;
            }

            set
            {
                if ((this._FMFwName != value))
                {
                    this.OnFMFwNameChanging(value);
                    this.SendPropertyChanging();
                    this._FMFwName = value;
                    this.SendPropertyChanged("FMFwName");
                    this.OnFMFwNameChanged();
                }
            }
        }

        [Column(Storage = "_FMVersion", DbType = "NVarChar(100)")]
        public string FMVersion
        {
            get
            {
                return this._FMVersion;
            }

            set
            {
                if ((this._FMVersion != value))
                {
                    this.OnFMVersionChanging(value);
                    this.SendPropertyChanging();
                    this._FMVersion = value;
                    this.SendPropertyChanged("FMVersion");
                    this.OnFMVersionChanged();
                }
            }
        }

        /// <summary>
        /// Generated by the database and read back after insert, like MeasuredData.ID. Code that
        /// links MeasuredData rows to a new Protocol through ProtocolID has to submit the Protocol
        /// first, because its ID is 0 until the insert runs.
        /// </summary>
        [Column(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }

            set
            {
                // SubmitChanges rejects a changed key member on a tracked row, so ID should only
                // change through the insert read-back.
                if ((this._ID != value))
                {
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }

        [Column(Storage = "_IsOK", DbType = "Bit")]
        public bool? IsOK
        {
            get
            {
                return this._IsOK;
            }

            set
            {
                // IsOK is nullable, so the lifted != treats a move from null to false as a change
                // and raises both events.
                if ((this._IsOK != value))
                {
                    this.OnIsOKChanging(value);
                    this.SendPropertyChanging();
                    this._IsOK = value;
                    this.SendPropertyChanged("IsOK");
                    this.OnIsOKChanged();
                }
            }
        }

        /// <summary>
        /// Required compilation date of the FM group; being NOT NULL and non-nullable, it always
        /// has a value to write, even if never assigned.
        /// </summary>
        [Column(Storage = "_FMFwCompilationDate", DbType = "DateTime NOT NULL")]
        public System.DateTime FMFwCompilationDate
        {
            get
            {
                return this._FMFwCompilationDate;
            }

            set
            {
                if ((this._FMFwCompilationDate != value))
                {
                    this.OnFMFwCompilationDateChanging(value);
                    this.SendPropertyChanging();
                    this._FMFwCompilationDate = value;
                    this.SendPropertyChanged("FMFwCompilationDate");
                    this.OnFMFwCompilationDateChanged();
                }
            }
        }

        /// <summary>
        /// Required compilation date of the VD group, kept in the same way as the FM one.
        /// </summary>
        [Column(Storage = "_VDFwCompilationDate", DbType = "DateTime NOT NULL")]
        public System.DateTime VDFwCompilationDate
        {
            get
            {
                return this._VDFwCompilationDate;
            }

            set
            {
                if ((this._VDFwCompilationDate != value))
                {
                    this.OnVDFwCompilationDateChanging(value);
                    this.SendPropertyChanging();
                    this._VDFwCompilationDate = value;
                    this.SendPropertyChanged("VDFwCompilationDate");
                    this.OnVDFwCompilationDateChanged();
                }
            }
        }

        /// <summary>
        /// FMDiameter is stored as text of up to 50 characters, not as a number; nothing here
        /// parses it.
        /// </summary>
        [Column(Storage = "_FMDiameter", DbType = "NVarChar(50)")]
        public string FMDiameter
        {
            get
            {
                return this._FMDiameter;
            }

            set
            {
                if ((this._FMDiameter != value))
                {
                    this.OnFMDiameterChanging(value);
                    this.SendPropertyChanging();
                    this._FMDiameter = value;
                    this.SendPropertyChanged("FMDiameter");
                    this.OnFMDiameterChanged();
                }
            }
        }

        /// <summary>
        /// Nullable, so null means no maximum flow rate was recorded; the lifted != treats null and
        /// a number as different.
        /// </summary>
        [Column(Storage = "_FMMaximumFlowRateValue", DbType = "Float")]
        public double? FMMaximumFlowRateValue
        {
            get
            {
                return this._FMMaximumFlowRateValue;
            }

            set
            {
                if ((this._FMMaximumFlowRateValue != value))
                {
                    this.OnFMMaximumFlowRateValueChanging(value);
                    this.SendPropertyChanging();
                    this._FMMaximumFlowRateValue = value;
                    this.SendPropertyChanged("FMMaximumFlowRateValue");
                    this.OnFMMaximumFlowRateValueChanged();
                }
            }
        }

        /// <summary>
        /// Units text for FMMaximumFlowRateValue, up to 20 characters; the two are set
        /// independently and nothing checks that they are filled together.
        /// </summary>
        [Column(Storage = "_FMMaximumFlowRateUnits", DbType = "NVarChar(20)")]
        public string FMMaximumFlowRateUnits
        {
            get
            {
                return this._FMMaximumFlowRateUnits;
            }

            set
            {
                if ((this._FMMaximumFlowRateUnits != value))
                {
                    this.OnFMMaximumFlowRateUnitsChanging(value);
                    this.SendPropertyChanging();
                    this._FMMaximumFlowRateUnits = value;
                    this.SendPropertyChanged("FMMaximumFlowRateUnits");
                    this.OnFMMaximumFlowRateUnitsChanged();
                }
            }
        }

        [Column(Storage = "_VDCalibrationDate", DbType = "DateTime")]
        public DateTime? VDCalibrationDate
        {
            get
            {
                return this._VDCalibrationDate;
            }

            set
            {
                // Lifted comparison on DateTime?: null to a date counts as a change, and two dates
                // compare by ticks only.
                if ((this._VDCalibrationDate != value))
                {
                    this.OnVDCalibrationDateChanging(value);
                    this.SendPropertyChanging();
                    this._VDCalibrationDate = value;
                    this.SendPropertyChanged("VDCalibrationDate");
                    this.OnVDCalibrationDateChanged();
                }
            }
        }

        /// <summary>
        /// TesterName, Company, Location, CustomerTag and Department are nullable free-text columns
        /// of up to 100 characters each, and their setters add no checks.
        /// </summary>
        [Column(Storage = "_TesterName", DbType = "NVarChar(100)")]
        public string TesterName
        {
            get
            {
                return this._TesterName;
            }

            set
            {
                if ((this._TesterName != value))
                {
                    this.OnTesterNameChanging(value);
                    this.SendPropertyChanging();
                    this._TesterName = value;
                    this.SendPropertyChanged("TesterName");
                    this.OnTesterNameChanged();
                }
            }
        }

        [Column(Storage = "_Company", DbType = "NVarChar(100)")]
        public string Company
        {
            get
            {
                return this._Company;
            }

            set
            {
                if ((this._Company != value))
                {
                    this.OnCompanyChanging(value);
                    this.SendPropertyChanging();
                    this._Company = value;
                    this.SendPropertyChanged("Company");
                    this.OnCompanyChanged();
                }
            }
        }

        [Column(Storage = "_Location", DbType = "NVarChar(100)")]
        public string Location
        {
            get
            {
                return this._Location;
            }

            set
            {
                if ((this._Location != value))
                {
                    this.OnLocationChanging(value);
                    this.SendPropertyChanging();
                    this._Location = value;
                    this.SendPropertyChanged("Location");
                    this.OnLocationChanged();
                }
            }
        }

        [Column(Storage = "_CustomerTag", DbType = "NVarChar(100)")]
        public string CustomerTag
        {
            get
            {
                return this._CustomerTag;
            }

            set
            {
                if ((this._CustomerTag != value))
                {
                    this.OnCustomerTagChanging(value);
                    this.SendPropertyChanging();
                    this._CustomerTag = value;
                    this.SendPropertyChanged("CustomerTag");
                    this.OnCustomerTagChanged();
                }
            }
        }

        [Column(Storage = "_Department", DbType = "NVarChar(100)")]
        public string Department
        {
            get
            {
                return this._Department;
            }

            set
            {
                if ((this._Department != value))
                {
                    this.OnDepartmentChanging(value);
                    this.SendPropertyChanging();
                    this._Department = value;
                    this.SendPropertyChanged("Department");
                    this.OnDepartmentChanged();
                }
            }
        }

        /// <summary>
        /// Last mapped column; a new column added after it needs its own field, Column attribute,
        /// setter of the same six steps and a Changing/Changed hook pair.
        /// </summary>
        [Column(Storage = "_FMProductSN", DbType = "NVarChar(100)")]
        public string FMProductSN
        {
            get
            {
                return this._FMProductSN;
            }

            set
            {
                if ((this._FMProductSN != value))
                {
                    this.OnFMProductSNChanging(value);
                    this.SendPropertyChanging();
                    this._FMProductSN = value;
                    this.SendPropertyChanged("FMProductSN");
                    this.OnFMProductSNChanged();
                }
            }
        }
        #endregion

        /// <summary>
        /// Same tracking contract as in MeasuredData: the DataContext listens here to save the
        /// original values before the first edit of a tracked Protocol.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the shared empty-name args before any field is overwritten; a derived class
        /// that suppresses it also keeps the change tracker from seeing the original values.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raised after the field is written, with the property name, so listeners read the new
        /// value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #region Extensibility Method Definitions
        /// <summary>
        /// Runs for new Protocol objects and for rows materialized from queries alike.
        /// </summary>
        partial void OnCreated();
        /// <summary>
        /// Hooks come in Changing/Changed pairs per column, typed with the column's CLR type; a
        /// Changing hook can reject a value by throwing before the field is touched.
        /// </summary>
        partial void OnDateChanging(System.DateTime value);
        partial void OnDateChanged();
        partial void OnVersionChanging(string value);
        partial void OnVersionChanged();
        partial void OnVDSerialNumberChanging(string value);
        partial void OnVDSerialNumberChanged();
        partial void OnVDHwNameChanging(string value);
        partial void OnVDHwNameChanged();
        partial void OnVDFwNameChanging(string value);
        partial void OnVDFwNameChanged();
        partial void OnVDVersionChanging(string value);
        partial void OnVDVersionChanged();
        partial void OnFMSerialNumberChanging(string value);
        partial void OnFMSerialNumberChanged();
        partial void OnFMHwNameChanging(string value);
        partial void OnFMHwNameChanged();
        partial void OnFMFwNameChanging(string value);
        partial void OnFMFwNameChanged();
        partial void OnFMVersionChanging(string value);
        partial void OnFMVersionChanged();
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnIsOKChanging(bool? value);
        partial void OnIsOKChanged();
        partial void OnFMFwCompilationDateChanging(System.DateTime value);
        partial void OnFMFwCompilationDateChanged();
        partial void OnVDFwCompilationDateChanging(System.DateTime value);
        partial void OnVDFwCompilationDateChanged();
        partial void OnFMDiameterChanging(string value);
        partial void OnFMDiameterChanged();
        partial void OnFMMaximumFlowRateValueChanging(double? value);
        partial void OnFMMaximumFlowRateValueChanged();
        partial void OnFMMaximumFlowRateUnitsChanging(string value);
        partial void OnFMMaximumFlowRateUnitsChanged();
        partial void OnVDCalibrationDateChanging(DateTime? value);
        partial void OnVDCalibrationDateChanged();
        partial void OnTesterNameChanging(string value);
        partial void OnTesterNameChanged();
        partial void OnCompanyChanging(string value);
        partial void OnCompanyChanged();
        partial void OnLocationChanging(string value);
        partial void OnLocationChanged();
        partial void OnCustomerTagChanging(string value);
        partial void OnCustomerTagChanged();
        partial void OnDepartmentChanging(string value);
        partial void OnDepartmentChanged();
        partial void OnFMProductSNChanging(string value);
        partial void OnFMProductSNChanged();
        #endregion
    }
}
#pragma warning restore 1591
