/*
 * Extends the base property manager with per-module property descriptions, each registered as an
 * alias whose ID is the port's prefix followed by the module property's ID. ConfigIF supplies the
 * module managers, the prefixes, the module count and the component type. Description lookups,
 * resource checks and value reads consult the prefixed dictionary first and fall back to the base
 * manager for the ConfigData-level properties. A prefixed value read strips the prefix, asks the
 * matching port's module manager and restores the prefix on the returned value.
 */
using System;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.Pump.Properties;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// <see cref="RCPropertiyManager{ConfigData}"/>からの派生クラス。
    /// <para>リソースとのプロパティのやり取りと情報を管理するクラス。</para>
    /// </summary>
    /// <remarks>
    /// 複数のモジュールを持つデバイスの場合はモジュールごとのプロパティを<see cref="ModuleConfigPropertyManager"/>の
    /// 汎用クラスで管理しているので、汎用クラスで扱っていないこのクラスでは、<see cref="ConfigData"/>で定義されている
    /// プロパティだけを管理するようになっています。
    /// </remarks>
    public class ConfigPropertyManager : RCPropertiyManager<ConfigData>
    {
        #region フィールド
        /// <summary>コンポーネントのデバイスID</summary>
        private EnumComponentID _componentType;
        /// <summary>モジュール数</summary>
        private int _moduleCount;
        /// <summary>モジュール毎の<see cref="ModuleConfigPropertyManager"/>クラスの配列</summary>
        private ModuleConfigPropertyManager[] _moduleManager;
        /// <summary>モジュール毎のプロパティのプレフィックス</summary>
        private string[] _modulePrefix;
        /// <summary>プロパティの記述をロードする際に使われる</summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx;
        #endregion

        #region 公開メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigPropertyManager()
            : base()
        {
            //デフォルトはISO
            this._componentType = EnumComponentID.ISO;

            // The alias dictionary starts empty and is refilled each time
            // LoadPropertyDescriptionComplexType runs.
            _descDictEx = new Dictionary<string, IUCKeyIdentification>();
        }

        /// <summary>
        /// プロパティの記述を取得する
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id)
        {
            IUCKeyIdentification identifier;

            // A null or empty ID returns early, which also keeps a null key away from
            // Dictionary.TryGetValue, which would throw on it.
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }
            else if (this._descDictEx.TryGetValue(id, out identifier))
            {
                return identifier;
            }

            return base.GetDescription(id);
        }

        /// <summary>
        /// プロパティの記述を取得する
        /// </summary>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // Base descriptions for the category come first, then every module alias regardless of
            // the category asked for.
            IUCKeyIdentification[] descs = base.GetDescriptions(category);
            IUCKeyIdentification[] descs_ex = new IUCKeyIdentification[_descDictEx.Count];
            int pos = 0;

            foreach (KeyValuePair<string, IUCKeyIdentification> desc in this._descDictEx)
            {
                descs_ex[pos] = desc.Value;
                pos++;
            }

            IUCKeyIdentification[] descAll = new IUCKeyIdentification[descs.Length + descs_ex.Length];

            descs.CopyTo(descAll, 0);
            descs_ex.CopyTo(descAll, descs.Length);

            return descAll;
        }

        /// <summary>
        /// ある<see cref="ConfigData"/>のインスタンスからキー情報を取得する。
        /// </summary>
        public override IUCResourceResult GetValue(ConfigData src, string ID, out IUCKeyValue value)
        {
            // IDs without a module alias are ConfigData-level properties and go to the base
            // manager.
            if (!_descDictEx.ContainsKey(ID))
            {
                return base.GetValue(src, ID, out value);
            }

            //複数モジュールの場合
            int port;
            int count = src.ModuleConfigDataList.Count;
            // The search is limited to the smaller of the list length and the module count, so a
            // list longer than the type implies is not searched past ModuleCount.
            if (count > this._moduleCount)
            {
                count = this._moduleCount;
            }
            for (port = 0; port < count; ++port)
            {
                // The first port whose prefix starts the ID is used.
                if (ID.StartsWith(_modulePrefix[port]))
                {
                    var moduleObj = src.ModuleConfigDataList[port];
                    int prefixLen = _modulePrefix[port].Length;
                    // The module manager sees the unprefixed ID; for example, an ID made of port
                    // B's prefix plus P is looked up as P.
                    string newID = ID.Substring(prefixLen);
                    IUCResourceResult result = _moduleManager[port].GetValue(moduleObj, newID, out value);
                    // The prefix is put back so the caller gets the ID it asked for.
                    value.ID = _modulePrefix[port] + value.ID;
                    return result;
                }
            }

            // An alias that exists but has no module entry within range reports the value as
            // unavailable.
            value = null;
            return RCResourceResult.Unavailable;
        }

        /// <summary>
        /// プロパティのIDがあるかチェックする。
        /// </summary>
        /// <param name="id">プロパティのID</param>
        /// <returns>プロパティのIDの存在チェック結果を返す</returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // IDがこのクラスで定義したプロパティに含まれるかチェック
            if (_descDictEx.ContainsKey(id))
            {
                // Module aliases are checked first, before the base properties.
                return RCResourceResult.OK;
            }

            // 上位クラスで定義したプロパティに含まれるかチェック
            return base.CheckResource(id);
        }
        #endregion

        #region 非公開メソッド

        /// <summary>プロパティ記述のロード、定義ファイルから全てのプロパティを内部に展開する</summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            // Named strings are loaded before the descriptions.
            var namedStrings = Resources.NamedStrings.ResourceManager;
            var desc = ValDat.PumpConfig.ResourceManager;
            LoadNamedStrings(namedStrings);
            LoadDescriptions(desc);
        }

        /// <summary>
        /// モジュール毎の設定を読み込む
        /// </summary>
        protected sealed override void LoadPropertyDescriptionComplexType()
        {
            // The aliases are rebuilt from scratch for ports 0 to ModuleCount-1, so ModuleCount
            // must not exceed the length of the module manager and prefix arrays.
            this._descDictEx.Clear();
            //モジュール毎にロード
            for (int i = 0; i < _moduleCount; i++)
            {
                this.CreateModulePropertyDesc(i);
            }
        }

        /// <summary>
        /// <see cref="ConfigData"/>クラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="dst">初期化するConfigData</param>
        public override void SetDefaultPropertyValue(ConfigData dst)
        {
            // Base defaults are applied first and Type is then set from ComponentType. Module
            // defaults are applied only when module managers and prefixes have been supplied.
            base.SetDefaultPropertyValue(dst);

            dst.Type = this.ComponentType;

            if ((_moduleManager == null) || (_modulePrefix == null))
            {
                return;
            }

            // Only existing entries up to ModuleCount are reset; missing module entries are not
            // added here.
            int size = dst.ModuleConfigDataList.Count;
            if (size > this._moduleCount)
            {
                size = this._moduleCount;
            }

            for (int i = 0; i < size; i++)
            {
                _moduleManager[i].SetDefaultPropertyValue(dst.ModuleConfigDataList[i]);
            }
        }

        /// <summary>
        /// モジュールのプロパティ記述を、モジュールのプレフィックスを付けて登録する
        /// </summary>
        /// <param name="port">ポンプのポート番号</param>
        private void CreateModulePropertyDesc(int port)
        {
            if ((_moduleManager == null) || (_modulePrefix == null))
            {
                return;
            }

            IUCKeyIdentification[] moduleDescs = _moduleManager[port].GetDescriptions(null);
            foreach (IUCKeyIdentification desc in moduleDescs)
            {
                // The alias takes the port prefix plus the module property's ID. A null alias is
                // skipped, and a repeated ID overwrites the earlier alias.
                IUCKeyIdentification alias = RCPropertyDescription.CreateAlias(_modulePrefix[port] + desc.ID, desc);
                if (alias != null)
                {
                    _descDictEx[alias.ID] = alias;
                }
            }
        }
        #endregion

        #region プロパティ定義
        /// <summary>
        /// コンポーネントのデバイスIDを取得または設定する
        /// </summary>
        public EnumComponentID ComponentType
        {
            get { return this._componentType; }
            set { this._componentType = value; }
        }

        /// <summary>
        /// モジュール数を取得または設定する
        /// </summary>
        public int ModuleCount
        {
            get { return _moduleCount; }
            set { _moduleCount = value; }
        }

        /// <summary>
        /// モジュール毎の<see cref="ModuleConfigPropertyManager"/>クラスの配列
        /// を取得または設定する
        /// </summary>
        public ModuleConfigPropertyManager[] ModuleManager
        {
            get { return _moduleManager; }
            set { _moduleManager = value; }
        }

        /// <summary>
        /// モジュール毎のプロパティのプレフィックスを取得または設定する
        /// </summary>
        public string[] ModulePrefix
        {
            get { return _modulePrefix; }
            set { _modulePrefix = value; }
        }
        #endregion

    }
}
