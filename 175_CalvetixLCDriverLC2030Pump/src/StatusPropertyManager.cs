/*
 * Supplies property descriptions and values for pump status, adding a pressure description chosen
 * for the configured pressure unit on top of the descriptions the base UCPropertiyManager loads
 * from resources. LoadPropertyDescriptionComplexType loads the complex-type resources, then picks
 * the pressure entry by unit and keeps it in a private dictionary. GetDescription, GetDescriptions
 * and CheckResource consult that dictionary before or alongside the base, and GetValue answers the
 * pressure ID with a value built from that description. PressureUnitType therefore has to be set
 * before the complex descriptions are loaded.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.Pump.ValDat;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LC2030.Pump
{
    /// <summary>
    /// ポンプユニットステータス定義クラス
    /// </summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        #region 定数の定義

        // Complex型のKeyと値の書式
        private static readonly string _pressureKeyFormat = "{0}_{1}";

        #endregion

        #region フィールド
        
        /// <summary>
        /// Holds descriptions kept only by this class, keyed by description ID. It is cleared and
        /// refilled on each complex-type load and receives only the pressure description.
        /// </summary>
        private Dictionary<string, IUCKeyIdentification> _descDictEx = new Dictionary<string, IUCKeyIdentification>();

        private EnumComponentID _componentType;
        private EnumPressureUnit _pressureUnitType;
        private EnumIntegratedLCModel _model;

        private bool _valveInstalled;
        private EnumSolenoidValveModel _valveModel;

        /// <summary>
        /// Unit-specific pressure description used by GetValue; null until
        /// LoadPropertyDescriptionComplexType has run.
        /// </summary>
        private IUCKeyIdentification _pressureDesc;

        #endregion

        #region プロパティ

        public EnumComponentID ComponentType
        {
            get { return _componentType; }
            set { _componentType = value; }
        }

        public EnumPressureUnit PressureUnitType
        {
            get { return _pressureUnitType; }
            set { _pressureUnitType = value; }
        }

        public EnumIntegratedLCModel Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public bool Valve_Installed
        {
            get { return _valveInstalled; }
            set { _valveInstalled = value; }
        }

        public EnumSolenoidValveModel Valve_Model
        {
            get { return _valveModel; }
            set { _valveModel = value; }
        }

        #endregion

        #region UCPropertiyManager abstract メソッドのオーバーライド（各 Load..）

        protected override sealed void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nameManager = Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager namedNameManager = Calvetix.LCDriver.LC2030.Pump.Resources.NamedStrings.ResourceManager;
            ResourceManager descManager = PumpStatus.ResourceManager;

            // The common named strings are loaded first and the pump-specific ones second, and
            // both are loaded before the descriptions.
            LoadNamedStrings(nameManager);
            LoadNamedStrings(namedNameManager);
            LoadDescriptions(descManager);
        }

        protected override sealed void LoadPropertyDescriptionComplexType()
        {
            // Clearing first makes a reload, such as one after PressureUnitType changes, replace
            // the pressure entry instead of leaving a previous entry in place.
            _descDictEx.Clear();
            _pressureDesc = null;

            ResourceManager descComplexManager = PumpModuleStatus_Complex.ResourceManager;

            // リソースから記述形式の生成
            LoadComplexTypeDescriptions(descComplexManager);

            // 圧力記述形式を生成
            CreatePressureDesc();
        }

        /// <summary>
        /// 圧力記述形式を生成します．単位系に合わせた圧力記述形式を取得できるようにするため．
        /// </summary>
        private void CreatePressureDesc()
        {
            // _pressureUnitType を添え字に変換するためのスイッチ文
            int idxPressure = 0;

            // Maps the unit to a key suffix: MPa 0, bar 1, kgf 2, psi 3. Any other unit keeps 0
            // and so gets the MPa entry. With kgf, the key becomes the pressure property ID
            // followed by "_2".
            switch (_pressureUnitType)
            {
                case EnumPressureUnit.Unit_MPa:
                    idxPressure = 0;
                    break;
                case EnumPressureUnit.Unit_bar:
                    idxPressure = 1;
                    break;
                case EnumPressureUnit.Unit_kgf:
                    idxPressure = 2;
                    break;
                case EnumPressureUnit.Unit_psi:
                    idxPressure = 3;
                    break;

            }

            // Key を生成
            string pressureKey = string.Format(_pressureKeyFormat, Properties.Resources.PropertyID_Pressure, idxPressure.ToString());

            // Complex型のリソースから記述形式を取得（_descDictExは非公開なのでDictionaryから検索できない)
            _pressureDesc = _complexTypeDict[pressureKey];

            // LCBase内のみで管理する記述形式リストに追加
            _descDictEx[_pressureDesc.ID] = _pressureDesc;
        }

        #endregion

        #region UCPropertiyManager overrides メソッドのオーバーライド

        /// <summary>
        /// 指定したリソースIDの記述形式を取得します．
        /// </summary>
        /// <param name="id">リソースID</param>
        /// <returns>記述形式</returns>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // Null or empty IDs return null before any lookup, because Dictionary.TryGetValue
            // throws on a null key.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            // 優先的にLCBase内に登録した記述形式から検索
            IUCKeyIdentification desc;
            // The private dictionary takes priority over the base, so the unit-specific pressure
            // description shadows any base entry with the same ID.
            if (_descDictEx.TryGetValue(id, out desc))
            {
                return desc;
            }

            // 見つからない場合は標準から取得
            return base.GetDescription(id);
        }

        /// <summary>
        /// カテゴリを指定して，該当するリソースIDの記述形式を取得します．カテゴリがnullの場合はすべての記述形式を返します．
        /// </summary>
        /// <param name="category">識別子（カテゴリ，ここではcomplex）</param>
        /// <returns>記述形式の配列</returns>
        public override IUCKeyIdentification[] GetDescriptions(string category)
        {
            // すべての記述形式を取得
            IUCKeyIdentification[] descsAll = base.GetDescriptions(category);

            // The private entries are appended after the base result whatever the category, in
            // dictionary enumeration order. With one pressure entry and five base descriptions,
            // the result has six items with the pressure entry last.
            IUCKeyIdentification[] descsEx = new IUCKeyIdentification[_descDictEx.Count];

            int i = 0;

            // LCBaseでのみ管理する記述形式をリストに追加
            foreach (KeyValuePair<string, IUCKeyIdentification> descPair in _descDictEx)
            {
                descsEx[i] = descPair.Value;
                i++;
            }

            IUCKeyIdentification[] descs = new IUCKeyIdentification[descsAll.Length + descsEx.Length];

            descsAll.CopyTo(descs, 0);
            descsEx.CopyTo(descs, descsAll.Length);

            return descs;
        }

        /// <summary>
        /// リソースIDが物性管理の対象として認識可能か確認します．
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override IUCResourceResult CheckResource(string id)
        {
            // 優先的にLCBaseで管理する記述形式から確認
            if (_descDictEx.ContainsKey(id))
            {
                return UCResourceResult.OK;
            }

            // 標準から確認
            return base.CheckResource(id);
        }

        /// <summary>
        /// リソースIDを指定して，ステータス情報から値(記述形式と値がセットになったデータ)を取得します．
        /// </summary>
        /// <param name="id">リソースID</param>
        /// <param name="value">記述形式と値がセットになったデータ</param>
        /// <returns>リソースの取得結果</returns>
        public override IUCResourceResult GetValue(StatusData src, string ID, out IUCKeyValue value)
        {
            // The pressure ID is answered here rather than by the base. The value is created from
            // the unit-specific description and filled with src.Pressure unchanged, since this
            // method does no unit conversion. It relies on _pressureDesc having been set by a
            // complex-type load.
            if (ID.Equals(Properties.Resources.PropertyID_Pressure))
            {
                value = ((IUCKeyIdentificationDefault)_pressureDesc).CreateDefaultValue();
                ((IUCKeyValueDouble)value).Value = src.Pressure;
                return UCResourceResult.OK;
            }

            // All other IDs go to the base implementation.
            return base.GetValue(src, ID, out value);
        }

        #endregion
    }
}
