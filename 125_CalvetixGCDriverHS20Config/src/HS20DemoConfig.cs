/*
 * Defines the demo-mode settings: demo on/off, model type, transfer line, valve type and barcode
 * reader. CreateDataToSend takes a snapshot of their current values for the DLL.
 * HS20ConfigRangeInfo holds a numeric range and derives its decimal places from the increment.
 * HS20AutoConfigInfo groups a serial number, a registration key and its own demo configuration.
 * ConfigUShortDoubleData maps a double setting onto a ushort instrument property by scaling with
 * an integer factor in both directions.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCDriver.HS20Definitions;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS20Config
{
	/// <summary>
	/// HS20デモモード設定クラス。
	/// <remarks>
	/// ・テストで使用するための設定情報
	/// ・テストの作成者が任意に変更することを想定している
	/// </remarks>
	/// </summary>
    public class HS20DemoConfig: StructDataBase<HS20DemoConfig>
	{
		/// <summary>
		/// デモモードON/OFF
		/// </summary>
        public BoolData IsDemoMode { get; private set; }

		/// <summary>
		/// モデルタイプ
		/// </summary>
        public EnumData ModelType { get; private set; }

		/// <summary>
		/// バルブタイプ
		/// </summary>
        public ConfigValveTypeData ValveType { get; private set; }

		/// <summary>
		/// トランスファーライン
		/// </summary>
        public EnumData TransferLine { get; private set; }

		/// <summary>
		/// バーコードリーダー
		/// </summary>
        public ConfigBoolData EnabledBarcode { get; private set; }


		/// <summary>
		/// コンストラクタ
		/// </summary>
        public HS20DemoConfig()
            : base("HS20DemoConfig", ConfigResource.HS20DemoConfig, true, false)
		{
            // All child settings are created here, so they exist as soon as construction ends.
            Initialize();
		}

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // The optional settings are read once per instance. They decide whether the barcode
            // setting is available and which demo label is shown.
            var hs20Config = new HS20OptionalSettings();
            // One provider is shared by TransferLine and ValveType, so both resolve display names
            // the same way.
            IEnumResourceProvider enumResourceProvider = new ConfigEnumResourceProvider(ConfigResource.ResourceManager);

            // Only Loop and Trap are offered, with Trap as the default. Values are stored as enum
            // names so GetEnumValue can map them back later.
            ModelType = new EnumData("ModelType", ConfigResource.ModelType, HS20InstType.Trap.ToString(),
                 new List<INamedString>()
                 {
                     new NamedString(HS20InstType.Loop.ToString(), ConfigResource.HS20InstType_Loop),
                     new NamedString(HS20InstType.Trap.ToString(), ConfigResource.HS20InstType_Trap)
                 }, true, false);

            // Built from the enum type, so the choices follow the HS20TransferType members through
            // the provider.
            TransferLine = new EnumData("TransferLine", ConfigResource.TransferLine,
                                     typeof(HS20TransferType), enumResourceProvider, true, false);
            ValveType = new ConfigValveTypeData("ValveType", ConfigResource.ValveType,
                                     enumResourceProvider, true, false);
            // Defaults to false and is editable. Its availability comes from the optional
            // settings, and its true and false states use the installed and not-installed labels.
            EnabledBarcode = new ConfigBoolData("EnabledBarcode", ConfigResource.EnabledBarcode, false,
                                     hs20Config.EnableBarcodeReader, false, (InstPropertyID)1114124,
                                     ConfigResource.BoolInstalled, ConfigResource.BoolNotInstalled);

            // Only the display name depends on simulation mode; the setting still defaults to
            // false.
            var isDemoMode = hs20Config.DemoModeIsSimulation ? ConfigResource.IsDemo_Simulation : ConfigResource.IsDemo_Demomode;
            IsDemoMode = new BoolData("IsDemo", isDemoMode, false, true, false);
        }

		/// <summary>
		/// Dll に伝達する為のデータを作成する。
		/// </summary>
		/// <returns>提供用データ</returns>
        public HS20DemoConfigData CreateDataToSend()
		{
            // The values are read at call time, so later edits are not reflected in data already
            // created. The argument order must match the HS20DemoConfigData constructor.
            return new HS20DemoConfigData(
                IsDemoMode.GetBoolValue(),
                ModelType.GetEnumValue<HS20InstType>(),
                TransferLine.GetEnumValue<HS20TransferType>(),
                ValveType.GetEnumValue<HS20ValveType>(),
                EnabledBarcode.GetBoolValue());
		}
	}

    /// <summary>
    /// 範囲設定用クラス
    /// </summary>
    public class HS20ConfigRangeInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        /// <param name="defaultValue">初期値</param>
        /// <param name="increment">増減値</param>
        public HS20ConfigRangeInfo(double minValue, double maxValue, double defaultValue, double increment)
        {
            // The constructor sets all four values and does not compare min, max or default with
            // each other.
            _minValue = minValue;
            _maxValue = maxValue;
            _defaultValue = defaultValue;
            _increment = increment;
        }
        /// <summary>
        /// 最小値
        /// </summary>
        public double Min { get { return _minValue; } }
        /// <summary>
        /// 最大値
        /// </summary>
        public double Max { get { return _maxValue; } }
        /// <summary>
        /// 増減値
        /// </summary>
        public double Increment { get { return _increment; } }

        /// <summary>
        /// 増減値から求めた有効桁数
        /// </summary>
        public int DecimalPlaces
        {
            get
            {
                // Recomputed on every read from the current increment. No cached value is kept.
                DecimalPlacesService decimalPlacesService = new DecimalPlacesService();
                return decimalPlacesService.GetDecimalPlaces(_increment);
            }
        }
        /// <summary>
        /// デフォルト値
        /// </summary>
        public double DefaultValue { get { return _defaultValue; } }

        /// <summary>
        /// intで扱えるかどうか
        /// </summary>
        /// <returns>intで扱える場合 true</returns>
        public bool CanUseAsInt()
        {
            // Integer handling is allowed only when the increment's decimal-place count is zero.
            return DecimalPlaces == 0;
        }

        double _defaultValue;
        double _minValue = double.MinValue;
        double _maxValue = double.MaxValue;
        /// <summary>
        /// When no other increment is given, the increment falls back to the service's epsilon.
        /// </summary>
        double _increment = DecimalPlacesService.FLOAT_EPSILON;
    }

    /// <summary>
    /// 自動コンフィグ取得情報
    /// </summary>
    public class HS20AutoConfigInfo : StructDataBase<HS20AutoConfigInfo>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HS20AutoConfigInfo()
            : base(ID, ConfigResource.AutoConfigInfo, true, false)
        {
            // The children are created during construction, so the properties are never null after
            // it.
            Initialize();
        }
        /// <summary>
        /// 機番
        /// </summary>
        public StringData SerialNo { get; private set; }
        /// <summary>
        /// レジストレーションキー
        /// </summary>
        public StringData RegKey { get; private set; }

        /// <summary>
        /// デモモード情報
        /// </summary>
        public HS20DemoConfig DemomodeConfig { get; private set; }

        /// <summary>
        /// 初期化メソッド
        /// </summary>
        private void Initialize()
        {
            // The serial number is limited to 16 characters and starts empty.
            SerialNo = new StringData("SerialNo", ConfigResource.SerialNumber, 16, string.Empty, true, false);
            // Uses the constructor without a length argument.
            RegKey = new StringData("RegKey", ConfigResource.RegKey, string.Empty, true, false);
            // Each instance owns a separate demo configuration, which reads the optional settings
            // when it is created.
            DemomodeConfig = new HS20DemoConfig();
        }

        /// <summary>
        /// HS20 の自動コンフィグ取得情報用のメタデータ ID
        /// </summary>
        public static readonly string ID = "HS20AutoConfigInfo";
    }

	/// <summary>
	/// ConfigUShortDoubleData
	/// </summary>
    public class ConfigUShortDoubleData : DoubleData, IConfigHSCtrlConfig
    {
        /// <summary>
        /// The instrument property that both reads and writes use. It is carried into every copy.
        /// </summary>
        InstPropertyID _propertyID;
        /// <summary>
        /// The instrument stores the value multiplied by this factor. With a factor of 10, a raw
        /// 253 reads as 25.3.
        /// </summary>
        int _factor = 1;

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="unit">単位文字列</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <param name="increment">インクリメント</param>
		/// <param name="available">有効</param>
		/// <param name="isReadonly">Readonly</param>
        public ConfigUShortDoubleData(string id, string displayName, double defaultValue, string unit,
            double min, double max, double increment, bool available, bool isReadonly, InstPropertyID propertyID, int factor)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly)
        {
            // The factor is stored as given. Min, max and increment go to the base class in
            // display terms, not raw ushort terms.
            _propertyID = propertyID;
            _factor = factor;
        }

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="id">ID</param>
		/// <param name="displayName">デバイス上の表示名</param>
		/// <param name="defaultValue">デフォルト値</param>
		/// <param name="unit">単位</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <param name="increment">インクリメント値</param>
		/// <param name="available">有効</param>
		/// <param name="isReadonly">Readonly</param>
		/// <param name="value">値</param>
        public ConfigUShortDoubleData(string id, string displayName, double defaultValue, string unit,
            double min, double max, double increment, bool available, bool isReadonly, InstPropertyID propertyID, int factor, double value)
            : base(id, displayName, defaultValue, unit, min, max, increment, available, isReadonly, value)
        {
            _propertyID = propertyID;
            _factor = factor;
        }

		/// <summary>
		/// 値の文字列プロパティを使用して、編集をサポートするオブジェクトの既存のインスタンスを、 
		/// 指定した値に置換された値を持つ同じオブジェクトの新しいインスタンスにコピーを作成します 
		/// </summary>
		/// <param name="newValue">入力値</param>
		/// <returns>コピーのインスタンス</returns>
        public override IIDData CreateChanged(IValueAbstruct newValue)
        {
            // Only a double input produces a copy; any other value kind gives null.
            IValueDouble value = newValue as IValueDouble;
            if (value == null)
            {
                return null;
            }

            // The copy keeps the range, the unit, the property ID and the factor, so scaling stays
            // the same after an edit.
            return new ConfigUShortDoubleData(GetID(), GetDisplayName(), GetDefaultDoubleValue(), GetUnitString(),
                                          GetMin(), GetMax(), GetIncrement(), IsAvailable(), IsReadonly(), _propertyID, _factor, value.GetValue());
        }

		/// <summary>
		/// HSCtrlから読み取った値で自分自身の値を更新する
		/// </summary>
		/// <param name="hsCtrl">HSCtrl</param>
		/// <returns>更新結果</returns>
        public EUpdateResult UpdateByHSCtrl(Calvetix.GCDriver.HS20CtrlNET.IHSCtrlConfig hsCtrl)
        {
            object outObj;
            var ret = hsCtrl.GetInstProperty(_propertyID, out outObj);
            // Anything but a boxed ushort leaves the value unchanged and reports InvalidType.
            if (!(outObj is ushort))
            {
                return EUpdateResult.InvalidType;
            }
            // For a raw 1500 and a factor of 10, 150.0 is stored. The division is done in double,
            // so fractions are kept.
            return UpdateByDoubleValue(Convert.ToDouble(outObj) / _factor);
        }

		/// <summary>
		/// HSCtrlに自分自身の値を送信して保存する
		/// </summary>
		/// <param name="hsCtrl">HSCtrl</param>
        public void SendByHSCtrl(Calvetix.GCDriver.HS20CtrlNET.IHSCtrlConfig hsCtrl)
        {
            // Read-only or unavailable values are not sent.
            if (IsReadonly()
                || !IsAvailable())
            {
                return;
            }

            // Convert.ToUInt16 rounds to the nearest integer, so 25.34 with a factor of 10 sends
            // 253. It throws OverflowException for results outside 0 to 65535.
            var ret = hsCtrl.SetInstProperty(_propertyID, Convert.ToUInt16(GetDoubleValue() * _factor));
        }
    }
}
