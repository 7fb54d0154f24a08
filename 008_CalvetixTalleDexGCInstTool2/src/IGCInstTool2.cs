/*
 * Declares a COM-visible interface with a raw IUnknown vtable. Its members take small integer
 * codes for types, ports, modes, lines and settings, and do one of three things: fill a caller's
 * BSTR with a name, answer a yes/no availability question, or convert a value. Every method
 * carries PreserveSig, so the native slot returns the declared type directly. No HRESULT is
 * involved, so the runtime cannot turn a native failure into a managed exception. The only state
 * on the interface is the DeviceID property; every other member takes its inputs as arguments.
 * Because the vtable layout follows declaration order, the order of members is part of the binary
 * contract.
 */
using System;
using System.Runtime.InteropServices;
namespace Calvetix.TalleDex.GCInstTool2
{
	/// <summary>
	/// ComVisible exposes the interface to COM, and the Guid attribute fixes the IID that native
	/// clients query for. InterfaceIsIUnknown places the members directly after QueryInterface,
	/// AddRef and Release, with no IDispatch slots. Inserting, removing or reordering any member
	/// shifts every later slot and breaks existing native callers.
	/// </summary>
	[ComVisible( true )]
	[Guid("3B0CED32-22CE-411c-A0D1-BC2E59F319FE")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IGCInstTool2
	{
		/*-------------------------------------------------
				デバイスのID
		---------------------------------------------------*/
		short DeviceID
		{
			// The getter and setter take two consecutive vtable slots, getter first, ahead of
			// every method. They have no PreserveSig, so they use the HRESULT convention and a
			// failing native accessor surfaces as a COM exception.
			get;
			// Writing DeviceID changes state on the object, unlike the methods below, which take
			// their codes as parameters.
			set;
		}

        /*-------------------------------------------------
				オートインジェクター名称取得
		---------------------------------------------------*/
        [PreserveSig]
        void GetAutoInjectorTypeName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nType);

        /*-------------------------------------------------
				インジェクションポート方式取得
		---------------------------------------------------*/
        [PreserveSig]
        void GetInjectionPortTypeName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nType );

