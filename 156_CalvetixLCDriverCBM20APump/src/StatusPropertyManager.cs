/*
 * Describes and reads the properties of StatusData. Simple properties come from resource maps
 * through the base class. For modules, each ModuleStatusPropertyManager's descriptions are
 * registered again as aliases whose ID is the module prefix plus the original ID, and these are
 * kept in _descDictEx. Every lookup checks those aliases before deferring to the base, and
 * GetValue sends a prefixed ID to the owning module manager with the prefix removed. ModuleCount,
 * ModuleManager and ModulePrefix have to be set before the complex descriptions are loaded.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// ステータスのプロパティ管理クラス
    /// </summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        private EnumComponentID _componentType;
        private int _moduleCount;
        private ModuleStatusPropertyManager[] _moduleManager;
        private string[] _modulePrefix;

        /// <summary>
        /// Holds the module-level descriptions keyed by their prefixed ID. It is cleared on every
        /// complex load, and a later alias with the same ID replaces an earlier one.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;

        public StatusPropertyManager()
        {
            _componentType = EnumComponentID.ISO;
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        #region プロパティ
        /// <summary>
        /// コンポーネントタイプ
        /// </summary>
        public EnumComponentID ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        /// <summary>
        /// モジュール数
        /// </summary>
        public int ModuleCount
        {
            get { return _moduleCount; }
            set { _moduleCount = value; }
        }

        /// <summary>
        /// モジュール単位のプロパティ管理配列
        /// </summary>
        public ModuleStatusPropertyManager[] ModuleManager
        {
            get { return _moduleManager; }
            set { _moduleManager = value; }
        }

        /// <summary>
        /// モジュールID接頭辞配列
        /// </summary>
        public string[] ModulePrefix
        {
            get { return _modulePrefix; }
            set { _modulePrefix = value; }
        }

        #endregion //プロパティ

        /// <summary>
        /// 単純値プロパティ定義ロード処理
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            //NamedStrings
            var commonStrings = Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            var localStrings = Resources.NamedStrings.ResourceManager;
            // Common names are loaded before this driver's own names, and after both, the pump
            // status descriptions are read from their resource map.
            LoadNamedStrings(commonStrings);
            LoadNamedStrings(localStrings);

            //プロパティ定義
            var manager = ValDat.PumpStatus.ResourceManager;
            LoadDescriptions(manager);
        }

        /// <summary>
        /// 複雑値プロパティ定義ロード処理
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            _descDictEx.Clear();

            // Indexes ModuleManager and ModulePrefix by module number, so both arrays need at
            // least ModuleCount entries when this runs.
            for (int module = 0; module < _moduleCount; module++)
            {
                CreateModulePropertyDesc(module);
            }
        }

        /// <summary>
        /// プロパティ取得
        /// </summary>
        /// <param name="id">対象プロパティのID</param>
        /// <returns>プロパティを返します</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // A null or empty ID returns null at once, without reaching the base lookup.
            if (System.String.IsNullOrEmpty(id))
            {
                return null;
            }

            IUCKeyIdentification description;
            // Module aliases are checked first, so they take precedence over a base description
            // with the same ID.
            if (_descDictEx.TryGetValue(id, out description))
            {
                return description;
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// 全プロパティ取得
        /// </summary>
        /// <param name="category">対象カテゴリ名</param>
        /// <returns>全プロパティを返します</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Base results come first, followed by every module alias in dictionary order; the
            // category argument filters only the base part.
            var descArray = base.GetDescriptions(category);

            var moduleDescArray = new IUCKeyIdentification[_descDictEx.Count];                  //モジュールプロパティ
            var i = 0;
            foreach (var moduleDesc in _descDictEx)
            {
                moduleDescArray[i] = moduleDesc.Value;
                i++;
            }

            var result = new IUCKeyIdentification[descArray.Length + moduleDescArray.Length];     //結果格納用
            descArray.CopyTo(result, 0);
            moduleDescArray.CopyTo(result, descArray.Length);

            return result;
        }


        /// <summary>
        /// プロパティ値取得
        /// </summary>
        /// <param name="src">属性値格納クラス</param>
        /// <param name="ID">プロパティID</param>
        /// <param name="value">属性値を返します</param>
        /// <returns>処理の成否</returns>
        public override IUCResourceResult GetValue(StatusData src, string ID, out IUCKeyValue value)
        {
            if (_descDictEx.ContainsKey(ID))
            {
                // Searches only modules that are present both in the data and in the configured
                // count. For example, 3 data slots with ModuleCount 2 checks prefixes 0 and 1.
                var moduleCount = src.ModuleStatusDataList.Length;
                if (moduleCount > _moduleCount)
                {
                    moduleCount = _moduleCount;
                }

                for (var moduleIndex = 0; moduleIndex < moduleCount; moduleIndex++)
                {
                    if (ID.StartsWith(_modulePrefix[moduleIndex]))
                    {
                        // The first matching prefix wins and is stripped, so the module manager
                        // sees the unprefixed ID it originally described.
                        return _moduleManager[moduleIndex].GetValue(src.ModuleStatusDataList[moduleIndex], ID.Substring(_modulePrefix[moduleIndex].Length), out value);
                    }
                }

                // A registered module ID whose prefix matches none of the searched modules yields
                // Unavailable with a null value instead of falling back to the base.
                value = null;
                return UCResourceResult.Unavailable;
            }

            return base.GetValue(src, ID, out value);
        }


        /// <summary>
        /// プロパティが存在しているか確認
        /// </summary>
        /// <param name="id">対象プロパティのID</param>
        /// <returns>処理結果</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }
            return base.CheckResource(id);
        }

        /// <summary>
        /// モジュール1個分のプロパティ定義を作成
        /// </summary>
        /// <param name="port">モジュールのポート</param>
        private void CreateModulePropertyDesc(int port)
        {
            // Without module managers or prefixes, no module descriptions are created.
            if (_moduleManager == null || _modulePrefix == null)
            {
                return;
            }

            var descs = _moduleManager[port].GetDescriptions(null);

            foreach (var origDesc in descs)
            {
                // For example, a prefix "A_" and a module ID "Flow" produce the alias ID "A_Flow".
                // Any alias that CreateAlias returns as null is skipped.
                var moduleDesc = UCPropertyDescription.CreateAlias(_modulePrefix[port] + origDesc.ID, origDesc);
                if (moduleDesc != null)
                {
                    _descDictEx[moduleDesc.ID] = moduleDesc;
                }
            }
        }

    }
}
