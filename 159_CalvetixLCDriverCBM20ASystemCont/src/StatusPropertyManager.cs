/*
 * Publishes four system-monitoring members of StatusData as read-only string properties on top of
 * the base property manager. LoadPropertyDescriptionComplexType builds their descriptions into an
 * extra dictionary. GetDescription, GetDescriptions and CheckResource check that dictionary
 * alongside the base class. GetValue sends the four IDs to private getters, and each getter
 * XML-serializes the matching StatusData member into a single-line string; it passes every other
 * ID to the base. The extra dictionary is empty until LoadPropertyDescriptionComplexType runs, so
 * until then every lookup falls through to the base.
 */
namespace Calvetix.LCDriver.CBM20A.SystemController
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.KeyValueInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using Represent = Calvetix.LCDriver.CBM20A.SystemController.Resources.NamedStrings;
    using Singleton = Calvetix.LCDriver.CommonData.Resources.NamedStrings;
    using Status = Calvetix.LCDriver.CBM20A.SystemController.ValDat.SysconStatus;

    /// <summary>プロパティ管理マネージャー（システム監視）。</summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        #region プロパティ

        #region シミュレーション設定

        /// <summary>
        /// Maps each of the four system-monitoring property IDs to its description; it is created
        /// empty and is filled and cleared only in LoadPropertyDescriptionComplexType.
        /// </summary>
        private readonly Dictionary<string, IUCKeyIdentification> _descDictEx; // Descriptionディクショナリ管理を拡張

        #endregion
        #endregion
        #region フィールド

        #region システム監視

        /// <summary>
        /// These IDs are both the keys of _descDictEx and the case labels in GetValue, and both use
        /// exact ordinal string matching, so an ID must be spelled identically in the two places.
        /// </summary>
        private const string PROPERTYID_SC_TIMETABLE  = "SystemCheckTimeTable";    // システム監視の定期測定設定
        private const string PROPERTYID_SC_PROGRESS   = "SystemCheckProgress";     // システム監視の定期測定進捗状況
        private const string PROPERTYID_AP_METHOD     = "AutoPurgeMethod";         // 自動パージ設定
        private const string PROPERTYID_AP_STATUS     = "AutoPurgeStatus";         // 自動パージ状態
                                                                                  
        /// <summary>
        /// Each description is also stored in _descDictEx under its ID; both are assigned together
        /// in LoadPropertyDescriptionComplexType.
        /// </summary>
        private IUCKeyIdentification _systemCheckTimeTableDesc;
        private IUCKeyIdentification _systemCheckProgressDesc;
        private IUCKeyIdentification _autoPurgeMethodDesc;
        private IUCKeyIdentification _autoPurgeStatusDesc;

        #endregion

        #endregion

        /// <summary>プロパティ管理マネージャのコンストラクタ。</summary>
        public StatusPropertyManager()
        {
            // Creating the dictionary here lets GetDescription and GetDescriptions run before
            // descriptions are loaded; they then see no extended entries.
            this._descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        /// <remarks>本メソッドをoverrideすることは原則禁止です。</remarks>
        /// <inheritdoc />
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Two of these resource managers are loaded as named strings and the third, from the
            // status type, as descriptions.
            var common = Singleton.ResourceManager;
            var ownResourceManager    = Represent.ResourceManager;
            var value = Status.ResourceManager;

            this.LoadNamedStrings( common );
            this.LoadNamedStrings( ownResourceManager );
            this.LoadDescriptions( value );
        }

        /// <remarks>本メソッドをoverrideすることは原則禁止です。</remarks>
        /// <inheritdoc />
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // Clearing first means a repeated load leaves exactly the four entries added below.
            this._descDictEx.Clear();

            this._systemCheckTimeTableDesc      = null;
            this._systemCheckProgressDesc       = null;
            this._autoPurgeStatusDesc           = null;

            // Each property is a read-only string; assigning through the indexer replaces an
            // existing key instead of throwing on a duplicate.
            this._systemCheckTimeTableDesc = UCPropertyDescription.CreateString( PROPERTYID_SC_TIMETABLE  , Properties.Resources.PROPERTYNAME_SC_TIMETABLE  , eKeyIdentificationAccessModeTypes.ReadOnly );
            this._descDictEx[ PROPERTYID_SC_TIMETABLE ] = this._systemCheckTimeTableDesc;

            this._systemCheckProgressDesc = UCPropertyDescription.CreateString( PROPERTYID_SC_PROGRESS   , Properties.Resources.PROPERTYNAME_SC_PROGRESS   , eKeyIdentificationAccessModeTypes.ReadOnly );
            this._descDictEx[ PROPERTYID_SC_PROGRESS ]  = this._systemCheckProgressDesc;

            this._autoPurgeMethodDesc = UCPropertyDescription.CreateString( PROPERTYID_AP_METHOD    , Properties.Resources.PROPERTYNAME_AP_METHOD     , eKeyIdentificationAccessModeTypes.ReadOnly );
            this._descDictEx[ PROPERTYID_AP_METHOD ]    = this._autoPurgeMethodDesc;

            this._autoPurgeStatusDesc = UCPropertyDescription.CreateString( PROPERTYID_AP_STATUS    , Properties.Resources.PROPERTYNAME_AP_STATUS     , eKeyIdentificationAccessModeTypes.ReadOnly );
            this._descDictEx[ PROPERTYID_AP_STATUS ]    = this._autoPurgeStatusDesc;
        }

        /// <inheritdoc />
        public override IUCKeyIdentification GetDescription( string id )
        {
            // A null or empty id returns null before the dictionary is touched, since TryGetValue
            // would throw on a null key.
            if ( string.IsNullOrEmpty( id ) ) return null;

            IUCKeyIdentification desc;
            // An extended entry wins over any base description that has the same ID.
            if ( this._descDictEx.TryGetValue( id, out desc ) ) return desc;

            return base.GetDescription( id );
        }

        /// <inheritdoc />
        public override IUCKeyIdentification[] GetDescriptions( string category )
        {
            // The extended descriptions are appended whatever category is asked for; for example,
            // 3 base results give a 7-element array, with base items at 0 to 2 and the four
            // extended ones at 3 to 6 in dictionary enumeration order.
            var result    = base.GetDescriptions( category );

            var exResult = new IUCKeyIdentification[ this._descDictEx.Count ];
            var exIndex  = 0;
            foreach ( var item in this._descDictEx )
            {
                exResult[ exIndex ] = item.Value;
                exIndex++;
            }

            var allDescriptions      = new IUCKeyIdentification[ result.Length + exResult.Length ];
            result.CopyTo( allDescriptions, 0 );
            exResult.CopyTo( allDescriptions, result.Length );

            return allDescriptions;
        }

        /// <inheritdoc />
        public override IUCResourceResult GetValue( StatusData src, string ID, out IUCKeyValue value )
        {
            // A null or unknown ID reaches the default branch, where the base sets value and
            // decides the result.
            switch ( ID )
            {
                case PROPERTYID_SC_TIMETABLE:
                    value = this.GetSystemCheckTimeTableValue( src );
                    return UCResourceResult.OK;
                case PROPERTYID_SC_PROGRESS:
                    value = this.GetSystemCheckProgressValue( src );
                    return UCResourceResult.OK;
                case PROPERTYID_AP_METHOD:
                    value = this.GetAutoPurgeMethodValue( src );
                    return UCResourceResult.OK;
                case PROPERTYID_AP_STATUS:
                    value = this.GetAutoPurgeStatusValue( src );
                    return UCResourceResult.OK;
                default:
                    return base.GetValue( src, ID, out value );
            }
        }

        /// <summary>
        /// Answers OK for the four extended IDs once they are loaded; every other id is decided by
        /// the base class.
        /// </summary>
        public override IUCResourceResult CheckResource( string id )
        {
            if ( this._descDictEx.ContainsKey( id ) ) return UCResourceResult.OK;

            return base.CheckResource( id );
        }

        #region プロパティ値設定用

        #region システム監視

        /// <summary>
        /// Builds a string key value tagged with the time-table ID; a null time table gives an
        /// empty string, not a null value.
        /// </summary>
        private IUCKeyValue GetSystemCheckTimeTableValue( StatusData src )
        {
            var keyValue = DataFactory.CreateKeyValueString();
            keyValue.ID = PROPERTYID_SC_TIMETABLE;

            if ( src.SystemCheckTimeTable == null ) { ( (IUCKeyValueString)keyValue ).Value = string.Empty; return keyValue; }

            // No indentation and empty newline characters keep the serialized XML on a single
            // line, so it can travel as one string value.
            var ser = SystemCheckTimeTable.Serializer;
            var settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.NewLineChars = string.Empty;
            using ( var sw = new StringWriter() )
            {
                using ( var xw = XmlTextWriter.Create( sw, settings ) )
                {
                    try
                    {
                        // Any serialization exception is caught and yields an empty string, so
                        // callers cannot tell a failure apart from a null source.
                        ser.Serialize( xw, src.SystemCheckTimeTable );
                        ( (IUCKeyValueString)keyValue ).Value = sw.ToString();
                    }
                    catch ( Exception )
                    {
                        ( (IUCKeyValueString)keyValue ).Value = string.Empty;
                    }
                }
            }

            // The returned key value always carries its ID, whether the value is XML or empty.
            return keyValue;
        }

        /// <summary>
        /// Works like the time-table getter but serializes SystemCheckProgress with its own
        /// serializer under the progress ID.
        /// </summary>
        private IUCKeyValue GetSystemCheckProgressValue( StatusData src )
        {
            var keyValue = DataFactory.CreateKeyValueString();
            keyValue.ID = PROPERTYID_SC_PROGRESS;

            // A missing progress object is reported as an empty string rather than as an error
            // result.
            if ( src.SystemCheckProgress == null ) { ( (IUCKeyValueString)keyValue ).Value = string.Empty; return keyValue; }

            var ser = SystemCheckProgress.Serializer;
            var settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.NewLineChars = string.Empty;
            using ( var sw = new StringWriter() )
            {
                using ( var xw = XmlTextWriter.Create( sw, settings ) )
                {
                    try
                    {
                        ser.Serialize( xw, src.SystemCheckProgress );
                        ( (IUCKeyValueString)keyValue ).Value = sw.ToString();
                    }
                    catch ( Exception )
                    {
                        ( (IUCKeyValueString)keyValue ).Value = string.Empty;
                    }
                }
            }

            return keyValue;
        }

        /// <summary>
        /// Works like the other getters, serializing AutoPurgeMethod with AutoPurgeMethodData's
        /// serializer under the auto-purge method ID.
        /// </summary>
        private IUCKeyValue GetAutoPurgeMethodValue( StatusData src )
        {
            var keyValue = DataFactory.CreateKeyValueString();
            keyValue.ID = PROPERTYID_AP_METHOD;

            if ( src.AutoPurgeMethod == null ) { ( (IUCKeyValueString)keyValue ).Value = string.Empty; return keyValue; }

            // Uses the serializer of AutoPurgeMethodData, so the member must be compatible with
            // that type.
            var ser = AutoPurgeMethodData.Serializer;
            var settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.NewLineChars = string.Empty;
            using ( var sw = new StringWriter() )
            {
                using ( var xw = XmlTextWriter.Create( sw, settings ) )
                {
                    try
                    {
                        ser.Serialize( xw, src.AutoPurgeMethod );
                        ( (IUCKeyValueString)keyValue ).Value = sw.ToString();
                    }
                    catch ( Exception )
                    {
                        ( (IUCKeyValueString)keyValue ).Value = string.Empty;
                    }
                }
            }

            return keyValue;
        }

        /// <summary>
        /// Works like the other getters, serializing AutoPurgeStatus with AutoPurgeStatusData's
        /// serializer under the auto-purge status ID.
        /// </summary>
        private IUCKeyValue GetAutoPurgeStatusValue( StatusData src )
        {
            var keyValue = DataFactory.CreateKeyValueString();
            keyValue.ID = PROPERTYID_AP_STATUS;

            // A null status gives an empty string, the same value a serialization failure produces
            // below.
            if ( src.AutoPurgeStatus == null ) { ( (IUCKeyValueString)keyValue ).Value = string.Empty; return keyValue; }

            var ser = AutoPurgeStatusData.Serializer;
            var settings = new XmlWriterSettings();
            settings.Indent = false;
            settings.NewLineChars = string.Empty;
            using ( var sw = new StringWriter() )
            {
                using ( var xw = XmlTextWriter.Create( sw, settings ) )
                {
                    try
                    {
                        ser.Serialize( xw, src.AutoPurgeStatus );
                        ( (IUCKeyValueString)keyValue ).Value = sw.ToString();
                    }
                    catch ( Exception )
                    {
                        ( (IUCKeyValueString)keyValue ).Value = string.Empty;
                    }
                }
            }

            return keyValue;
        }

        #endregion
        #endregion
    }
}