		/*-------------------------------------------------
				インジェクションポート名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetInjectionPortPortName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );

		/*-------------------------------------------------
				検出器タイプ名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetDetectorTypeName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nDetType,
			short nHeaterType,
			short nFlowType );

		/*-------------------------------------------------
				検出器ポート名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetDetectorPortName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );

		/*-------------------------------------------------
				ヒーターポート名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetHeaterPortName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );

		/*-------------------------------------------------
				ヒーターユニットタイプ名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetHeaterUnitTypeName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nType );
		/*-------------------------------------------------
				APCフローポート名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetAPCFlowPortName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );
		/*-------------------------------------------------
				APCフロースロット名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetAPCSlotName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );

		/*-------------------------------------------------
				フローユニット名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetFlowUnitName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nType );

		/*-------------------------------------------------
				検出器APCポートタイプ名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetDetectorAPCPortName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );
		/*-------------------------------------------------
				フローポート名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetFlowPortName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );
		/*-------------------------------------------------
				フロースロット名称 取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetFlowSlotName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );

		/*-------------------------------------------------
				ATFタイプ名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetAFTTypeName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nType );
		/*-------------------------------------------------
				ATFポート名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetAFTPortName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );
		/*-------------------------------------------------
				検出器切替名取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetAFTSwitchingDetector(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nDet );

		/// <summary>
		/// From here on, the predicates return bool under PreserveSig. The default COM interop
		/// marshaling for a bool return is VARIANT_BOOL, so the native side must return that type
		/// rather than an HRESULT or a 4-byte BOOL.
		/// </summary>
		[PreserveSig]
		bool IsExistCarrierOnFlowUnit(
			short nType );
		[PreserveSig]
		bool IsExistSplitMode(
			short nInjType,
			short nFlowType );
		[PreserveSig]
		bool IsExistSamplingTimeOnFlowUnit(
			short nInjType,
			short nFlowType );
		/// <summary>
		/// All parameters in these predicates are short, so passing arguments in the wrong order
		/// still compiles. Note that nInjType comes first here and in IsExistPurgeFlowOnFlowUnit,
		/// while IsExistPurgePressOnFlowUnit has no injection type at all.
		/// </summary>
		[PreserveSig]
		bool IsExistPurgeOnFlowUnit(
			short nInjType,
			short nType );
		[PreserveSig]
		bool IsExistPurgePressOnFlowUnit(
			short nType,
			short nAPCPort,
			short nCtrl );
		[PreserveSig]
		bool IsExistPurgeFlowOnFlowUnit(
			short nInjType,
			short nType,
			short nAPCPort,
			short nCtrl );
		[PreserveSig]
		bool IsExistPressureControlOnFlowUnit(
			short nType );
		[PreserveSig]
		bool IsExistFlowControlOnFlowUnit(
			short nType );
		[PreserveSig]
		bool IsExistSplitRatio(
			short nInjType,
			short nFlowType );
		[PreserveSig]
		bool IsExistPreheaterOnDetector(
			short nType,
			short nHeaterType );
		[PreserveSig]
		bool IsExistheaterOnDetector(
			short nType,
			short nHeaterType );
		[PreserveSig]
		bool IsExistFlameOnDetector(
			short nType );
		/// <summary>
		/// The six detector gas predicates from here to IsExistAirPgmOnDetector share one argument
		/// order: detector type, then flow unit type, then flow unit port.
		/// </summary>
		[PreserveSig]
		bool IsExistMakeupOnDetector(
			short nDetectorType,
			short nFlowUnitType,
			short nFlowUnitPort );
		[PreserveSig]
		bool IsExistH2OnDetector(
			short nDetectorType,
			short nFlowUnitType,
			short nFlowUnitPort );
		[PreserveSig]
		bool IsExistAirOnDetector(
			short nDetectorType,
			short nFlowUnitType,
			short nFlowUnitPort );
		[PreserveSig]
		bool IsExistMakeupPgmOnDetector(
			short nDetectorType,
			short nFlowUnitType,
			short nFlowUnitPort );
		[PreserveSig]
		bool IsExistH2PgmOnDetector(
			short nDetectorType,
			short nFlowUnitType,
			short nFlowUnitPort );
		[PreserveSig]
		bool IsExistAirPgmOnDetector(
			short nDetectorType,
			short nFlowUnitType,
			short nFlowUnitPort );
		/// <summary>
		/// This takes a device ID as an explicit argument, alongside the DeviceID property, and
		/// passes it straight through as a short.
		/// </summary>
		[PreserveSig]
		bool IsExistTempPgmOnInjPort(
			short nDeviceID,
			short nHeatPort,
			short nInjType );
		[PreserveSig]
		bool IsExistPowerControllerOnDetector(
			short nType );
		[PreserveSig]
		bool IsExistAdjustmentOnDetector(
			short nType );

		/*-------------------------------------------------
				検出器チャンネル数最大値取得
		---------------------------------------------------*/
		[PreserveSig]
		short GetDetectorChannelMax(
			short nLine );

