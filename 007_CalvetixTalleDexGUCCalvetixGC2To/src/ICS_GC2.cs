/*
 * Declares COM interop contracts for a native parameter and time-program component, plus two plain
 * managed wrapper interfaces. A method object hands out time programs by program name. A program
 * holds lines, and each line holds parameter data items with an ID, a VARIANT value, a unit and a
 * type. Unit parameters keep their data items in a similar collection, while the config and method
 * interfaces expose get/set, validation, range and compare calls on named parameters. The COM
 * interfaces declare IUnknown-based layouts, so their member order is the vtable order the native
 * side expects.
 */
namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid must equal the native interface ID, because casting a COM object to this type
    /// queries for that ID. With an IUnknown-based layout, each member takes the next vtable slot
    /// after QueryInterface, AddRef and Release, in declaration order. Inserting, removing or
    /// reordering members here would send every later call to the wrong native function.
    /// </summary>
    [Guid("A3B4BE56-017F-4AB5-95EC-C3374656B963"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_TimeProgram
    {
        /// <summary>
        /// PreserveSig makes the native function return the 16-bit count directly instead of an
        /// HRESULT. A native failure therefore raises no exception, and whatever value comes back
        /// is used as the count. A short cannot hold a count above 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetCount();
        /// <summary>
        /// Without PreserveSig, the native signature is an HRESULT plus a trailing BSTR out
        /// parameter. A failing HRESULT is thrown as an exception, and the marshaler converts the
        /// returned BSTR to a string and frees it.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();
        void SetName([MarshalAs(UnmanagedType.BStr)] string bstrName);
        void Clear();
        /// <summary>
        /// The result is ref, so the caller's current reference is also sent to the native side
        /// before the call, and the returned reference replaces it.
        /// IGUD_TimeProgramLineData.GetItem uses the out form instead, which sends nothing in.
        /// </summary>
        void GetItem(int lIndex, ref IGUD_TimeProgramLineData ppIGUD_TimeProgramLineData);
        void Add(IGUD_TimeProgramLineData pIGUD_TimeProgramLineData);
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUnitName();
        void SetUnitName([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProgramName();
        void SetProgramName([MarshalAs(UnmanagedType.BStr)] string bstrProgramName);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetLineIndex();
        void SetLineIndex(short nLineIndex);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetUnitIndex();
        void SetUnitIndex(short nUnitIndex);
        void RemoveItem(int lIndex);
        void Clone(ref IGUD_TimeProgram ppIGUD_TimeProgram);
        /// <summary>
        /// The only result is the 32-bit value written back through plCount, and the value it holds
        /// going in is also passed across.
        /// </summary>
        void AddLine(ref int plCount);
        /// <summary>
        /// These indexed members take the line index directly, so a caller can read or change one
        /// line's time, comment or values without first fetching that line object through GetItem.
        /// </summary>
        void GetTime(int lIndex, ref float pfTime);
        void SetTime(int lIndex, float fTime);
        void GetComment(int lIndex, ref string pbstrComment);
        void SetComment(int lIndex, [MarshalAs(UnmanagedType.BStr)] string bstrComment);
        void GetLineDataCount(int lIndex, ref int plDataCount);
        /// <summary>
        /// The object marshaled as UnmanagedType.Struct becomes a VARIANT whose type follows the
        /// managed value. For example, an int becomes VT_I4, a double VT_R8 and a string VT_BSTR,
        /// so the native side sees whatever type the caller boxed.
        /// </summary>
        void AddValue(int lIndex, [MarshalAs(UnmanagedType.BStr)] string bstrParamName, [MarshalAs(UnmanagedType.BStr)] string bstrUnit, [MarshalAs(UnmanagedType.Struct)] object vtValue);
        /// <summary>
        /// The string refs carry no MarshalAs, but strings in a COM interface default to BSTR, so
        /// they match the BStr parameters of SetValue. The ref object is likewise a VARIANT in both
        /// directions.
        /// </summary>
        void GetValue(int lIndex, int lDataIndex, ref string pbstrParamName, ref string pbstrUnit, [MarshalAs(UnmanagedType.Struct)] ref object pvtValue);
        void SetValue(int lIndex, int lDataIndex, [MarshalAs(UnmanagedType.BStr)] string bstrParamName, [MarshalAs(UnmanagedType.BStr)] string bstrUnit, [MarshalAs(UnmanagedType.Struct)] object vtValue);
        void SetItem(int lIndex, IGUD_TimeProgramLineData pIGUD_TimeProgramLineData);
    }

    /// <summary>
    /// A single parameter entry inside a time-program line, holding an ID, a VARIANT value, a unit
    /// string and an integer type, plus a Clone that returns a separate interface reference through
    /// a ref parameter.
    /// </summary>
    [Guid("F6FE5CAE-5731-45CE-81F2-4BB824AE5BB4"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_TimeProgramData
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetParamID();
        void SetParamID([MarshalAs(UnmanagedType.BStr)] string bstrParamID);
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue();
        void SetValue([MarshalAs(UnmanagedType.Struct)] object vtValue);
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUnit();
        void SetUnit([MarshalAs(UnmanagedType.BStr)] string bstrUnit);
        /// <summary>
        /// Calling GetType on a variable typed as this interface binds to this COM method and
        /// returns an int, not System.Type. Cast to object first to get the runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I4)]
        int GetType();
        void SetType(int lType);
        void Clone(ref IGUD_TimeProgramData ppIGUD_TimeProgramData);
    }

    /// <summary>
    /// One line of a time program: its time, name, program name, comment, line and unit indices,
    /// and a list of IGUD_TimeProgramData items reached by index.
    /// </summary>
    [Guid("A84C8AB5-6849-46CD-AB55-51161DB28208"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_TimeProgramLineData
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetCount();
        /// <summary>
        /// PreserveSig on a string return means the native function returns a BSTR directly with no
        /// HRESULT. Unlike IGUD_TimeProgram.GetName, a native failure here is never turned into an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();
        void SetName([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProgramName();
        void SetProgramName([MarshalAs(UnmanagedType.BStr)] string bstrProgramName);
        /// <summary>
        /// R4 maps to a 32-bit float, matching the float passed to IGUD_TimeProgram.SetTime for the
        /// same line.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.R4)]
        float GetTime();
        void SetTime(float fTime);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetLineIndex();
        void SetLineIndex(short nLineIndex);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetUnitIndex();
        void SetUnitIndex(short nUnitIndex);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetComment();
        void SetComment([MarshalAs(UnmanagedType.BStr)] string bstrComment);
        void Clear();
        /// <summary>
        /// Because this is out, no value is sent in, and the caller's variable is assigned only
        /// from what the native side returns.
        /// </summary>
        void GetItem(int lIndex, [MarshalAs(UnmanagedType.Interface)] out IGUD_TimeProgramData ppIGUD_TimeProgramData);
        void Add([MarshalAs(UnmanagedType.Interface)] IGUD_TimeProgramData pIGUD_TimeProgramData);
        void Clone(ref IGUD_TimeProgramLineData ppIGUD_TimeProgramLineData);
        void GetValue(int lIndex, [MarshalAs(UnmanagedType.BStr)] ref string pbstrParamName, [MarshalAs(UnmanagedType.BStr)] ref string pbstrUnit, [MarshalAs(UnmanagedType.Struct)] ref object pvtValue);
        /// <summary>
        /// This creates a data item from the name, unit and VARIANT value in one call, without the
        /// caller building an IGUD_TimeProgramData first.
        /// </summary>
        void AddValue([MarshalAs(UnmanagedType.BStr)] string bstrParamName, [MarshalAs(UnmanagedType.BStr)] string bstrUnit, [MarshalAs(UnmanagedType.Struct)] object vtValue);
    }

    /// <summary>
    /// Describes one unit by device ID, model, name, unit number, line number and a using flag,
    /// with Serialize and Deserialize exchanging its data as a single BSTR.
    /// </summary>
    [Guid("B0DD53A5-C552-4CEF-88F7-F39C28C5B418"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_UnitInfo
    {
        /// <summary>
        /// U4 returns the device ID as an unsigned 32-bit value directly, with no HRESULT, matching
        /// the uint taken by SetDeviceID.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U4)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        uint GetDeviceID();
        void SetDeviceID(uint ulDeviceID);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUnitModel();
        void SetUnitModel([MarshalAs(UnmanagedType.BStr)] string bstrUnitModel);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUnitName();
        void SetUnitName([MarshalAs(UnmanagedType.BStr)] string bstrUnitName);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetUnitNumber();
        void SetUnitNumber(short nUnitNumber);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetLineNumber();
        void SetLineNumber(short nLineNumber);
        /// <summary>
        /// The using flag crosses as a plain 32-bit int rather than a marshaled bool, so callers
        /// receive and pass the raw integer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetUsing();
        void SetUsing(int bUsing);
        /// <summary>
        /// The ref string is sent in and then replaced by the BSTR the native side writes. The
        /// format of that string is set by the native implementation and is what Deserialize
        /// accepts.
        /// </summary>
        void Serialize(ref string pbstrData);
        void Deserialize([MarshalAs(UnmanagedType.BStr)] string bstrData);
    }

    /// <summary>
    /// A named collection of IGUD_UnitParameterData with line and unit indices. Its count is a
    /// 32-bit int, while IGUD_TimeProgram reports a 16-bit count.
    /// </summary>
    [Guid("3193883A-EBCD-4AF9-9747-E46A75BC66BA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_UnitParameter
    {
        [return: MarshalAs(UnmanagedType.I4)]
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int GetCount();
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetName();
        void SetName([MarshalAs(UnmanagedType.BStr)] string bstrName);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetLineIndex();
        void SetLineIndex(short nLineIndex);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetUnitIndex();
        void SetUnitIndex(short nUnitIndex);
        void Clear();
        void GetItem(int lIndex, ref IGUD_UnitParameterData ppIGUD_UnitParameterData);
        void Add(IGUD_UnitParameterData pIGUD_UnitParameterData);
        /// <summary>
        /// Unlike IGUD_TimeProgram.SetItem, this takes no index, so the native side chooses which
        /// item the data updates.
        /// </summary>
        void SetItem(IGUD_UnitParameterData pIGUD_UnitParameterData);
        void Clone(ref IGUD_UnitParameter ppIGUD_UnitParameter);
        /// <summary>
        /// GetValue addresses an item by position, while GetValueDirect, AddValue and SetValue
        /// address it by parameter name.
        /// </summary>
        void GetValue(int lIndex, [MarshalAs(UnmanagedType.BStr)] ref string pbstrParamName, [MarshalAs(UnmanagedType.Struct)] ref object pvtValue);
        void AddValue([MarshalAs(UnmanagedType.BStr)] string bstrParamName, [MarshalAs(UnmanagedType.Struct)] object vtValue);
        void SetValue([MarshalAs(UnmanagedType.BStr)] string bstrParamName, [MarshalAs(UnmanagedType.Struct)] object vtValue);
        void GetValueDirect([MarshalAs(UnmanagedType.BStr)] string bstrParamName, [MarshalAs(UnmanagedType.Struct)] ref object pvtValue);
    }

    /// <summary>
    /// One unit parameter entry. Its members resemble IGUD_TimeProgramData, but the PreserveSig
    /// choices differ per member, so signatures must not be copied between the two interfaces.
    /// </summary>
    [Guid("00188248-6C64-4A80-99C8-5D79D79EB447"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUD_UnitParameterData
    {
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetParamID();
        void SetParamID([MarshalAs(UnmanagedType.BStr)] string bstrParamID);
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetValue();
        void SetValue([MarshalAs(UnmanagedType.Struct)] object vtValue);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetUnit();
        void SetUnit([MarshalAs(UnmanagedType.BStr)] string bstrUnit);
        /// <summary>
        /// Here GetType has no PreserveSig, so the native function returns an HRESULT with the int
        /// as a trailing out value, and a failure throws. IGUD_TimeProgramData.GetType returns the
        /// int directly. It also hides Object.GetType on interface-typed variables.
        /// </summary>
        int GetType();
        void SetType(int lType);
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.I2)]
        short GetLineIndex();
        void SetLineIndex(short nLineIndex);
        void Clone(ref IGUD_UnitParameterData ppIGUD_UnitParameterData);
    }

    /// <summary>
    /// Being internal, this interface can be used only inside this assembly; only the wrapper
    /// interfaces below are public.
    /// </summary>
    [Guid("9B21170B-95C0-4819-A9F2-1B7A4127B361"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IGUMM_Config
    {
        void ClearDirty();
        /// <summary>
        /// The comparison result comes back as three out values: a summary BSTR, a result BSTR and
        /// a 32-bit code. [In] marks the level and the config as sent one way only.
        /// </summary>
        void CompareConfig([In] short nComparisonLevel, [In, MarshalAs(UnmanagedType.Interface)] IGUD_GUMMConfigInfo pIGUDConfig, [MarshalAs(UnmanagedType.BStr)] out string pbstrSummary, [MarshalAs(UnmanagedType.BStr)] out string pbstrResult, out uint pdwResult);
        /// <summary>
        /// The object is marshaled as a raw IUnknown pointer, so any COM object can be passed and
        /// the native side decides which interface it queries from it.
        /// </summary>
        void CopyTo([MarshalAs(UnmanagedType.IUnknown)] object pIUnkGUMMConfig);
        void CreateGUM([MarshalAs(UnmanagedType.Interface)] IGUD_SystemInfo pIGUD_SystemInfo);
        void GetAllParameters([Out, MarshalAs(UnmanagedType.Interface)] out IGUD_GUMMConfigInfo ppIGUDConfig);
        void GetComment([MarshalAs(UnmanagedType.BStr)] out string pbstrComment);
        void GetParameter([MarshalAs(UnmanagedType.BStr)] string bstrParamID, [MarshalAs(UnmanagedType.Struct)] out object pvtValue);
        void GetProperty([MarshalAs(UnmanagedType.BStr)] string bstrParamID, int lFlag, [MarshalAs(UnmanagedType.Struct)] out object pvtValue);
        /// <summary>
        /// These take ref short, so the caller's variable must be assigned before the call; its
        /// value is sent in and then overwritten with the native result.
        /// </summary>
        void GetInstrumentCategory(ref short type);
        void GetLineCount(ref short maxLineNum);
        void GetInstrumentName([MarshalAs(UnmanagedType.BStr)] out string pbstrName);
        void IsParamValid([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [MarshalAs(UnmanagedType.Struct)] object vtValue, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrMsg);
        void SetAllParameters([MarshalAs(UnmanagedType.Interface)] IGUD_GUMMConfigInfo pIGUDConfig);
        void SetComment([MarshalAs(UnmanagedType.BStr)] string bstrComment);
        void SetConnectInfo([MarshalAs(UnmanagedType.Interface)] object pIGUDSystemInfo);
        void SetInstrumentName([MarshalAs(UnmanagedType.BStr)] string bstrName);
        void SetParameter([MarshalAs(UnmanagedType.BStr)] string bstrParamID, [MarshalAs(UnmanagedType.Struct)] object vtValue);
        void GetLinkupInstrumentList([MarshalAs(UnmanagedType.BStr)] string bstrProgID, [MarshalAs(UnmanagedType.BStr)] string bstrParamID, short nListMode, [MarshalAs(UnmanagedType.BStr)] string bstrMode, [MarshalAs(UnmanagedType.BStr)] out string pbstrList);
        /// <summary>
        /// The String variants take a dwUsage code and return values as text. The meaning of each
        /// code is defined by the native implementation.
        /// </summary>
        void GetAllParametersString([Out, MarshalAs(UnmanagedType.Interface)] out IGUD_GUMMConfigInfo ppIGUDConfig, uint dwUsage);
        void GetParameterString([MarshalAs(UnmanagedType.BStr)] string bstrParamID, [MarshalAs(UnmanagedType.BStr)] out string pbstrValue, uint dwUsage);
    }

    /// <summary>
    /// ComConversionLoss marks that some type-library parameter types could not be expressed
    /// exactly in managed form. This shows in the IntPtr parameters below, which the marshaler
    /// passes through untouched.
    /// </summary>
    [Guid("F735DA80-C108-4536-9E11-430FBC58A6EF"), ComConversionLoss, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IGUMM_Method
    {
        /// <summary>
        /// Program steps are addressed by a program name string plus a line number, and
        /// DelProgramStep removes lLineCount lines starting at lLineNo.
        /// </summary>
        void AddProgramStep([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [In, MarshalAs(UnmanagedType.Interface)] IGUD_TimeProgramLineData pIGUDTimeProgramLineData);
        void AdjustParameters([In] int bClearModifiedFlag);
        void Clear();
        void ClearProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram);
        void DelProgramStep([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [In, MarshalAs(UnmanagedType.I4)] int lLineNo, [In, MarshalAs(UnmanagedType.I4)] int lLineCount);
        /// <summary>
        /// Each SAFEARRAY of VARIANT is converted to object[] by the marshaler. The XML range and
        /// default are plain object outs, which default to VARIANT in a COM interface.
        /// </summary>
        void GetParamRange([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, out short pnParamRangeMode, [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] out object[] ppsaListValue, [Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] out object[] ppsaMinMaxStepValue, out object pvtXMLRange, out object pvtDefault);
        /// <summary>
        /// Unlike GetParamRange, the two array pointers are raw IntPtr values. The caller must
        /// supply the native storage and read and release any SAFEARRAY through it, since nothing
        /// is converted automatically.
        /// </summary>
        void GetActualParamRange([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, out short pnParamRangeMode, IntPtr ppsaListValue, IntPtr ppsaMinMaxStepValue, out object pvtXMLRange, out object pvtDefault);
        void GetAllParameters([Out, MarshalAs(UnmanagedType.Interface)] out IGUD_GUMMMethodInfo ppIGUD_MethodInfo);
        /// <summary>
        /// GetCycleTime uses ref int while the neighbouring getters use out, so the caller's
        /// variable must be initialized and its value is sent in.
        /// </summary>
        void GetCycleTime(ref int plTime);
        void GetDataAcquisitionTime([In, MarshalAs(UnmanagedType.BStr)] string bstrTime, [Out, MarshalAs(UnmanagedType.U4)] out uint pdwTime);
        /// <summary>
        /// The SAFEARRAY crosses as a raw IntPtr here and in SetOriginalParameter and
        /// ValidateAllParameters, so those arrays are built and released with native calls by the
        /// caller.
        /// </summary>
        void GetOriginalParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, IntPtr ppsaValue);
        void GetParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [Out, MarshalAs(UnmanagedType.Struct)] out object pvtValue);
        void GetProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [Out, MarshalAs(UnmanagedType.Interface)] out IGUD_TimeProgram ppIGUDTimeProgram);
        void GetProgramStep([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, int lLineNo, [Out, MarshalAs(UnmanagedType.Interface)] out IGUD_TimeProgramLineData ppIGUDTimeProgramLineData);
        void GetProgramStepCount([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [Out, MarshalAs(UnmanagedType.I4)] out int plCount);
        void GetTotalRunTime([Out, MarshalAs(UnmanagedType.U4)] out uint pdwTime);
        void GetTimeProgramCurve([In, MarshalAs(UnmanagedType.BStr)] string bstrDataSourceID, [Out, MarshalAs(UnmanagedType.Interface)] out IGUD_2DData ppMethodCurveData);
        void GetTimeProgramCurveInfo([Out, MarshalAs(UnmanagedType.Interface)] out IGUD_2DDataItem ppMethodCurveItem);
        void IsActualParamValid([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.Struct)] object vtValue, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrMsg);
        void IsParamValid([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.Struct)] object vtValue, [Out, MarshalAs(UnmanagedType.BStr)] out string pbstrMsg);
        /// <summary>
        /// The existence result is a 32-bit int rather than a bool, so callers receive the raw
        /// integer.
        /// </summary>
        void IsTimeProgramForGradientExist([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, short nKind, [Out, MarshalAs(UnmanagedType.I4)] out int pbExist);
        void SetAllParameters([In, MarshalAs(UnmanagedType.Interface)] IGUD_GUMMMethodInfo pIGUD_MethodInfo);
        void SetOriginalParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, IntPtr psaValue);
        void SetParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.Struct)] object vtValue);
        void SetProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [In, MarshalAs(UnmanagedType.Interface)] IGUD_TimeProgram pIGUDTimeProgram);
        void SetProgramStep([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [In, MarshalAs(UnmanagedType.I4)] int lLineNo, [In, MarshalAs(UnmanagedType.Interface)] IGUD_TimeProgramLineData pIGUDTimeProgramLineData);
        void ValidateAllParameters(IntPtr ppsaResults);
        void CompareParameters([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.IUnknown)] object pIUnkDst, [Out, MarshalAs(UnmanagedType.U4)] out uint pdwResult);
        void ChangeEndTime([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.I4)] int lTime);
        void GetAllParametersString([Out, MarshalAs(UnmanagedType.Interface)] out IGUD_GUMMMethodInfo ppIGUD_MethodInfo, uint dwUsage);
        void GetParameterString([MarshalAs(UnmanagedType.BStr)] string bstrParamID, [MarshalAs(UnmanagedType.BStr)] out string pbstrValue, uint dwUsage);
        void GetProgramString([MarshalAs(UnmanagedType.BStr)] string bstrProgram, [MarshalAs(UnmanagedType.Interface)] out IGUD_TimeProgram ppIGUDTimeProgram, uint dwUsage);
        void GetProgramStepString([MarshalAs(UnmanagedType.BStr)] string bstrProgram, int lLineNo, [MarshalAs(UnmanagedType.Interface)] out IGUD_TimeProgramLineData ppIGUDTimeProgramLineData, uint dwUsage);
        void GetProgramStepStringCount([MarshalAs(UnmanagedType.BStr)] string bstrProgram, [MarshalAs(UnmanagedType.I4)] out int plCount);
    }

    /// <summary>
    /// A notification interface. Each callback carries an identifier string and a context passed as
    /// IntPtr, so the marshaler hands the pointer over unchanged and never interprets it.
    /// </summary>
    [Guid("15F72C86-E6BD-401c-A68D-8DADCAD5ED72"), ComConversionLoss, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUM_Event
    {
        /// <summary>
        /// Placing [In] and MarshalAs in separate attribute lists has the same effect as combining
        /// them, as the other callbacks do.
        /// </summary>
        void OnStandbyAcquisition([In][MarshalAs(UnmanagedType.BStr)] string id, IntPtr context, [In, MarshalAs(UnmanagedType.I4)] int param);
        void OnStartAcquisition([In, MarshalAs(UnmanagedType.BStr)] string bstrGUMIdentifier, IntPtr pvContext, [In, MarshalAs(UnmanagedType.I4)] int lParam);
        void OnEndAcquisition([In, MarshalAs(UnmanagedType.BStr)] string bstrGUMIdentifier, IntPtr pvContext, [In, MarshalAs(UnmanagedType.I4)] int bStopped, [In, MarshalAs(UnmanagedType.I4)] int lParam);
        void OnEndTimeProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrGUMIdentifier, IntPtr pvContext, [In, MarshalAs(UnmanagedType.I4)] int lParam);
        void OnReleaseAllRawData([In, MarshalAs(UnmanagedType.BStr)] string bstrGUMIdentifier, IntPtr pvContext, [In, MarshalAs(UnmanagedType.I4)] int lParam);
        void OnStartPlot([In, MarshalAs(UnmanagedType.BStr)] string bstrGUMIdentifier, IntPtr pvContext, [In, MarshalAs(UnmanagedType.I4)] int lParam);
        void OnNotify([In, MarshalAs(UnmanagedType.BStr)] string bstrGUMIdentifier, IntPtr pvContext, [In, MarshalAs(UnmanagedType.Interface)] IGUD_NotifyData pIGUD_NotifyData);
        void OnNotifyProgress([In, MarshalAs(UnmanagedType.BStr)] string bstrGUMIdentifier, IntPtr pvContext, [In, MarshalAs(UnmanagedType.I4)] int lStatus, [In, MarshalAs(UnmanagedType.I4)] int lPercent);
        void OnBroadcastInterInst([In, MarshalAs(UnmanagedType.BStr)] string bstrParmID, [In, MarshalAs(UnmanagedType.BStr)] string bstrMode, IntPtr pvContext, [In, MarshalAs(UnmanagedType.BStr)] string bstrBroadcastedInfo);
        /// <summary>
        /// The error info arrives as a raw IntPtr rather than as an interface, so a handler must
        /// interpret and manage that pointer itself.
        /// </summary>
        void OnErrorInfo([In, MarshalAs(UnmanagedType.BStr)] string bstrGUMIdentifier, IntPtr pvContext, IntPtr pIGUD_ErrorInfo);
    }

    /// <summary>
    /// This interface has no Guid or InterfaceType attribute, so it is an ordinary .NET interface.
    /// Its parameters use managed ref and out semantics instead of the COM signatures above.
    /// </summary>
    public interface IGUX_ConfigWrapper
    {
        void GetParameter(string bstrParamID, ref object pvtValue);
        void SetParameter(string bstrParamID, object vtValue);
        void IsParamValid(string bstrParamID, object vtValue, ref string pbstrMsg);
        void GetConfigInfo(out IGUD_ConfigInfo ppIGUD_ConfigInfo);
        void GetProvidedConfigInfo(out IGUD_ConfigInfo ppIGUD_ConfigInfo);
        void GetParamRange(string bstrParamID, ref short pnParamRangeMode, ref object[] ppsaListValue, ref object[] ppsaMinMaxStepValue, ref object pvtXMLRange, ref object pvtDefault);
        void GetConnectInfo(ref string pbstrConnectInfo);
        /// <summary>
        /// These two overloads differ only in the out parameter's type, so the compiler picks one
        /// from the declared type of the variable passed with out.
        /// </summary>
        void GetAllParameters(out IGUD_SystemParameter ppIGUD_SystemParameter);
        void GetAllParameters(out IGUD_GUMMConfigInfo ppIGUD_GUMMConfigInfo);
        void CompareConfigGUC(short nLevel, IGUD_SystemParameter pIGUD_SystemParameter, out string strResult, out uint unResult);
        /// <summary>
        /// The GUMM comparison also returns a summary string, matching the outputs of
        /// IGUMM_Config.CompareConfig, while CompareConfigGUC returns only a result string and
        /// code.
        /// </summary>
        void CompareConfigGUMM(short nLevel, IGUD_GUMMConfigInfo pIGUD_GUMMConfigInfo, out string strSummary, out string strResult, out uint unResult);
        void GetIGUM_Event(out IGUM_Event pIGUM_Event);
    }

    /// <summary>
    /// Most members repeat IGUMM_Method signatures, but results come back through ref instead of
    /// out, so C# requires each result variable to be assigned before the call. It omits the
    /// all-parameter get/set pairs and GetCycleTime.
    /// </summary>
    public interface IGUX_MethodWrapper
    {
        void GetParameter(string bstrParamID, ref object pvtValue);
        void SetParameter(string bstrParamID, object vtValue);
        void GetIGUXConfigWrapperInMethod(out IGUX_ConfigWrapper wrapper);
        void AddProgramStep([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [In, MarshalAs(UnmanagedType.Interface)] IGUD_TimeProgramLineData pIGUDTimeProgramLineData);
        void AdjustParameters([In] int bClearModifiedFlag);
        void Clear();
        void ClearProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram);
        void DelProgramStep([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [In, MarshalAs(UnmanagedType.I4)] int lLineNo, [In, MarshalAs(UnmanagedType.I4)] int lLineCount);
        /// <summary>
        /// The MarshalAs attributes on these ref arrays take effect only if this managed interface
        /// crosses an interop boundary. Within managed code, the arrays are passed as ordinary
        /// references.
        /// </summary>
        void GetParamRange([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, ref short pnParamRangeMode, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref object[] ppsaListValue, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_VARIANT)] ref object[] ppsaMinMaxStepValue, ref object pvtXMLRange, ref object pvtDefault);
        void GetActualParamRange([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, ref short pnParamRangeMode, IntPtr ppsaListValue, IntPtr ppsaMinMaxStepValue, ref object pvtXMLRange, ref object pvtDefault);
        void GetDataAcquisitionTime([In, MarshalAs(UnmanagedType.BStr)] string bstrTime, [MarshalAs(UnmanagedType.U4)] ref uint pdwTime);
        void GetOriginalParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, IntPtr ppsaValue);
        void GetProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [MarshalAs(UnmanagedType.Interface)] ref IGUD_TimeProgram ppIGUDTimeProgram);
        void GetProgramStep([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, int lLineNo, [MarshalAs(UnmanagedType.Interface)] ref IGUD_TimeProgramLineData ppIGUDTimeProgramLineData);
        void GetProgramStepCount([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [MarshalAs(UnmanagedType.I4)] ref int plCount);
        void GetTotalRunTime([MarshalAs(UnmanagedType.U4)] ref uint pdwTime);
        void GetTimeProgramCurve([In, MarshalAs(UnmanagedType.BStr)] string bstrDataSourceID, [MarshalAs(UnmanagedType.Interface)] ref IGUD_2DData ppMethodCurveData);
        void GetTimeProgramCurveInfo([MarshalAs(UnmanagedType.Interface)] ref IGUD_2DDataItem ppMethodCurveItem);
        void IsActualParamValid([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.Struct)] object vtValue, [MarshalAs(UnmanagedType.BStr)] ref string pbstrMsg);
        void IsParamValid([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.Struct)] object vtValue, [MarshalAs(UnmanagedType.BStr)] ref string pbstrMsg);
        void IsTimeProgramForGradientExist([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, short nKind, [MarshalAs(UnmanagedType.I4)] ref int pbExist);
        void SetOriginalParameter([In, MarshalAs(UnmanagedType.BStr)] string bstrClassName, IntPtr psaValue);
        void SetProgram([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [In, MarshalAs(UnmanagedType.Interface)] IGUD_TimeProgram pIGUDTimeProgram);
        void SetProgramStep([In, MarshalAs(UnmanagedType.BStr)] string bstrProgram, [In, MarshalAs(UnmanagedType.I4)] int lLineNo, [In, MarshalAs(UnmanagedType.Interface)] IGUD_TimeProgramLineData pIGUDTimeProgramLineData);
        void ValidateAllParameters(IntPtr ppsaResults);
        void CompareParameters([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.IUnknown)] object pIUnkDst, [MarshalAs(UnmanagedType.U4)] ref uint pdwResult);
        void ChangeEndTime([In, MarshalAs(UnmanagedType.BStr)] string bstrParamID, [In, MarshalAs(UnmanagedType.I4)] int lTime);
        void GetParameterString([MarshalAs(UnmanagedType.BStr)] string bstrParamID, [MarshalAs(UnmanagedType.BStr)] ref string pbstrValue, uint dwUsage);
        void GetProgramString([MarshalAs(UnmanagedType.BStr)] string bstrProgram, [MarshalAs(UnmanagedType.Interface)] ref IGUD_TimeProgram ppIGUDTimeProgram, uint dwUsage);
        void GetProgramStepString([MarshalAs(UnmanagedType.BStr)] string bstrProgram, int lLineNo, [MarshalAs(UnmanagedType.Interface)] ref IGUD_TimeProgramLineData ppIGUDTimeProgramLineData, uint dwUsage);
        void GetProgramStepStringCount([MarshalAs(UnmanagedType.BStr)] string bstrProgram, [MarshalAs(UnmanagedType.I4)] ref int plCount);
        /// <summary>
        /// The system parameter object comes back through ref, so the caller's current reference is
        /// passed in and then replaced.
        /// </summary>
        void GetGUDSystemParameter([MarshalAs(UnmanagedType.Interface)] ref IGUD_SystemParameter gudsysparam);
    }
}
