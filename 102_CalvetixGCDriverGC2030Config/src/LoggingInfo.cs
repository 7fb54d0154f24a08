/*
 * Holds logging names as data entries: system name, default system name, instance names and a flag
 * for recording the system name. The constructor uses each property's own name as both the entry
 * ID and its display name. GetSystemName returns the configured system name, or the default one
 * when it is empty. The class also serves UCResources built on itself for a single resource
 * identifier.
 */
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericData;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCInformation;
using Calvetix.GCUCKeyValue;
using Calvetix.TalleDex.GC2Def;
using System.Collections.Generic;
using System.Linq.Expressions;


#pragma warning disable CS1591
namespace Calvetix.GCDriver.GC2030Config
{
    /// <summary>
    /// ロギング情報です
    /// </summary>
    public class LoggingInfo : StructDataBase<LoggingInfo>, IKeyValueResourceProvider
    {
        #region 定数
        /// <summary>
        /// Used as both the ID and the display name of this structure.
        /// </summary>
        public static readonly string DATA_ID = "LoggingInfo";
        /// <summary>
        /// The only identifier that GetIdentifiers reports and that GetResources answers.
        /// </summary>
        public static readonly string RESOURCE_ID = "logginginfo";
        #endregion

        #region プロパティ
        /// <summary> システム名 </summary>
        public StringData SystemName { get; private set; }
        /// <summary> システム名を記録フラグ </summary>
        public BoolData LogSystemName { get; private set; }
        /// <summary> デフォルトシステム名 </summary>
        public StringData DefaultSystemName { get; private set; }
        /// <summary> インスタンス名(日本語) </summary>
        public StringData InstName { get; private set; }
        /// <summary> インスタンス名(不変) </summary>
        public StringData InstNameInvariant { get; private set; }
        #endregion

        public LoggingInfo()
            : base(DATA_ID, DATA_ID, true, false)
        {
            // Each entry is created available and not read-only, with strings starting empty and
            // the flag starting false.
            var name = new PropertyNameGetter();

            var sn = name.GetName(() => SystemName);
            SystemName = new StringData(sn, sn, string.Empty, true, false);

            var lsn = name.GetName(() => LogSystemName);
            LogSystemName = new BoolData(lsn, lsn, false, true, false);

            var dsn = name.GetName(() => DefaultSystemName);
            DefaultSystemName = new StringData(dsn, dsn, string.Empty, true, false);

            var itn = name.GetName(() => InstName);
            InstName = new StringData(itn, itn, string.Empty, true, false);

            var iii = name.GetName(() => InstNameInvariant);
            InstNameInvariant = new StringData(iii, iii, string.Empty, true, false);
        }

        /// <summary>
        /// システム名を取得
        /// </summary>
        public string GetSystemName()
        {
            string systemName = SystemName.GetStringValue();
            string defSystemName = DefaultSystemName.GetStringValue();
            // Normalizes a null default to an empty string, so this method never returns null.
            if (string.IsNullOrEmpty(defSystemName))
            {
                defSystemName = string.Empty;
            }
            // Example: an empty system name with a default of "X" returns "X"; with a null default
            // it returns "".
            if (string.IsNullOrEmpty(systemName))
            {
                return defSystemName;
            }
            return systemName;
        }

        public List<string> GetIdentifiers()
        {
            return new List<string>() { RESOURCE_ID };
        }

        public UniversalControl.ResourceInterfaces.IUCResources GetResources(string identifer)
        {
            if (identifer == RESOURCE_ID)
            {
                // A new UCResources wrapping this object is created on each call; any other
                // identifier returns null.
                return new UCResources(new DefaultValueConverter(), this);
            }

            return null;
        }
    }
}
#pragma warning restore CS1591