		/*-------------------------------------------------
				ガス名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetMakeupGasName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nGasType );

		/*-------------------------------------------------
				ガス名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetCarrierGasName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nGasType );

		/*-------------------------------------------------
				ガス名称取得
		---------------------------------------------------*/
		[PreserveSig]
		void APCFlowGasName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nGasType );
		/*-------------------------------------------------
				圧力単位取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetGasPressUnitName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPressUnit );

		/*-------------------------------------------------
				ライン/チャンネル変換
		---------------------------------------------------*/
		[PreserveSig]
		short LineChToCh(
			short nLine,
			short nCh );

		/*-------------------------------------------------
				GC名称 取得
		---------------------------------------------------*/
		[PreserveSig]
		void GetGCName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nId );

		[PreserveSig]
		bool IsExistFlowUnit( short nFlowType );

		/// <summary>
		/// A C# long is 64-bit, so the returned value crosses the boundary as an 8-byte integer,
		/// while the argument is a 16-bit code.
		/// </summary>
		[PreserveSig]
		long GetFilterTimeConst( short nFilterTimeConst );

		[PreserveSig]
		bool IsExistCurrentOnDetector(
			short nType );

		[PreserveSig]
		bool IsExistVoltageOnDetector(
			short nType );
		/// <summary>
		/// The method returns a bool and also takes bEnable by ref. The caller's current flag is
		/// marshaled in, and whatever the callee leaves in it is copied back after the call.
		/// </summary>
		[PreserveSig]
		bool
		SetEnableGasFlowParam(
			short nParamID,
			short nSplitMode,
			short nFlowMode,
			ref bool bEnable
		);

		[PreserveSig]
		void GetInjectionAPCPortName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nPort );

		[PreserveSig]
		bool IsExistAuxheaterOnDetector(
			short nType );
		[PreserveSig]
		bool IsExistRangeOnDetector(
			short nType );
		[PreserveSig]
		bool IsExistAttenOnDetector(
			short nType );

		[PreserveSig]
		bool IsExistPreRunPgmOnGeneral();
		[PreserveSig]
		bool IsExistTimePgmOnGeneral();
		[PreserveSig]
		bool IsExistEventPgmOnGeneral();
		[PreserveSig]
		bool IsExistPreEventPgmOnGeneral();

		/// <summary>
		/// IsEnableInjPress, IsEnableInjColm, IsEnableInjLinear, IsEnableInjTotalFlow and
		/// IsEnableInjSplitRatio share the same four shorts in the same order: type, flow type,
		/// mode and control. The first parameter is named nType in the first three and nInjType in
		/// the last two.
		/// </summary>
		[PreserveSig]
		bool
		IsEnableInjPress(
			short nType,
			short nFlowType,
			short nMode,
			short nCtrl
		);
		[PreserveSig]
		bool
		IsEnableInjColm(
			short nType,
			short nFlowType,
			short nMode,
			short nCtrl
		);
		[PreserveSig]
		bool
		IsEnableInjLinear(
			short nType,
			short nFlowType,
			short nMode,
			short nCtrl
		);
		[PreserveSig]
		bool
		IsEnableInjTotalFlow(
			short nInjType,
			short nFlowType,
			short nMode,
			short nCtrl
		);
		[PreserveSig]
		bool
		IsEnableInjSplitRatio(
			short nInjType,
			short nFlowType,
			short nMode,
			short nCtrl
		);

		[PreserveSig]
		bool
        IsExistModeOnInjType(
            short nType,
            short nFlowType
        );
		[PreserveSig]
		bool
		IsExistModeOnDetector(
			short nType
		);
		[PreserveSig]
		bool
		IsExistInterferenceFilterOnDetector(
			short nDetType, short nHeaterUnitType );
		[PreserveSig]
		bool
		IsExistTCDPreampOnDetector(
			short nType
		);
		/// <summary>
		/// The _L and _R variants differ only in name. Each takes a single mode code and returns a
		/// yes/no answer.
		/// </summary>
		[PreserveSig]
		bool
		IsExistSingleMode_L(
			short nMode
		);
		[PreserveSig]
		bool
		IsExistSingleMode_R(
			short nMode
		);
		[PreserveSig]
		void
		GetModeName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nMode
		);
		[PreserveSig]
		void
		GetInterferenceFilterName(
			[MarshalAs(UnmanagedType.BStr)] ref string strName,
			short nFilter );
		[PreserveSig]
		bool
		IsEnableMonitorPrimaryPressureOnFlowUnit(
			short nFlowType
		);
		[PreserveSig]
		bool
		IsEnableGasSaverAOCLink();
		[PreserveSig]
		bool
		IsOnly1LineAvailable();
		[PreserveSig]
		bool
		IsExistDischargedGasOnDetector(
			short nDetectorType,
			short nFlowUnitType
		);
		[PreserveSig]
		bool
		IsExistDischargedGasPgmOnDetector(
			short nDetectorType,
			short nFlowUnitType
		);
		/// <summary>
		/// The only float-to-float member. It takes a flow value and returns a pressure value, with
		/// no unit code passed in.
		/// </summary>
		[PreserveSig]
		float
		CalcDischargedGasPressure(
			float fDischargedGasFlow
		);
		[PreserveSig]
		bool
		IsExistRefGasOnInj( short nInjType, short nFlowType );
		[PreserveSig]
		bool
		IsUsedCarrierGasContollerOnInj( short nInjType, short nHeaterType, short nFlowType );
		[PreserveSig]
		bool
		IsExistPreCutInj( short nInjType );
		[PreserveSig]
		bool
		IsExistHeaterOnInj( short nHeaterType );
		[PreserveSig]
		bool
		IsExistRefGasOnDet( short nDetType, short nDetAPCType );
		[PreserveSig]
		bool
		IsMakeupGasAsECDGas( short nDetType, short nHeaterType );
		/// <summary>
		/// Here two codes select the text: a setting and a pressure unit. The result comes back in
		/// the same ref BSTR pattern the name getters use.
		/// </summary>
		[PreserveSig]
		void
		GetPrimaryPressString(
			[MarshalAs(UnmanagedType.BStr)] ref string strParam,
			short nSetting,
			short nGasPressUnit );
		[PreserveSig]
		void
		GetHeliumPurifier(
			[MarshalAs(UnmanagedType.BStr)] ref string strParam,
			short nParam );
		/// <summary>
		/// This pair has no MarshalAs attribute, so the strings use the COM interop default of
		/// BSTR. The ref input is sent to the callee, and the out parameter carries nothing in,
		/// only what the callee allocates.
		/// </summary>
		[PreserveSig]
		void
		EncodeDateTime(
			ref string dateTimeString,
			out string encodeString );
		/// <summary>
		/// DecodeDateTime has the same shape as EncodeDateTime with the roles swapped: the encoded
		/// text goes in by ref, and the date-time text comes out.
		/// </summary>
		[PreserveSig]
		void
		DecodeDateTime(
			ref string encodeString,
			out string dateTimeString );
		[PreserveSig]
		bool IsExistINJAdvancedOnInjPort(short nInjType, short nFlowType, short nFlowControlMode);
		[PreserveSig]
		bool IsExistHighPressInjOnInjPort(short nInjType, short nFlowType);
        [PreserveSig]
        bool IsExistCarrierGasSaverOnInjPort(short nInjType, short nFlowType, short nSplitMode);
        [PreserveSig]
        bool IsExistSplitterHoldOnInjPort(short nInjType, short nFlowType, short nSplitMode);
        [PreserveSig]
        bool IsExistDualColumn(short nInjType, short nInjFlowType);

        #region 方式印字
        // --- Trace
        [PreserveSig]
        bool IsExistStatusTraceForPrintItem();	
        // --- Base
        [PreserveSig]
        bool IsExistAtmCompForPrintItem();
        /// <summary>
        /// These parameterless predicates depend on no argument at all. Any variation in their
        /// answers can come only from state held by the object, such as DeviceID.
        /// </summary>
        [PreserveSig]
        bool IsExistAutoPowerOnForPrintItem();
        [PreserveSig]
        bool IsExistSystemTimeForPrintItem();
        [PreserveSig]
        bool IsExistSystemOnModeForPrintItem();
        [PreserveSig]
        bool IsExistCrcColumnOvenForPrintItem();
        [PreserveSig]
        bool IsExistRelay1To8ForPrintItem();
        [PreserveSig]
        bool IsExistRelay9To16ForPrintItem();
        // --- Injection
        [PreserveSig]
        bool IsExistInjectionForPrintItem();
        [PreserveSig]
        bool IsExistCarrierGasForPrintItem();
        [PreserveSig]
        bool IsExistFlowOnInjectionForPrintItem();
        [PreserveSig]
        bool IsExistFlowSlotOnInjectionForPrintItem();
        [PreserveSig]
        bool IsExistPurgeFlowOnInjectionForPrintItem(); 
        [PreserveSig]
        bool IsExistNoPurgeAPCOnInjectionForPrintItem();
        [PreserveSig]
        bool IsExistSeptumCountsForPrintItem();
        /// <summary>
        /// Unlike its boolean neighbours in this region, this returns text through a ref BSTR,
        /// selected by a setting code.
        /// </summary>
        [PreserveSig]
        void GetGasPressUnitViewSetting(
            [MarshalAs(UnmanagedType.BStr)] ref string strName,
            short nSetting);
        // --- Column
        [PreserveSig]
        bool IsExistColumnForPrintItem();
        // --- Detector
        [PreserveSig]
        bool IsExistAnalogInputOnDetectorForPrintItem();
        [PreserveSig]
        bool IsExistDetectTypeOnDetectorForPrintItem();
        [PreserveSig]
        bool IsExistFilterTimeConstOnDetectorForPrintItem();
        [PreserveSig]
        bool IsExistHeaterOnDetectorForPrintItem();
        [PreserveSig]
        bool IsExistFlowOnDetectorForPrintItem();
        [PreserveSig]
        bool IsExistEcdFrequencyOnDetectorForPrintItem();
        [PreserveSig]
        bool IsExistUnitTypeOnAddHeaterForPrintItem();
        [PreserveSig]
        bool IsExistSlotOnAddFlowForPrintItem();
        /// <summary>
        /// strStatus is passed by value as a BSTR, so it goes in only and any change the callee
        /// makes is not returned. The result is an int ID, not a short like most codes here.
        /// </summary>
        [PreserveSig]
        int GetHSStatusID([MarshalAs(UnmanagedType.BStr)] string strStatus, short nHSType);
        /// <summary>
        /// Its parameters mirror GetHSStatusID in reverse: the int ID and the same nHSType go in,
        /// and the text comes out through an out BSTR that the callee allocates.
        /// </summary>
        [PreserveSig]
        void GetHSStausString([MarshalAs(UnmanagedType.BStr)] out string strName, int nStatusID, short nHSType);
        #endregion
        /// <summary>
        /// The unit codes are int here, while GetGasPressUnitName and GetPrimaryPressString take
        /// the pressure unit as a short. Callers must widen those codes before passing them.
        /// </summary>
        [PreserveSig]
        double ConvertPressureUnit(double dPressure, int nNowUnit, int nNextUnit);
        #region フィルタ時定数をコンボボックスで扱うためのMethod
        /// <summary>
        /// A string return under PreserveSig is marshaled as a BSTR that the callee allocates. The
        /// marshaler copies it into a managed string and then frees it. appendUnit is an int flag,
        /// not a bool.
        /// </summary>
        [PreserveSig]
        string GetFilterTimeConstString(Int16 filterTimeConstValue, int appendUnit);
        #endregion
        /// <summary>
        /// This mirrors IsExistTempPgmOnInjPort but for an added heater: device ID, then heater
        /// port, then heater type, all as shorts.
        /// </summary>
        [PreserveSig]
        bool IsExistTempPgmOnAddHeater(short nDeviceID,short nHeaterPort,short nHeaterType);
        /// <summary>
        /// Like GetFilterTimeConstString, this returns its text as the method result rather than
        /// through a ref parameter, taking only a mode code.
        /// </summary>
        [PreserveSig]
        string GetInjModeStringForSINJ(short nMode);
    }
}
