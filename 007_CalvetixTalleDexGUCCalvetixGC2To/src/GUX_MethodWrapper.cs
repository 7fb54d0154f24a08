/*
 * Puts two COM method objects behind the IGUX_MethodWrapper interface, one reached through
 * IGUC_Method and one through IGUMM_Method, so callers make the same calls whichever side holds
 * the method. A constructor stores either interface, taken from raw IUnknown pointers or from
 * objects, along with a mode value. Each forwarding method checks that mode: only MODE_GUC selects
 * the GUC object, and any other value selects the GUMM object. When the selected object is null
 * the call does nothing, and ref arguments return holding the values the caller passed in.
 * GetIGUXConfigWrapperInMethod passes the same references and mode on to a config wrapper.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    /// <summary>操作モードに応じて、GUC 用または GUMM 用のメソッドを呼び分けるラッパーです。</summary>
    public class GUX_MethodWrapper : IGUX_MethodWrapper
    {
        /// <summary>GUC用の操作モードを表す定数です。装置専用部のメソッドを操作させたい場合は GC2Tool::IGUC_Method を呼び出します。</summary>
        public const int MODE_GUC = 1;
        /// <summary>GUMM用の操作モードを表す定数です。装置共通部のメソッドを操作させたい場合は GC2Tool::IGUMM_Method を呼び出します。</summary>
        public const int MODE_GUMM = 2;
        /// <summary>
        /// Set only in a constructor. It stays null when no pointer or object was supplied, or when
        /// the cast failed, and then every GUC-mode call becomes a no-op.
        /// </summary>
        private IGUC_Method _gucMethod;
        /// <summary>
        /// Counterpart of _gucMethod for the GUMM side, with the same null rules; it is used
        /// whenever _mode is not MODE_GUC.
        /// </summary>
        private IGUMM_Method _gummMethod;
        /// <summary>
        /// Routing switch read by every forwarding method: the value 1 routes to _gucMethod, while
        /// 2 and any other value such as 0 or 7 route to _gummMethod.
        /// </summary>
        private short _mode;

        /// <summary>操作するモードを格納するプロパティです。1か2の値をとります。</summary>
        public short Mode
        {
            // Read-only: no shown member assigns _mode after construction, so one wrapper cannot
            // switch sides.
            get{ return _mode; }
        }

        /// <summary>デフォルトでは GUC 操作モードを指定している新しいインスタンスを作成します。</summary>
        private GUX_MethodWrapper()
        {
            // Both public constructors chain here and then assign their own mode argument, so this
            // default is always replaced.
            _mode = MODE_GUC;
        }

        /// <summary>操作するモードを任意の値に指定する新しいインスタンスを作成します。</summary>
        /// <param name="gucobj">GC2Tool::IGUC_Method のインスタンスを渡します。</param>
        /// <param name="gummobj">GC2Tool::IGUMM_Method のインスタンスを渡します。</param>
        /// <param name="mode">操作モードを表す値です。</param>
        public GUX_MethodWrapper(IntPtr gucobj, IntPtr gummobj, short mode)
            : this()
        {
            // IntPtr.Zero means there is no object on this side; the field stays null and calls
            // made in this mode are skipped.
            if (IntPtr.Zero != gucobj)
            {
                // Wraps the raw IUnknown in a runtime callable wrapper. This call sits outside the
                // try, so an exception raised here reaches the caller of the constructor.
                object gucObject = Marshal.GetObjectForIUnknown(gucobj);

                try
                {
                    // The interface cast queries the COM object for IGUC_Method. If the object
                    // does not support it, the exception is written to Trace and _gucMethod stays
                    // null, so construction still completes.
                    _gucMethod = (IGUC_Method)gucObject;
                }
                catch (Exception ex)
                {
                    string exMsg = ex.ToString();
                    Trace.WriteLine(exMsg);
                }
            }

            if (IntPtr.Zero != gummobj)
            {
                object gummObject = Marshal.GetObjectForIUnknown(gummobj);
                try
                {
                    // Same query-and-trace handling as the GUC side, this time for IGUMM_Method.
                    _gummMethod = (IGUMM_Method)gummObject;
                }
                catch (Exception ex)
                {
                    string exMsg = ex.ToString();
                    Trace.WriteLine(exMsg);
                }
            }

            // Stored as given, with no check against MODE_GUC or MODE_GUMM.
            _mode = mode;
        }

        /// <summary>操作モードを GUC か GUMM のどちらかを指定する新しいインスタンスを作成します。</summary>
        /// <param name="gucmethod">GC2Tool::IGUC_Method のインスタンス(System.Object)を渡します。</param>
        /// <param name="gummmethod">GC2Tool::IGUMM_Method のインスタンス(System.Object)を渡します。</param>
        /// <param name="mode">操作モードを表す値です。MODE_GUC か MODE_GUMM を指定します。</param>
        public GUX_MethodWrapper(Object gucmethod, Object gummmethod, short mode)
            : this()
        {
            // Overload for callers that already hold objects rather than raw pointers: null skips
            // this side, and a non-null object is cast directly.
            if (null != gucmethod)
            {
                try
                {
                    // A failed cast is traced and leaves _gucMethod null, which has the same
                    // effect as passing null.
                    _gucMethod = (IGUC_Method)gucmethod;
                }
                catch (Exception ex)
                {
                    string exMsg = ex.ToString();
                    Trace.WriteLine(exMsg);
                }
            }

            if (null != gummmethod)
            {
                try
                {
                    // Same handling for the GUMM object: on a cast failure _gummMethod stays null
                    // and GUMM-mode calls become no-ops.
                    _gummMethod = (IGUMM_Method)gummmethod;
                }
                catch (Exception ex)
                {
                    string exMsg = ex.ToString();
                    Trace.WriteLine(exMsg);
                }
            }

            // Taken without validation; as in the pointer overload, any value other than MODE_GUC
            // sends calls to the GUMM side.
            _mode = mode;
        }

        #region "IGUC_Method / IGUMM_Method implements"

        /// <summary>ParamID を指定して、GC のPidValueを取得する</summary>
        /// <param name="bstrParamID"> in GC2_Param.CZSM_***</param>
        /// <param name="pvtValue">[out] ParamIDに対応するPidInfo.Valueを返す</param>
        public void GetParameter(string bstrParamID, ref object pvtValue)
        {
            // The pattern for every method below: choose a side by mode, then forward only if that
            // side's object is non-null.
            if (MODE_GUC == _mode)
            {
                // The ref parameter is passed on as out, so the callee's value replaces pvtValue.
                // If the selected object is null, pvtValue keeps the value the caller passed.
                if (null != _gucMethod) _gucMethod.GetParameter(bstrParamID, out pvtValue);
            }
            else
            {
                // There is no fallback: in GUMM mode a null _gummMethod leaves the value
                // untouched, even when _gucMethod is set.
                if (null != _gummMethod) _gummMethod.GetParameter(bstrParamID, out pvtValue);
            }
        }

        /// <summary>ParamID を指定して、 GC の PidValueをセットする</summary>
        /// <param name="bstrParamID">in GC2_Param.CZSM_***</param>
        /// <param name="vtValue">in ParamIDに対応するPidInfo.Valueにセットする値</param>
        public void SetParameter(string bstrParamID, object vtValue)
        {
            if (MODE_GUC == _mode)
            {
                // Arguments are forwarded unchanged; validity is left to the callee, and
                // IsParamValid can be called beforehand for a check.
                if (null != _gucMethod) _gucMethod.SetParameter(bstrParamID, vtValue);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.SetParameter(bstrParamID, vtValue);
            }
        }
        

        /// <summary>メソッドに内包しているコンフィグオブジェクトを取得します。</summary>
        /// <param name="wrapper">作成したコンフィグのラッパー</param>
        /// <remarks>
        /// このメソッドは GUX_ConfigWrapper オブジェクトを作成して返します。
        /// </remarks>
        public void GetIGUXConfigWrapperInMethod(out IGUX_ConfigWrapper wrapper)
        {
            // Passes the same two interface references and the current mode, so the config wrapper
            // routes to the same side as this one. A new wrapper is created on every call.
            wrapper = new GUX_ConfigWrapper(_gucMethod, _gummMethod, _mode);
        }
        #endregion


        /// <summary>タイムプログラムにライン情報を追加する。</summary>
        /// <param name="bstrProgram">in タイムプログラムの名前（通常は "&lt;program name&gt;.Program"）</param>
        /// <param name="pIGUDTimeProgramLineData">in ライン情報</param>
        public void AddProgramStep(string bstrProgram, IGUD_TimeProgramLineData pIGUDTimeProgramLineData)
        {
            if (MODE_GUC == _mode)
            {
                // The program name and line data are passed through unchanged; the wrapper holds
                // no program state of its own.
                if (null != _gucMethod) _gucMethod.AddProgramStep(bstrProgram, pIGUDTimeProgramLineData);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.AddProgramStep(bstrProgram, pIGUDTimeProgramLineData);
            }
        }

        /// <summary>パラメータの整合性を調整する</summary>
        /// <param name="bClearModifiedFlag">
        /// 非 0 値
        /// パラメータの整合性調整時に内包しているパラメータの ModifiedFlag もクリアする
        /// 
        /// 0 値
        /// パラメータの整合性調整時に内包しているパラメータの ModifiedFlag をクリアしない
        /// </param>
        public void AdjustParameters(int bClearModifiedFlag)
        {
            if (MODE_GUC == _mode)
            {
                // bClearModifiedFlag is forwarded as an int, COM-BOOL style, where any nonzero
                // value means true.
                if (null != _gucMethod) _gucMethod.AdjustParameters(bClearModifiedFlag);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.AdjustParameters(bClearModifiedFlag);
            }
        }

        /// <summary>メソッドを初期化する</summary>
        public void Clear()
        {
            if (MODE_GUC == _mode)
            {
                // Only the selected side is cleared; the object on the other side, if present, is
                // left as it was.
                if (null != _gucMethod) _gucMethod.Clear();
            }
            else
            {
                if (null != _gummMethod) _gummMethod.Clear();
            }
        }

        /// <summary>タイムプログラムを初期化する</summary>
        /// <param name="bstrProgram">タイムプログラムの名前（通常は "&lt;program name&gt;.Program"）</param>
        public void ClearProgram(string bstrProgram)
        {
            if (MODE_GUC == _mode)
            {
                // Forwarded unchanged to the selected side.
                if (null != _gucMethod) _gucMethod.ClearProgram(bstrProgram);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.ClearProgram(bstrProgram);
            }
        }

        /// <summary>タイムプログラム中のライン情報を削除する</summary>
        /// <param name="bstrProgram">タイムプログラムの名前（通常は "&lt;program name&gt;.Program"）</param>
        /// <param name="lLineNo">0 から始まるライン番号</param>
        /// <param name="lLineCount">削除対象の行数</param>
        public void DelProgramStep(string bstrProgram, int lLineNo, int lLineCount)
        {
            if (MODE_GUC == _mode)
            {
                if (null != _gucMethod) _gucMethod.DelProgramStep(bstrProgram, lLineNo, lLineCount);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.DelProgramStep(bstrProgram, lLineNo, lLineCount);
            }
        }

        /// <summary>指定したパラメータの出荷時設定情報を取得する</summary>
        /// <param name="bstrParamID"> in パラメータのID</param>
        /// <param name="pnParamRangeMode"> out ParamRange</param>
        /// <param name="ppsaListValue"> out ListMode の場合指定パラメータに設定された ListValueの配列</param>
        /// <param name="ppsaMinMaxStepValue"> out MinMaxMode または MinMaxStepMode の場合 Min、Max（StepMode の場合 Step も含む配列）</param>
        /// <param name="pvtXMLRange"> out XMLMode の場合パラメータに対して指定した XMLデータ</param>
        /// <param name="pvtDefault"> out パラメータに設定された DefaultValue</param>
        public void GetParamRange(string bstrParamID, ref short pnParamRangeMode, ref Object[] ppsaListValue, ref Object[] ppsaMinMaxStepValue, ref Object pvtXMLRange, ref Object pvtDefault)
        {
            if (MODE_GUC == _mode)
            {
                // The callee fills all five outputs. With no selected object, every ref argument,
                // including both arrays, keeps the caller's value.
                if (null != _gucMethod) _gucMethod.GetParamRange(bstrParamID, out pnParamRangeMode, out ppsaListValue, out ppsaMinMaxStepValue, out pvtXMLRange, out pvtDefault);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetParamRange(bstrParamID, out pnParamRangeMode, out ppsaListValue, out ppsaMinMaxStepValue, out pvtXMLRange, out pvtDefault);
            }
        }

        /// <summary>現在の機器構成情報でパラメータの出荷時設定情報を取得する</summary>
        /// <param name="bstrParamID"> in パラメータのID</param>
        /// <param name="pnParamRangeMode"> out ParamRange</param>
        /// <param name="ppsaListValue"> out ListMode の場合指定パラメータに設定された ListValueの配列</param>
        /// <param name="ppsaMinMaxStepValue"> out MinMaxMode または MinMaxStepMode の場合 Min、Max（StepMode の場合 Step も含む配列）</param>
        /// <param name="pvtXMLRange"> out XMLMode の場合パラメータに対して指定した XMLデータ</param>
        /// <param name="pvtDefault"> out パラメータに設定された DefaultValue</param>
        public void GetActualParamRange(string bstrParamID, ref short pnParamRangeMode, IntPtr ppsaListValue, IntPtr ppsaMinMaxStepValue, ref object pvtXMLRange, ref object pvtDefault)
        {
            if (MODE_GUC == _mode)
            {
                // The two array outputs travel as raw IntPtr values that this wrapper does not
                // touch; only the range mode, the XML range and the default come back through ref.
                if (null != _gucMethod) _gucMethod.GetActualParamRange(bstrParamID, out pnParamRangeMode, ppsaListValue, ppsaMinMaxStepValue, out pvtXMLRange, out pvtDefault);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetActualParamRange(bstrParamID, out pnParamRangeMode, ppsaListValue, ppsaMinMaxStepValue, out pvtXMLRange, out pvtDefault);
            }
        }

        /// <summary>GUMM パラメータ「テキストで表されたデータ採取時間」の換算値を取得する</summary>
        /// <param name="bstrTime"> in タイムプログラムの時間文字列</param>
        /// <param name="pdwTime"> out タイムプログラムの時間値</param>
        public void GetDataAcquisitionTime(string bstrTime, ref uint pdwTime)
        {
            if (MODE_GUC == _mode)
            {
                // The interface documents pdwTime as the time converted to seconds; it stays
                // unchanged when no object is selected.
                if (null != _gucMethod) _gucMethod.GetDataAcquisitionTime(bstrTime, out pdwTime);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetDataAcquisitionTime(bstrTime, out pdwTime);
            }
        }

        /// <summary>クラス名を指定して、そのオリジナルパラメータを取得する</summary>
        /// <param name="bstrClassName">IGUD_SystemParameter::GetItemInfo() で取得したクラス名</param>
        /// <param name="ppsaValue">[out] オリジナルパラメータの値の配列を作成する。</param>
        public void GetOriginalParameter(string bstrClassName, IntPtr ppsaValue)
        {
            if (MODE_GUC == _mode)
            {
                // The GUC interface names this call GetOriginalParameters and the GUMM one
                // GetOriginalParameter; the wrapper exposes the singular name for both.
                if (null != _gucMethod) _gucMethod.GetOriginalParameters(bstrClassName, ppsaValue);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetOriginalParameter(bstrClassName, ppsaValue);
            }
        }

        /// <summary>タイムプログラムを取得する</summary>
        /// <param name="bstrProgram">タイムプログラムの名前（通常は "&lt;program名&gt;.Program"）</param>
        /// <param name="ppIGUDTimeProgram">タイムプログラムの情報</param>
        public void GetProgram(string bstrProgram, ref IGUD_TimeProgram ppIGUDTimeProgram)
        {
            if (MODE_GUC == _mode)
            {
                // The program object comes back by reference from the callee; the wrapper makes no
                // copy of it.
                if (null != _gucMethod) _gucMethod.GetProgram(bstrProgram, out ppIGUDTimeProgram);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetProgram(bstrProgram, out ppIGUDTimeProgram);
            }
        }

        /// <summary>タイムプログラムのライン情報を取得する</summary>
        /// <param name="bstrProgram">タイムプログラムの名前（通常は "&lt;program名&gt;.Program"）</param>
        /// <param name="lLineNo">0 から始まるライン番号</param>
        /// <param name="ppIGUDTimeProgramLineData">ライン情報</param>
        public void GetProgramStep(string bstrProgram, int lLineNo, ref IGUD_TimeProgramLineData ppIGUDTimeProgramLineData)
        {
            if (MODE_GUC == _mode)
            {
                // lLineNo is zero-based and forwarded without a bounds check.
                if (null != _gucMethod) _gucMethod.GetProgramStep(bstrProgram, lLineNo, out ppIGUDTimeProgramLineData);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetProgramStep(bstrProgram, lLineNo, out ppIGUDTimeProgramLineData);
            }
        }

        /// <summary>タイムプログラムのライン数を取得する</summary>
        /// <param name="bstrProgram">タイムプログラムの名前（通常は "&lt;program名&gt;.Program"）</param>
        /// <param name="plCount">タイムプログラムのライン数</param>
        public void GetProgramStepCount(string bstrProgram, ref int plCount)
        {
            if (MODE_GUC == _mode)
            {
                // The line count of the selected side's program; plCount stays as passed when that
                // side is null.
                if (null != _gucMethod) _gucMethod.GetProgramStepCount(bstrProgram, out plCount);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetProgramStepCount(bstrProgram, out plCount);
            }
        }

        /// <summary>メソッドのトータルタイムを取得する</summary>
        /// <param name="pdwTime">トータルタイム</param>
        public void GetTotalRunTime(ref uint pdwTime)
        {
            if (MODE_GUC == _mode)
            {
                // The interface documents the total time as seconds; pdwTime stays as passed when
                // no object is selected.
                if (null != _gucMethod) _gucMethod.GetTotalRunTime(out pdwTime);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetTotalRunTime(out pdwTime);
            }
        }

        /// <summary>タイムプログラムのCurveを取得する (Gradientのメソッドのみ)</summary>
        /// <param name="bstrDataSourceID">装置名#データのID</param>
        /// <param name="ppMethodCurveData">2Dデータ</param>
        /// <remarks>
        /// GC2 では OVEN、 EPC チャンネル に TimeProgram がないため効力はありません。
        /// </remarks>
        public void GetTimeProgramCurve(string bstrDataSourceID, ref IGUD_2DData ppMethodCurveData)
        {
            if (MODE_GUC == _mode)
            {
                // The remarks say GC2 has no time program on the OVEN or EPC channels; the call is
                // forwarded anyway, and the result depends entirely on the callee.
                if (null != _gucMethod) _gucMethod.GetTimeProgramCurve(bstrDataSourceID, out ppMethodCurveData);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetTimeProgramCurve(bstrDataSourceID, out ppMethodCurveData);
            }
        }

        /// <summary>2Dデータ属性情報を返す (Gradientのメソッドのみ)</summary>
        /// <param name="ppMethodCurveItem">2Dデータ属性情報</param>
        /// <remarks>
        /// GC2 では OVEN、 EPC チャンネル に TimeProgram がないため効力はありません。
        /// </remarks>
        public void GetTimeProgramCurveInfo(ref IGUD_2DDataItem ppMethodCurveItem)
        {
            if (MODE_GUC == _mode)
            {
                // Forwarded like GetTimeProgramCurve; the item description comes back by reference
                // from the callee.
                if (null != _gucMethod) _gucMethod.GetTimeProgramCurveInfo(out ppMethodCurveItem);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetTimeProgramCurveInfo(out ppMethodCurveItem);
            }
        }

        /// <summary>装置の仕様に照らして指定したパラメータの指定値が設定可能であるかを判定する</summary>
        /// <param name="bstrParamID">パラメータのID</param>
        /// <param name="vtValue">設定値</param>
        /// <param name="pbstrMsg">検証の結果により、有効または有効な値へ補正された場合は NULL を、無効な場合はエラーの原因を表す文字列を返す</param>
        /// <remarks>
        /// 指定した値を設定した際に影響を受ける別のパラメータの整合性は検証しない 
        /// （この関数の呼び出しのみでは、別のパラメータの値は現在の値から変更されない）。
        /// </remarks>
        public void IsActualParamValid(string bstrParamID, object vtValue, ref string pbstrMsg)
        {
            if (MODE_GUC == _mode)
            {
                // Checks against the device specification; per the remarks, the other parameters
                // it may affect are not verified.
                if (null != _gucMethod) _gucMethod.IsActualParamValid(bstrParamID, vtValue, out pbstrMsg);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.IsActualParamValid(bstrParamID, vtValue, out pbstrMsg);
            }
        }

        /// <summary>出荷設定に照らして指定したパラメータの指定値が設定可能であるかを判定する</summary>
        /// <param name="bstrParamID">パラメータのID</param>
        /// <param name="vtValue">設定値</param>
        /// <param name="pbstrMsg">検証の結果により、有効または有効な値へ補正された場合は NULL を、無効な場合はエラーの原因を表す文字列を返す</param>
        /// <remarks>
        /// 指定した値を設定した際に影響を受ける別のパラメータの整合性は検証しない 
        /// （この関数の呼び出しのみでは、別のパラメータの値は現在の値から変更されない）。
        /// </remarks>
        public void IsParamValid(string bstrParamID, object vtValue, ref string pbstrMsg)
        {
            if (MODE_GUC == _mode)
            {
                // Checks against the shipping settings instead of the device specification;
                // pbstrMsg keeps the caller's value when no object is selected.
                if (null != _gucMethod) _gucMethod.IsParamValid(bstrParamID, vtValue, out pbstrMsg);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.IsParamValid(bstrParamID, vtValue, out pbstrMsg);
            }
        }

        /// <summary>温度プログラムが存在しているかを判定する</summary>
        /// <param name="bstrParamID">パラメータのID（GUMM 操作モードでのみ使用）</param>
        /// <param name="nKind">検索するプログラムの種類</param>
        /// <param name="pbExist">true : 存在 false : 未存在</param>
        public void IsTimeProgramForGradientExist(string bstrParamID, short nKind, ref int pbExist)
        {
            if (MODE_GUC == _mode)
            {
                // bstrParamID is dropped here because IGUC_Method's version takes only nKind; only
                // the GUMM call receives it.
                if (null != _gucMethod) _gucMethod.IsTimeProgramForGradientExist(nKind, out pbExist);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.IsTimeProgramForGradientExist(bstrParamID, nKind, out pbExist);
            }
        }

        /// <summary>クラス名を指定して、そのオリジナルパラメータを設定する</summary>
        /// <param name="bstrClassName">IGUD_SystemParameter::GetItemInfo() で取得したクラス名</param>
        /// <param name="psaValue">[in] オリジナルパラメータの値の配列</param>
        public void SetOriginalParameter(string bstrClassName, IntPtr psaValue)
        {
            if (MODE_GUC == _mode)
            {
                // The plural name on the GUC side matches the singular one on the GUMM side;
                // psaValue is a raw pointer passed through unchanged.
                if (null != _gucMethod) _gucMethod.SetOriginalParameters(bstrClassName, psaValue);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.SetOriginalParameter(bstrClassName, psaValue);
            }
        }

        /// <summary>タイムプログラムを設定する</summary>
        /// <param name="bstrProgram">タイムプログラムの名前（通常は "&lt;program name&gt;.Program"）</param>
        /// <param name="pIGUDTimeProgram">タイムプログラムの情報</param>
        public void SetProgram(string bstrProgram, IGUD_TimeProgram pIGUDTimeProgram)
        {
            if (MODE_GUC == _mode)
            {
                // The program is replaced as a whole on the selected side; the other side is not
                // updated.
                if (null != _gucMethod) _gucMethod.SetProgram(bstrProgram, pIGUDTimeProgram);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.SetProgram(bstrProgram, pIGUDTimeProgram);
            }
        }

        /// <summary>タイムプログラムのライン情報を設定する</summary>
        /// <param name="bstrProgram">タイムプログラムの名前（通常は "&lt;program name&gt;.Program"）</param>
        /// <param name="lLineNo">0 から始まるライン番号</param>
        /// <param name="pIGUDTimeProgramLineData">ライン情報</param>
        public void SetProgramStep(string bstrProgram, int lLineNo, IGUD_TimeProgramLineData pIGUDTimeProgramLineData)
        {
            if (MODE_GUC == _mode)
            {
                // Overwrites the zero-based line lLineNo; AddProgramStep is the call that appends
                // a line instead.
                if (null != _gucMethod) _gucMethod.SetProgramStep(bstrProgram, lLineNo, pIGUDTimeProgramLineData);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.SetProgramStep(bstrProgram, lLineNo, pIGUDTimeProgramLineData);
            }
        }

        /// <summary>GUC/GUMM部で管理するパラメータの整合性を検証する</summary>
        /// <param name="ppsaResults">
        /// [out] 不適正なパラメータ一覧を返す（パラメータのID、それに対応したValueの配列で表現されたSafeArrayの配列を作成して返す）
        /// </param>
        public void ValidateAllParameters(IntPtr ppsaResults)
        {
            if (MODE_GUC == _mode)
            {
                // ppsaResults is a raw pointer passed through; the callee builds the result array.
                if (null != _gucMethod) _gucMethod.ValidateAllParameters(ppsaResults);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.ValidateAllParameters(ppsaResults);
            }
        }

        /// <summary>2つのメソッドにおいて指定したパラメータを比較する</summary>
        /// <param name="bstrParamID">比較するパラメータのID</param>
        /// <param name="pIUnkDst">比較するパラメータのMethodClass</param>
        /// <param name="pdwResult">
        /// bit List
        /// // CmpResult.Match          0x00000000   一致
        /// // CmpResult.UnMatch        0x00000001   不一致
        /// // CmpResult.NotDefined     0x00000002   比較不可
        /// // CmpResult.DiffNumTP      0x00000004   TPライン数不一致
        /// // CmpResult.DiffContentsTP 0x00000008   TPライン内容不一致
        /// </param>
        public void CompareParameters(string bstrParamID, object pIUnkDst, ref uint pdwResult)
        {
            if (MODE_GUC == _mode)
            {
                // pdwResult is a set of bits: for example 0x5 combines UnMatch (0x1) and DiffNumTP
                // (0x4), while 0 means a match.
                if (null != _gucMethod) _gucMethod.CompareParameters(bstrParamID, pIUnkDst, out pdwResult);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.CompareParameters(bstrParamID, pIUnkDst, out pdwResult);
            }
        }

        /// <summary>終了時間を変更する</summary>
        /// <param name="bstrParamID">無効パラメータ</param>
        /// <param name="lTime">変更する時間</param>
        public void ChangeEndTime(string bstrParamID, int lTime)
        {
            if (MODE_GUC == _mode)
            {
                // Per the parameter doc, bstrParamID is not used; it is still forwarded together
                // with lTime.
                if (null != _gucMethod) _gucMethod.ChangeEndTime(bstrParamID, lTime);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.ChangeEndTime(bstrParamID, lTime);
            }
        }

        /// <summary>指定したパラメータのテキストを取得する。</summary>
        public void GetParameterString(string bstrParamID, ref string pbstrValue, uint dwUsage)
        {
            if (MODE_GUC == _mode)
            {
                // dwUsage is passed through unchanged; its meaning belongs to the callee.
                if (null != _gucMethod)  _gucMethod.GetParameterString(bstrParamID, out pbstrValue, dwUsage);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetParameterString(bstrParamID, out pbstrValue, dwUsage);
            }
        }
        
        /// <summary>
        /// Text form of a whole time program, routed like GetProgram with dwUsage as an extra
        /// argument.
        /// </summary>
        public void GetProgramString(string bstrProgram, ref IGUD_TimeProgram ppIGUDTimeProgram, uint dwUsage)
        {
            if (MODE_GUC == _mode)
            {
                if (null != _gucMethod) _gucMethod.GetProgramString(bstrProgram, out ppIGUDTimeProgram, dwUsage);
            }
            else
            {
                if (null != _gummMethod)  _gummMethod.GetProgramString(bstrProgram, out ppIGUDTimeProgram, dwUsage);
            }
        }

        
        /// <summary>
        /// Text form of one program line, routed like GetProgramStep with dwUsage passed through.
        /// </summary>
        public void GetProgramStepString(string bstrProgram, int lLineNo, ref IGUD_TimeProgramLineData ppIGUDTimeProgramLineData, uint dwUsage)
        {
            if (MODE_GUC == _mode)
            {
                if (null != _gucMethod) _gucMethod.GetProgramStepString(bstrProgram, lLineNo, out ppIGUDTimeProgramLineData, dwUsage);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetProgramStepString(bstrProgram, lLineNo, out ppIGUDTimeProgramLineData, dwUsage);
            }
        }

        
        /// <summary>
        /// Counts the lines of the text form; on both interfaces this is a separate call from
        /// GetProgramStepCount.
        /// </summary>
        public void GetProgramStepStringCount(string bstrProgram, ref int plCount)
        {
            if (MODE_GUC == _mode)
            {
                if (null != _gucMethod) _gucMethod.GetProgramStepStringCount(bstrProgram, out plCount);
            }
            else
            {
                if (null != _gummMethod) _gummMethod.GetProgramStepStringCount(bstrProgram, out plCount);
            }
        }

        /// <summary>
        /// Gets an IGUD_SystemParameter by a different route on each side: the GUC object returns
        /// it directly from GetAllParameters, while the GUMM object returns a method-info container
        /// and the parameter set is taken from one of its items.
        /// </summary>
        public void GetGUDSystemParameter(ref IGUD_SystemParameter gudsysparam)
        {
            // The GUC branch relies on the try/catch rather than a null test: any exception from
            // the call, including one caused by a null _gucMethod, is written to Trace and not
            // rethrown.
            if (MODE_GUC == _mode)
            {
                try
                {
                    _gucMethod.GetAllParameters(out gudsysparam);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
            else if (null != _gummMethod)
            {
                // The GUMM side's GetAllParameters returns a method-info container, not a system
                // parameter.
                IGUD_GUMMMethodInfo methodinfo = null;
                // This call is outside any try, so an exception raised here reaches the caller.
                _gummMethod.GetAllParameters(out methodinfo);

                // If the container is null, gudsysparam keeps the value the caller passed.
                if (null != methodinfo)
                {
                    // The item at index 1 is read without first checking how many items the
                    // container holds; a failure inside GetItem ends up in the catch.
                    int idx = 1;
                    // kind and name receive the item's kind and name but are discarded after the
                    // call.
                    short kind = 0;
                    string name = "";

                    try
                    {
                        methodinfo.GetItem(idx, out name, out kind, out gudsysparam);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from GetItem are traced and swallowed, so the caller only
                        // sees gudsysparam either set or left as passed.
                        Trace.WriteLine(ex.ToString());
                    }
                }
            }
        }
    }
}
