/*
 * Holds the general device settings of a GCZ instrument in a sequential, 4-byte-packed class whose
 * field order and MarshalAs sizes define its marshalled binary image, and exposes them through
 * typed properties. Most properties convert between raw short, ushort or uint storage and enums or
 * booleans. Enum reads go through Enum.ToObject, and boolean reads treat only the value 1 as true.
 * Each of the six relay words packs a use type in its low 16 bits and a polarity in its high 16
 * bits; private helpers read or rewrite one half while leaving the other half as it was. Setters
 * for the nested settings objects store a new instance built from the value passed, and the copy
 * constructor rebuilds a source instance field by field.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Calvetix.GCDriver;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
	//======================================================================
	/// <summary>
	/// GCZ全般チューブ用の全般設定クラスです。
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=4)]
	public class GCZGeneralConfig
	{
		/// <summary>
		/// Initialised at declaration so that a default-constructed object never returns null from
		/// GCType. The getter hands out this same instance, so changes made through it modify this
		/// configuration directly.
		/// </summary>
		private GCZDeviceConfig			_gcType = new GCZDeviceConfig();	// GCデバイス設定
		/// <summary>
		/// Stored as a raw ushort in the binary layout and exposed as CRGInst. Relay is handled the
		/// same way through PRGInst.
		/// </summary>
		private ushort					_crg;										// CRG機種
		private ushort					_relay;									// リレーボード機種
		/// <summary>
		/// Low 16 bits hold the use type and high 16 bits hold the polarity. For example,
		/// 0x00020005 reads back as type 5 with polarity 2 through RelayOut1Type and
		/// RelayOut1Polarity. The same layout applies to all four outputs and both inputs.
		/// </summary>
		private uint					_relayOut1;								// リレー接点出力1設定(TTLⅡ検索結果切替の場合は出力機器番号をビット[15-0]に格納)
		private uint					_relayOut2;								// リレー接点出力2設定(TTLⅡ検索結果切替の場合は出力機器番号をビット[15-0]に格納)
		private uint					_relayOut3;								// リレー接点出力3設定(TTLⅡ検索結果切替の場合は出力機器番号をビット[15-0]に格納)
		private uint					_relayOut4;								// リレー接点出力4設定(TTLⅡ検索結果切替の場合は出力機器番号をビット[15-0]に格納)
		private uint					_relayIn1;								// リレー接点入力1設定(TTLⅡ検索結果切替の場合は出力機器番号をビット[15-0]に格納)
		private uint					_relayIn2;								// リレー接点入力2設定(TTLⅡ検索結果切替の場合は出力機器番号をビット[15-0]に格納)
		private ushort					_fan;										// ファン状態
		/// <summary>
		/// Raw short read through the PressUnit enum. PressUnitView, by contrast, is exposed as a
		/// plain short with no enum conversion.
		/// </summary>
		private short					_gasPressUnit;							// ガスサプライ圧単位(0x00:kPa, 0x01:psi)
		private short					_pressUnitView;							// 差圧単位(0x00:kPa, 0x01:psi)
		private GCZLineInfo				_lineInfo = new GCZLineInfo();		// ライン系統が存在するかの情報
		private GCZSystemTimeConfig		_systemTime = new GCZSystemTimeConfig();	// LC時刻制御設定
		/// <summary>
		/// Starts at 1, so EnableStatus reads true on a new object.
		/// </summary>
		private short					_enableStatus = 1;						// ONWAY-STOP許可
		/// <summary>
		/// Value is in milliseconds, so 1000.0f is a one-second sampling period.
		/// </summary>
		private float					_samplePeriod = 1000.0f;				// 内蔵PC サンプリング周期 (1000ms)
		private short					_atmosphere;								// 大気圧検知設定
		private short					_whenPowerOn;							// 装置起動時
		private short					_gasSaverAOC;							// ガスセーバモード移行までの時間
		private short					_lcdBackLight;							// 本体ディスプレイバックライト
		private float					_lcdBackLightOffTime;					// 本体ディスプレイバックライト OFF時間
		private short					_autoPowerOff;							// オートパフォービット
		/// <summary>
		/// A new object starts with the detector and the cleanup both off. GetSystemOnWay reports
		/// that state as false, false.
		/// </summary>
		private short					_sysOnWay = (short)SysOnWay.DetOff_CleanOff;	// システムOn Way(0x00:Detector ON/OFF, 0x01:CleanUp ON/OFF, 上位1ワード予約)
		/// <summary>
		/// ByValArray with SizeConst 8 marshals each version as exactly 8 inline bytes. The
		/// property setters pass the same length of 8 to StringToBytes.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		private Byte[]					_flowRomVersion1 = new Byte[8];	// Flow-ROMバージョン1
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		private Byte[]					_flowRomVersion2 = new Byte[8];	// Flow-ROMバージョン2
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		private Byte[]					_flowRomVersion3 = new Byte[8];	// Flow-ROMバージョン3
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		private Byte[]					_flowRomVersion4 = new Byte[8];	// Flow-ROMバージョン4
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		private Byte[]					_flowRomVersion5 = new Byte[8];	// Flow-ROMバージョン5
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=8)]
		private Byte[]					_flowRomVersion6 = new Byte[8];	// Flow-ROMバージョン6
		/// <summary>
		/// Index 0 backs HePort1 and index 1 backs HePort2. Both are stored as shorts and read
		/// through the HPC enum.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2, ArraySubType=UnmanagedType.I2)]
		private short[]					_hePort = new short[2];				// HePort設定値
		/// <summary>
		/// Index 0 is the oven channel and index 1 is the INJ2 channel, exposed as
		/// CRGCoolantTime_Oven and CRGCoolantTime_INJ2.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=2, ArraySubType=UnmanagedType.R4)]
		private float[]					_crgCoolantTime = new float[2];	// CRG Coolant Time
		private short					_useDAFC;								// HyperFAST FIDオプション有無
		private short					_useMS;									// GCMSの接続 
		private short					_ecdMaxTemp;							// ECD最大BT温度設定
		/// <summary>
		/// Six entries back FlowType1 to FlowType6. GetFlowUnitTypes and SetFlowUnitTypes also rely
		/// on exactly six elements.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=6)]
		private short[]					_flowControllerType = new short[6];	// フロー　コントローラ　タイプ
		private float					_prepRunWaitTime;						// 分析前待機時間
		/// <summary>
		/// Starts at 970 kPa. There is no check anywhere in this class that keeps later values
		/// within a range.
		/// </summary>
		private float                   _pressureMaxKPa = 970F;                            // ガス圧力供給上限値
		/// <summary>
		/// Raw short that is reachable through the GasFlowCalcType property and through the
		/// Get/SetGasFlowCalcType methods. Only IsDefinedGasFlowCalcType compares it against
		/// GasFlowCalculationType.
		/// </summary>
		private short                   _gasFlowCalcType;
		/// <summary>
		/// Copied by the copy constructor but not exposed by any property. It exists so the field
		/// stays part of the marshalled layout.
		/// </summary>
		private short					_reserved;								// 未使用エリア

		//------------------------------------------------------------------
		/// <summary>
		/// 初期化用コンストラクタ
		/// </summary>
        public GCZGeneralConfig()
        {}

		//------------------------------------------------------------------
		/// <summary>
		/// コピーコンストラクタ
		/// </summary>
		/// <param name="src"></param>
		public GCZGeneralConfig( GCZGeneralConfig src )
		{
			// コピー
			_gcType			= new GCZDeviceConfig(src._gcType);
			// Nested config objects and _hePort / _crgCoolantTime / _flowControllerType get new
			// instances; the other fields are assigned directly.
			_crg			= src._crg;
			_relay			= src._relay;
			_relayOut1		= src._relayOut1;
			_relayOut2		= src._relayOut2;
			_relayOut3		= src._relayOut3;
			_relayOut4		= src._relayOut4;
			_relayIn1		= src._relayIn1;
			_relayIn2		= src._relayIn2;
			_fan			= src._fan;
			_gasPressUnit	= src._gasPressUnit;
			_pressUnitView	= src._pressUnitView;
			_lineInfo		= new GCZLineInfo(src._lineInfo);
			_systemTime		= new GCZSystemTimeConfig(src._systemTime);
			_enableStatus	= src._enableStatus;
			_samplePeriod	= src._samplePeriod;
			_atmosphere		= src._atmosphere;
			_whenPowerOn	= src._whenPowerOn;
			_gasSaverAOC	= src._gasSaverAOC;
			_lcdBackLight	= src._lcdBackLight;
			_lcdBackLightOffTime = src._lcdBackLightOffTime;
			_autoPowerOff	= src._autoPowerOff;
			_sysOnWay		= src._sysOnWay;
			// The six Flow-ROM byte arrays are assigned by reference, so the copy and the source
			// refer to the same arrays. This lasts until a FlowROMVersion setter assigns a
			// different array to that field in one of the two objects.
			_flowRomVersion1	= src._flowRomVersion1;
			_flowRomVersion2	= src._flowRomVersion2;
			_flowRomVersion3	= src._flowRomVersion3;
			_flowRomVersion4	= src._flowRomVersion4;
			_flowRomVersion5	= src._flowRomVersion5;
			_flowRomVersion6	= src._flowRomVersion6;
			// Cloned because the HePort, CRGCoolantTime and FlowType setters write into array
			// elements rather than replacing the arrays. A shared array would let edits on the
			// copy appear in the source.
			_hePort				= (short[])src._hePort.Clone();
			_crgCoolantTime		= (float[])src._crgCoolantTime.Clone();
			_useDAFC			= src._useDAFC;
			_useMS				= src._useMS;
			_ecdMaxTemp			= src._ecdMaxTemp;
			_flowControllerType = (short[])src._flowControllerType.Clone();
			_prepRunWaitTime	= src._prepRunWaitTime;
			_pressureMaxKPa  = src._pressureMaxKPa;
			_gasFlowCalcType = src._gasFlowCalcType;
			_reserved			= src._reserved;
		}

		#region プロパティ定義
		//------------------------------------------------------------------
		/// <summary>
		/// GCデバイス設定
		/// </summary>
		public GCZDeviceConfig GCType
		{
			get{ return _gcType; }
			// Stores a new instance built from value, so later changes to the caller's object do
			// not reach this configuration. The getter still returns the stored instance itself.
			set{ _gcType = new GCZDeviceConfig(value); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// CRG機種
		/// </summary>
		public CRGInst CRG
		{
			// Enum.ToObject does not throw for a raw value that has no named member. It returns an
			// enum holding that number, so unknown device codes pass through unchanged.
			get{ return (CRGInst)Enum.ToObject(typeof(CRGInst), _crg); }
			set{ _crg = (ushort)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレーボード機種
		/// </summary>
		public PRGInst Relay
		{
			get{ return (PRGInst)Enum.ToObject(typeof(PRGInst), _relay); }
			set{ _relay = (ushort)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力1設定(TTLⅡ検索結果切替の場合は出力機器番号)
		/// </summary>
		public uint RelayOut1
		{
			// Returns the whole 32-bit word, polarity half included. Writing here replaces both
			// halves at once, unlike RelayOut1Type or RelayOut1Polarity.
			get{ return _relayOut1; }
			set{ _relayOut1 = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力2設定(TTLⅡ検索結果切替の場合は出力機器番号)
		/// </summary>
		public uint RelayOut2
		{
			get{ return _relayOut2; }
			set{ _relayOut2 = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力3設定(TTLⅡ検索結果切替の場合は出力機器番号)
		/// </summary>
		public uint RelayOut3
		{
			get{ return _relayOut3; }
			set{ _relayOut3 = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力4設定(TTLⅡ検索結果切替の場合は出力機器番号)
		/// </summary>
		public uint RelayOut4
		{
			get{ return _relayOut4; }
			set{ _relayOut4 = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点入力1設定(TTLⅡ検索結果切替の場合は出力機器番号)
		/// </summary>
		public uint RelayIn1
		{
			get{ return _relayIn1; }
			set{ _relayIn1 = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点入力2設定(TTLⅡ検索結果切替の場合は出力機器番号)
		/// </summary>
		public uint RelayIn2
		{
			get{ return _relayIn2; }
			set{ _relayIn2 = value; }
		}

		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力1設定
		/// </summary>
		public RelayOutUseType RelayOut1Type
		{
			get { return GetRelayOutUseType( _relayOut1 ); }
			// Rewrites only the low 16 bits, so the polarity already stored in _relayOut1 is kept.
			set { SetRelayOutUseType( value, ref _relayOut1 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力1極設定
		/// </summary>
		public RelayPolarity RelayOut1Polarity
		{
			get { return GetRelayPolarity( _relayOut1 ); }
			// Rewrites only the high 16 bits, so the use type already stored in _relayOut1 is
			// kept.
			set { SetRelayPolarity( value, ref _relayOut1 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力2設定
		/// </summary>
		public RelayOutUseType RelayOut2Type
		{
			get { return GetRelayOutUseType( _relayOut2 ); }
			// Same split as output 1, applied to _relayOut2. Outputs 3 and 4 follow the same
			// pattern on their own fields.
			set { SetRelayOutUseType( value, ref _relayOut2 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力2極設定
		/// </summary>
		public RelayPolarity RelayOut2Polarity
		{
			get { return GetRelayPolarity( _relayOut2 ); }
			set { SetRelayPolarity( value, ref _relayOut2 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力3設定
		/// </summary>
		public RelayOutUseType RelayOut3Type
		{
			get { return GetRelayOutUseType( _relayOut3 ); }
			set { SetRelayOutUseType( value, ref _relayOut3 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力3極設定
		/// </summary>
		public RelayPolarity RelayOut3Polarity
		{
			get { return GetRelayPolarity( _relayOut3 ); }
			set { SetRelayPolarity( value, ref _relayOut3 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力4設定
		/// </summary>
		public RelayOutUseType RelayOut4Type
		{
			get { return GetRelayOutUseType( _relayOut4 ); }
			set { SetRelayOutUseType( value, ref _relayOut4 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力4極設定
		/// </summary>
		public RelayPolarity RelayOut4Polarity
		{
			get { return GetRelayPolarity( _relayOut4 ); }
			set { SetRelayPolarity( value, ref _relayOut4 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点入力1設定
		/// </summary>
		public RelayInUseType RelayIn1Type
		{
			get { return GetRelayInUseType( _relayIn1 ); }
			// Inputs use the same word layout as outputs, but the low half is read as
			// RelayInUseType instead of RelayOutUseType.
			set { SetRelayInUseType( value, ref _relayIn1 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点入力1極設定
		/// </summary>
		public RelayPolarity RelayIn1Polarity
		{
			get { return GetRelayPolarity( _relayIn1 ); }
			set { SetRelayPolarity( value, ref _relayIn1 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点入力2設定
		/// </summary>
		public RelayInUseType RelayIn2Type
		{
			get { return GetRelayInUseType( _relayIn2 ); }
			set { SetRelayInUseType( value, ref _relayIn2 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点入力2極設定
		/// </summary>
		public RelayPolarity RelayIn2Polarity
		{
			get { return GetRelayPolarity( _relayIn2 ); }
			// Polarity is read from and written to the high 16 bits of _relayIn2, in the same way
			// as for the outputs.
			set { SetRelayPolarity( value, ref _relayIn2 ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ファン状態
		/// </summary>
		public ushort Fan
		{
			get{ return _fan; }
			set{ _fan = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ガスサプライ圧単位(0x00:kPa, 0x01:psi)
		/// </summary>
		public PressUnit GasPressUnit
		{
			get { return (PressUnit)Enum.ToObject(typeof(PressUnit), _gasPressUnit); }
			set { _gasPressUnit = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 差圧単位(0x00:kPa, 0x01:psi)
		/// </summary>
		public short PressUnitView
		{
			// Exposed as a raw short, so any value is accepted without conversion or checking.
			get{ return _pressUnitView; }
			set{ _pressUnitView = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ライン系統が存在するかの情報
		/// </summary>
		public GCZLineInfo LineInfo
		{
			get{ return _lineInfo; }
			// Builds a new GCZLineInfo from value, the same pattern used for GCType and
			// SystemTime.
			set{ _lineInfo = new GCZLineInfo( value ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// LC時刻制御設定
		/// </summary>
		public GCZSystemTimeConfig SystemTime
		{
			get{ return _systemTime; }
			set{ _systemTime = new GCZSystemTimeConfig( value ); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ONWAY-STOP許可
		/// </summary>
		public bool EnableStatus
		{
			// Only a stored 1 reads as true; any other value, such as 2, reads false. The setter
			// itself only ever writes 0 or 1.
			get{ return _enableStatus == 0x01 ? true : false; }
			set{ _enableStatus = value ? (short)0x01 : (short)0x00; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 内蔵PC サンプリング周期 (1000ms)
		/// </summary>
		public float SamplePeriod
		{
			get{ return _samplePeriod; }
			set{ _samplePeriod = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 大気圧検知設定
		/// </summary>
		public bool Atmosphere
		{
			// Same 0/1 encoding as EnableStatus. Atmosphere, LCDBackLight, AutoPowerOff, UseDAFC
			// and UseMS all treat only 1 as true.
			get { return _atmosphere == 1 ? true : false; }
			set{ _atmosphere = value ? (short)1 : (short)0; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 装置起動時
		/// </summary>
		public PowerOnWay WhenPowerOn
		{
			// Raw short interpreted as PowerOnWay. An undefined stored value comes back as an
			// unnamed enum value rather than an error.
			get { return (PowerOnWay)Enum.ToObject(typeof(PowerOnWay), _whenPowerOn); }
			set { _whenPowerOn = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ガスセーバモード移行までの時間
		/// </summary>
		public short GasSaverAOC
		{
			get{ return _gasSaverAOC; }
			set{ _gasSaverAOC = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 本体ディスプレイバックライト
		/// </summary>
		public bool LCDBackLight
		{
			get{ return _lcdBackLight == 1 ? true : false; }
			set{ _lcdBackLight = value ? (short)1 : (short)0; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 本体ディスプレイバックライト OFF時間
		/// </summary>
		public float LCDBackLightOffTime
		{
			get{ return _lcdBackLightOffTime; }
			set{ _lcdBackLightOffTime = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// オートパフォービット
		/// </summary>
		public bool AutoPowerOff
		{
			get{ return _autoPowerOff == 1 ? true : false; }
			set{ _autoPowerOff = value ? (short)1 : (short)0; }
		}

		//------------------------------------------------------------------
		/// <summary>
		/// システムOn Way(0x00:Detector ON/OFF, 0x01:CleanUp ON/OFF, 上位1ワード予約)
		/// </summary>
		public SysOnWay SystemOnWay
		{
			// Exposes the raw combined code directly. SetSystemOnWay and GetSystemOnWay work with
			// the same field as two booleans instead.
			get { return (SysOnWay)Enum.ToObject(typeof(SysOnWay), _sysOnWay);}
			set { _sysOnWay = (short)value;}
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Flow-ROMバージョン1
		/// </summary>
		public string FlowROMVersion1
		{
			get { return NCBMTools.BytesToString(_flowRomVersion1); }
			// The fixed length 8 passed here matches the marshalled SizeConst of the byte array.
			set { _flowRomVersion1 = NCBMTools.StringToBytes(value, 8); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Flow-ROMバージョン2
		/// </summary>
		public string FlowROMVersion2
		{
			get { return NCBMTools.BytesToString(_flowRomVersion2); }
			set { _flowRomVersion2 = NCBMTools.StringToBytes(value, 8); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Flow-ROMバージョン3
		/// </summary>
		public string FlowROMVersion3
		{
			get { return NCBMTools.BytesToString(_flowRomVersion3); }
			set { _flowRomVersion3 = NCBMTools.StringToBytes(value, 8); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Flow-ROMバージョン4
		/// </summary>
		public string FlowROMVersion4
		{
			get { return NCBMTools.BytesToString(_flowRomVersion4); }
			set { _flowRomVersion4 = NCBMTools.StringToBytes(value, 8); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Flow-ROMバージョン5
		/// </summary>
		public string FlowROMVersion5
		{
			get { return NCBMTools.BytesToString(_flowRomVersion5); }
			set { _flowRomVersion5 = NCBMTools.StringToBytes(value, 8); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// Flow-ROMバージョン6
		/// </summary>
		public string FlowROMVersion6
		{
			get { return NCBMTools.BytesToString(_flowRomVersion6); }
			set { _flowRomVersion6 = NCBMTools.StringToBytes(value, 8); }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// HePort設定値(0:-, 1:OPEN, 2:COLSPLIT1, 3:COLSPLIT2, 4:COLSPLIT3, 5:COLSPLIT4, 6:COLSPLIT5)
		/// </summary>
		public HPC HePort1
		{
			// Reads index 0 of _hePort. HePort2 below reads index 1.
			get { return (HPC)Enum.ToObject(typeof(HPC), _hePort[0]); }
			set { _hePort[0] = (short)value; }
		}
        //------------------------------------------------------------------
        /// <summary>
        /// HePort設定値(0:-, 1:OPEN, 2:COLSPLIT1, 3:COLSPLIT2, 4:COLSPLIT3, 5:COLSPLIT4, 6:COLSPLIT5)
        /// </summary>
        public HPC HePort2
        {
            get { return (HPC)Enum.ToObject(typeof(HPC), _hePort[1]); }
            set { _hePort[1] = (short)value; }
        }
		//------------------------------------------------------------------
		/// <summary>
		/// CRGクールダウン時間(1/8分割 CH1:Oven) 
		/// </summary>
		public float CRGCoolantTime_Oven
		{
			// Reads element 0 of the two-element coolant-time array, which holds the oven channel.
			get{ return _crgCoolantTime[0]; }
			set{ _crgCoolantTime[0] = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// CRGクールダウン時間(1/8分割 CH2:INJ2) 
		/// </summary>
		public float CRGCoolantTime_INJ2
		{
			get{ return _crgCoolantTime[1]; }
			set{ _crgCoolantTime[1] = value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// HyperFAST FIDオプション有無
		/// </summary>
		public bool UseDAFC
		{
			get{ return _useDAFC == 1 ? true : false; }
			// Writes only 0 or 1 back to the raw field.
			set{ _useDAFC = value ? (short)1 : (short)0; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// QP2010の場合:GCMSの接続
		/// </summary>
		public bool UseMS
		{
			get{ return _useMS == 1 ? true : false; }
			set{ _useMS = value ? (short)1 : (short)0; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ECD最大BT温度設定(0:325度、1:350度)
		/// </summary>
		public ECDMaxTempSetting ECDMaxTemp
		{
			get{ return (ECDMaxTempSetting)Enum.ToObject(typeof(ECDMaxTempSetting), _ecdMaxTemp); }
			set{ _ecdMaxTemp = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// フロー　コントローラ　タイプ ＲＯＭ バージョン　１
		/// </summary>
		public FlowUnitType FlowType1
		{
			get{ return (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), _flowControllerType[0]); }
			// Element 0 of _flowControllerType. FlowType2 to FlowType6 map to indexes 1 to 5.
			set{ _flowControllerType[0] = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// フロー　コントローラ　タイプ ＲＯＭ バージョン　２
		/// </summary>
		public FlowUnitType FlowType2
		{
			get{ return (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), _flowControllerType[1]); }
			set{ _flowControllerType[1] = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// フロー　コントローラ　タイプ ＲＯＭ バージョン　３
		/// </summary>
		public FlowUnitType FlowType3
		{
			get{ return (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), _flowControllerType[2]); }
			set{ _flowControllerType[2] = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// フロー　コントローラ　タイプ ＲＯＭ バージョン　４
		/// </summary>
		public FlowUnitType FlowType4
		{
			get{ return (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), _flowControllerType[3]); }
			set{ _flowControllerType[3] = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// フロー　コントローラ　タイプ ＲＯＭ バージョン　５
		/// </summary>
		public FlowUnitType FlowType5
		{
			get{ return (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), _flowControllerType[4]); }
			set{ _flowControllerType[4] = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// フロー　コントローラ　タイプ ＲＯＭ バージョン　６
		/// </summary>
		public FlowUnitType FlowType6
		{
			get{ return (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), _flowControllerType[5]); }
			set{ _flowControllerType[5] = (short)value; }
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 分析前待機時間(分)
		/// </summary>
		public float PrepRunWaitingTime
		{
			get{ return _prepRunWaitTime; }
			set{ _prepRunWaitTime = value; }
		}



		/// <summary>
		/// ガス圧力供給上限値プロパティ
		/// </summary>
		public float PressureMaxKPa
        {
            get { return _pressureMaxKPa; }
            // Stored and returned in kPa with no unit conversion, unlike GasPressUnit, which only
            // records the unit.
            set { _pressureMaxKPa = value; }
        }

		public short GasFlowCalcType
		{
			// Accepts and returns any short. Call IsDefinedGasFlowCalcType to check whether the
			// stored value is a named GasFlowCalculationType.
			get { return _gasFlowCalcType; }
			set { _gasFlowCalcType = value; }
		}

		#endregion

		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力設定を取得
		/// </summary>
		/// <param name="rawValue">raw値</param>
		/// <returns>リレー接点出力設定</returns>
		private RelayOutUseType GetRelayOutUseType( uint rawValue )
		{
			// Keeps only the low word. For example, 0x00030002 gives use type 2.
			uint w = rawValue & 0x0000FFFF;
			return (RelayOutUseType) Enum.ToObject( typeof( RelayOutUseType ), w );
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点入力設定を取得
		/// </summary>
		/// <param name="rawValue">raw値</param>
		/// <returns>リレー接点入力設定</returns>
		private RelayInUseType GetRelayInUseType( uint rawValue )
		{
			// Same low-word mask as for outputs. For example, 0x00010004 gives input type 4.
			uint w = rawValue & 0x0000FFFF;
			return (RelayInUseType)Enum.ToObject( typeof( RelayInUseType ), w );
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点極性設定を取得
		/// </summary>
		/// <param name="rawValue">raw値</param>
		/// <returns>リレー接点極性設定</returns>
		private RelayPolarity GetRelayPolarity( uint rawValue )
		{
			// Keeps the high word, and the shift below moves it down. For example, 0x00030002
			// masks to 0x00030000 and becomes polarity 3.
			uint w = rawValue & 0xFFFF0000;
			w = w >> 16;
			return (RelayPolarity)Enum.ToObject( typeof( RelayPolarity ), w );
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点出力設定を指定値に設定
		/// </summary>
		/// <param name="typeValue">出力設定</param>
		/// <param name="rawValue">raw値</param>
		private void SetRelayOutUseType( RelayOutUseType typeValue, ref uint rawValue )
		{
			// Clears the old type and keeps the polarity before ORing in the new type. For
			// example, 0x00030002 with type 5 becomes 0x00030005. Only type values up to 0xFFFF
			// leave the polarity half unchanged.
			rawValue = rawValue & 0xFFFF0000;
			rawValue = rawValue | (uint)typeValue;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点入力設定を指定値に設定
		/// </summary>
		/// <param name="typeValue">入力設定</param>
		/// <param name="rawValue">raw値</param>
		private void SetRelayInUseType( RelayInUseType typeValue, ref uint rawValue )
		{
			rawValue = rawValue & 0xFFFF0000;
			rawValue = rawValue | (uint)typeValue;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// リレー接点極性設定を指定値に設定
		/// </summary>
		/// <param name="polarity">極性設定</param>
		/// <param name="rawValue">raw値</param>
		private void SetRelayPolarity( RelayPolarity polarity, ref uint rawValue )
		{
			// The polarity is shifted into the high word, and the existing type in the low word is
			// kept. For example, 0x00030002 with polarity 1 becomes 0x00010002.
			uint w = (uint)polarity;
			w = w << 16;
			rawValue = rawValue & 0x0000FFFF;
			rawValue = rawValue | w;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// フローコントローラのユニットタイプ一覧を取得
		/// </summary>
		/// <param name="flowUnitTypes">フローコントローラのユニットタイプ格納先の配列</param>
		public void GetFlowUnitTypes( out FlowUnitType[] flowUnitTypes )
		{
			// A new six-element array is returned on every call, so changes to it do not affect
			// this object until it is passed to SetFlowUnitTypes.
			flowUnitTypes = new FlowUnitType[6];
			for ( int i = 0 ; i < 6 ; ++i )
			{
				flowUnitTypes[i] = (FlowUnitType)Enum.ToObject( typeof( FlowUnitType ), _flowControllerType[i] );
			}
		}
		//------------------------------------------------------------------
		/// <summary>
		/// フローコントローラのユニットタイプ一覧を設定
		/// </summary>
		/// <param name="flowUnitTypes">フローコントローラのユニットタイプの配列</param>
		/// <exception cref="ArgumentException">flowUnitTypesの要素数が不正です</exception>
		public void SetFlowUnitTypes( FlowUnitType[] flowUnitTypes )
		{
			// The length is checked before anything is written, so a wrong-length array leaves all
			// six entries as they were and throws ArgumentException. A null argument fails with
			// NullReferenceException on Length.
			if ( flowUnitTypes.Length != _flowControllerType.Length )
			{
				throw new ArgumentException();
			}
			for ( int i = 0 ; i < 6 ; ++i )
			{
				_flowControllerType[i] = (short)flowUnitTypes[i];
			}
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ON WAYを設定します
		/// </summary>
		/// <param name="detOnOff">Detector On/Off</param>
		/// <param name="cleanUpOnOff">Clean/Up On/Off</param>
		public void SetSystemOnWay( bool detOnOff, bool cleanUpOnOff )
		{
			// Maps the two flags onto four of the SysOnWay values, and both cleanup-on cases use
			// the AcqParam variants. The ClnParam variants can only be stored through SystemOnWay.
			SysOnWay onWay = SysOnWay.DetOff_CleanOff;

			if ( detOnOff && cleanUpOnOff )
			{
				onWay = SysOnWay.DetOn_CleanWithAcqParam;
			}
			else if ( detOnOff && !cleanUpOnOff )
			{
				onWay = SysOnWay.DetOn_CleanOff;
			}
			else if( !detOnOff && cleanUpOnOff )
			{
				onWay = SysOnWay.DetOff_CleanWithAcqParam;
			}
			else
			{
				onWay = SysOnWay.DetOff_CleanOff; // default
			}

			_sysOnWay = (short)onWay;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ON WAYを取得します
		/// </summary>
		/// <param name="detOnOff">Detector On/Off</param>
		/// <param name="cleanUpOnOff">Clean/Up On/Off</param>
		public void GetSystemOnWay( out bool detOnOff, out bool cleanUpOnOff )
		{
			detOnOff = false;
			cleanUpOnOff = false;

			// Converts the stored value back to two flags, mirroring SetSystemOnWay for the four
			// values it writes.
			SysOnWay onWay = (SysOnWay)Enum.ToObject( typeof( SysOnWay ), _sysOnWay );
			switch ( onWay )
			{
				case SysOnWay.DetOff_CleanWithAcqParam:
					detOnOff = false;
					cleanUpOnOff = true;
					break;
				case SysOnWay.DetOn_CleanOff:
					detOnOff = true;
					cleanUpOnOff = false;
					break;
				case SysOnWay.DetOn_CleanWithAcqParam:
					detOnOff = true;
					cleanUpOnOff = true;
					break;
				// DetOff_CleanWithClnParam reads as cleanup off. A Get followed by Set therefore
				// turns it into DetOff_CleanOff.
				case SysOnWay.DetOff_CleanOff:
				case SysOnWay.DetOff_CleanWithClnParam:
					detOnOff = false;
					cleanUpOnOff = false;
					break;				
				// DetOn_CleanWithClnParam reads as detector on with cleanup off, so a round trip
				// through Get and Set stores DetOn_CleanOff.
				case SysOnWay.DetOn_CleanWithClnParam:
					detOnOff = true;
					cleanUpOnOff = false;
					break;
				// Any stored value with no named SysOnWay member reports both flags as false.
				default:
					detOnOff = false;
					cleanUpOnOff = false;
					break;
			}
		}
		//------------------------------------------------------------------
		/// <summary>
		/// 設定されたガス流量算出方法が定義されているなら、true を返します
		/// </summary>
		/// <returns>設定されたガス流量算出方法が定義されているなら、true</returns>
		public bool IsDefinedGasFlowCalcType()
		{
			// True only when the stored number equals a named member of GasFlowCalculationType.
			bool isDefined = Enum.IsDefined( typeof( GasFlowCalculationType ), _gasFlowCalcType );
			return isDefined;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ガス流量算出方法を設定します
		/// </summary>
		/// <param name="value">ガス流量算出方法</param>
		public void SetGasFlowCalcType( short value )
		{
			// Stores the raw value without any check. Use IsDefinedGasFlowCalcType afterwards to
			// find out whether it is a known calculation type.
			_gasFlowCalcType = value;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ガス流量算出方法を設定します
		/// </summary>
		/// <param name="value">ガス流量算出方法</param>
		public void SetGasFlowCalcType( GasFlowCalculationType value )
		{
			// Stores the enum's numeric value, narrowed to short for the binary layout.
			_gasFlowCalcType = (short)value;
		}
		//------------------------------------------------------------------
		/// <summary>
		/// ガス流量算出方法を取得します
		/// </summary>
		/// <returns>ガス流量算出方法</returns>
		public short GetGasFlowCalcType()
		{
			// Returns the raw short, including values that are not named in
			// GasFlowCalculationType.
			return _gasFlowCalcType;
		}
	}
}
