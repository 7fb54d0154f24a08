/*
 * Holds one injection port's configuration as a sequentially laid-out record of fixed-size fields,
 * ready for marshaling to and from unmanaged memory. Most settings are kept as raw short fields
 * and exposed as enum properties that convert on each get and set. The name lives in a fixed
 * 8-byte array converted through NCBMTools. A copy constructor duplicates an instance by copying
 * every public property through reflection. The check methods then use FlowType and InjType to
 * decide which gas, pressure and consumable features the port supports.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Tools;
using System.Reflection;
namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// With sequential layout and Pack = 4, the unmanaged offsets follow the field declaration
    /// order, so reordering fields or changing their types changes the binary record. For example,
    /// the 8-byte name and five shorts end at offset 18, so _maxTemp is aligned to offset 20 after
    /// two padding bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public class GCZInjectionPortConfig
    {
        /// <summary>マニホールド名称</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _name = new byte[8];
        /// <summary>
        /// Only _name is marshaled; the string is decoded from the byte array on every get.
        /// </summary>
        public string Name
        {
            get { return NCBMTools.BytesToString(_name); }
            set
            {
                // Zeroing the final element means a stored name keeps at most _name.Length - 1
                // significant bytes, so an 8-byte input loses its last byte.
                _name = NCBMTools.StringToBytes(value, 8);
                // 配列が満杯のとき終端の0が入らない問題の回避
                _name[_name.Length - 1] = 0;
            }
        }
        /// <summary>表示順情報</summary>
        private short _position;
        public short Position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>インジェクションポートタイプ</summary>
        private short _injType;
        public Inj_ID InjType
        {
            // Enum.ToObject does not validate, so a stored number with no named Inj_ID member
            // comes back as an unnamed enum value instead of throwing; every enum getter below
            // behaves the same way.
            get { return (Inj_ID)Enum.ToObject(typeof(Inj_ID), _injType); }
            // Only the enum's numeric value is stored, narrowed to short to fit the two-byte
            // field.
            set { _injType = (short)value; }
        }
        /// <summary>インジェクションポート番号</summary>
        private short _portNo;
        public InjNo InjNo
        {
            get { return (InjNo)Enum.ToObject(typeof(InjNo), _portNo); }
            set { _portNo = (short)value; }
        }
        /// <summary>キャリアガス種類</summary>
        private short _carrierGasType;
        public CarGasType CarrierGasType
        {
            get { return (CarGasType)Enum.ToObject(typeof(CarGasType), _carrierGasType); }
            set { _carrierGasType = (short)value; }
        }
        /// <summary>ヒーターポート番号</summary>
        private short _heaterPort;
        public HeaterPort HeaterPort
        {
            get { return (HeaterPort)Enum.ToObject(typeof(HeaterPort), _heaterPort); }
            set { _heaterPort = (short)value; }
        }
        /// <summary>ヒーター最大温度</summary>
        private float _maxTemp;
        /// <summary>
        /// Temperatures are kept as raw floats with no range check in either direction.
        /// </summary>
        public float HeaterMaxTemp
        {
            get { return _maxTemp; }
            set{_maxTemp=value;}
        }
        /// <summary>ヒーターユニットタイプ</summary>
        private short _heaterUnitType;
        public HeaterType HeaterUnitType
        {
            get { return (HeaterType)Enum.ToObject(typeof(HeaterType),_heaterUnitType); }
            set { _heaterUnitType = (short)value; }
        }
        /// <summary>プレヒーターポート番号</summary>
        private short _heaterPortPre;
        public HeaterPort HeaterPortPre
        {
            get { return (HeaterPort)Enum.ToObject(typeof(HeaterPort), _heaterPortPre); }
            set { _heaterPortPre = (short)value; }
        }
        /// <summary>プレ最大温度</summary>
        private float _maxTempPre;
        public float MaxTempPre
        {
            get { return _maxTempPre; }
            set { _maxTempPre = value; }
        }
        /// <summary>プレヒーターユニットタイプ</summary>
        private short _heaterUnitTypePre;
        public HeaterType HeaterUnitTypePre
        {
            get { return (HeaterType)Enum.ToObject(typeof(HeaterType),_heaterUnitTypePre); }
            set { _heaterUnitTypePre = (short)value; }
        }
        /// <summary>フローユニットタイプ</summary>
        private short _flowType;
        public FlowUnitType FlowType
        {
            get { return (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), _flowType); }
            set { _flowType = (short)value; }
        }
        /// <summary>CAR用ポート番号</summary>
        private short _flowPort;
        public CARPort FlowPort
        {
            get { return (CARPort)Enum.ToObject(typeof(CARPort), _flowPort); }
            set { _flowPort = (short)value; }
        }
        /// <summary>CAR用スロット番号</summary>
        private short _flowSlot;
        public FlowIFSlotNoExternal FlowSlot
        {
            get { return (FlowIFSlotNoExternal)Enum.ToObject(typeof(FlowIFSlotNoExternal), _flowSlot); }
            set { _flowSlot = (short)value; }
        }
        /// <summary>１次圧制御調整値</summary>
        private short _primPress;
        public PrimaryPressure PrimPress
        {
            get { return (PrimaryPressure)Enum.ToObject(typeof(PrimaryPressure), _primPress); }
            set { _primPress = (short)value; }
        }
        /// <summary>基準ガスガス種類</summary>
        private short _refGasType;
        public CarGasType RefGasType
        {
            get { return (CarGasType)Enum.ToObject(typeof(CarGasType), _refGasType); }
            set { _refGasType = (short)value; }
        }
        /// <summary>バックフラッシュ時間</summary>
        private float _backFlushTime;
        public float BackFlushTime
        {
            get { return _backFlushTime; }
            set { _backFlushTime = value; }
        }
        /// <summary>APC用ポート</summary>
        private short _apcPort;
        /// <summary>
        /// APCPort and ControlMode expose the raw short unchanged, without any enum conversion.
        /// </summary>
        public short APCPort
        {
            get { return _apcPort; }
            set { _apcPort = value; }
        }
        /// <summary>制御方式</summary>
        private short _controlMode;
        public short ControlMode
        {
            get { return _controlMode; }
            set { _controlMode = value; }
        }
        /// <summary>デュアルキャピラリモード</summary>
        private short _mode;
        public DualMode Mode
        {
            get { return (DualMode)Enum.ToObject(typeof(DualMode), _mode); }
            set { _mode = (short)value; }
        }
        /// <summary>Rキャリアガスタイプ</summary>
        private short _carrierGasTypeR;
        public CarGasType CarrierGasTypeR
        {
            get { return (CarGasType)Enum.ToObject(typeof(CarGasType), _carrierGasTypeR); }
            set { _carrierGasTypeR = (short)value; }
        }
        /// <summary>HePurifierスイッチ </summary>
        private short _hePurifier;
        public HPPort HePurifier
        {
            get { return (HPPort)Enum.ToObject(typeof(HPPort), _hePurifier); }
            set { _hePurifier = (short)value; }
        }
        /// <summary>セプタム使用回数</summary>
        private short _septumUsedCounts;
        public short SeptumUsedCounts
        {
            get { return _septumUsedCounts; }
            set { _septumUsedCounts = value; }
        }
        /// <summary>
        /// This is the last field in the layout, so the count is limited to the short range, at
        /// most 32767.
        /// </summary>
        private short _insertUsedCounts;
        public short InsertUsedCounts
        {
            get { return _insertUsedCounts; }
            set { _insertUsedCounts = value; }
        }
        public GCZInjectionPortConfig()
        {

        }

        /// <summary>
        /// Type.GetProperties() returns the public properties, and each one is read from src and
        /// written through this instance's setter. The name is therefore decoded and re-encoded,
        /// with its last byte zeroed again, and enum values round-trip as their numbers. A null src
        /// makes the first GetValue throw.
        /// </summary>
        public GCZInjectionPortConfig(GCZInjectionPortConfig src)
        {
            PropertyInfo[] props = typeof(GCZInjectionPortConfig).GetProperties();
            foreach (PropertyInfo prop in props)
            {
                object obj = prop.GetValue(src, null);
                prop.SetValue(this, obj, null);
            }
        }
        #region 機能有効性チェック関数群
        /// <summary>
        /// ガス選択が可能な構成か？
        /// </summary>
        /// <returns></returns>
        public bool IsCarGasAvailable()
        {
            // Gas selection is offered for exactly four flow unit types (AFC_PU, AFC_WBI, DAFC and
            // DAMC); any other FlowType, including an unnamed numeric value, gives false.
            if (this.FlowType == FlowUnitType.AFC_PU || this.FlowType == FlowUnitType.AFC_WBI || this.FlowType == FlowUnitType.DAFC || this.FlowType == FlowUnitType.DAMC)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// インジェクションにR側のガス選択があるか
        /// </summary>
        /// <returns></returns>
        public bool IsRightCarGasAvailable()
        {
            // A right-side gas needs both a DAFC flow unit and a DINJ injection. Because InjType
            // cannot be DINJ and SPL/WBI at once, this method and IsRefGasAvailable are never both
            // true.
            if (this.FlowType != FlowUnitType.DAFC)
            {
                return false;
            }
            if (this.InjType == Inj_ID.DINJ)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// インジェクションに基準ガス選択があるか
        /// </summary>
        /// <returns></returns>
        public bool IsRefGasAvailable()
        {
            // A reference gas applies only to DAFC paired with an SPL or WBI injection.
            if (this.FlowType != FlowUnitType.DAFC)
            {
                return false;
            }
            if (this.InjType == Inj_ID.SPL || this.InjType == Inj_ID.WBI)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 右ガスでも基準ガスでも優先度はガスCAR1>ガスCAR2>ガスCAR3なので、有効なCARポートを返す
        /// </summary>
        /// <returns></returns>
        public CARPort GetRightOrRefGasCarPort()
        {
            // When neither extra gas applies, no secondary port is used.
            if (this.IsRightCarGasAvailable() == false && this.IsRefGasAvailable() == false)
            {
                return CARPort.None;
            }

            // The secondary gas uses the CAR port right after FlowPort. For example, DAFC with SPL
            // on Car2 returns Car3, while a FlowPort of Car4 or any other value falls through to
            // None.
            if (this.FlowPort == CARPort.Car1)
            {
                return CARPort.Car2;
            }
            else if (this.FlowPort == CARPort.Car2)
            {
                return CARPort.Car3;
            }
            else if (this.FlowPort == CARPort.Car3)
            {
                return CARPort.Car4;
            }
            return CARPort.None;
        }
        /// <summary>
        /// 一次圧力が取得可能か？
        /// </summary>
        /// <returns></returns>
        public bool IsPrimaryPressureAvaiable()
        {
            // Only an AFC_PU flow unit reports primary pressure, which ties this check to the
            // PrimPress setting.
            if (this.FlowType == FlowUnitType.AFC_PU)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 消耗品情報を取得できるインジェクションか？
        /// </summary>
        /// <returns></returns>
        public bool IsConsumablesAvailable()
        {
            // Only None and FLCN_ONLY are excluded, so any other value, including an unnamed
            // number, counts as having consumables.
            switch (this.InjType)
            {
                case Inj_ID.None:
                case Inj_ID.FLCN_ONLY:
                    return false;
            }
            return true;
        }
        #endregion

    }
}
