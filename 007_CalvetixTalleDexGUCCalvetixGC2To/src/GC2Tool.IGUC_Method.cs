using System;
using System.Runtime.InteropServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    /// <summary>GC2のGUCがデバイスをコントロールするメソッドインターフェースクラス（装置専用部）</summary>
    [Guid("AA682AC4-74E3-427e-B32E-F3305EC2B9F5"),
    ComConversionLoss,
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUC_Method
    {
        #region 共通部が入力してくるメソッド（デバイス実装、Vender変更可）
        /// <summary>メソッドを初期化する</summary>
        void Clear();

        /// <summary>ParamID を指定して、 GC の PidValueを取得する</summary>
        /// <param name="bstrParamID"> in GC2_Param.CZSM_***</param>
        /// <param name="pvtValue"> [out] ParamIDに対応するPidInfo.Valueを返す</param>
        void GetParameter(string bstrParamID, out Object pvtValue);

        /// <summary>ParamID を指定して、 GC の PidValueをセットする</summary>
        /// <param name="bstrParamID"> in GC2_Param.CZSM_***</param>
        /// <param name="vtValue"> in ParamIDに対応するPidInfo.Valueにセットする値</param>
        void SetParameter(string bstrParamID, Object vtValue);

        /// <summary>出荷設定に照らして指定したパラメータの指定値が設定可能であるかを判定する</summary>
        /// <param name="bstrParamID">パラメータのID</param>
        /// <param name="vtValue">設定値</param>
        /// <param name="pbstrErrMsg">検証の結果により、有効または有効な値へ補正された場合は NULL を、無効な場合はエラーの原因を表す文字列を返す</param>
        void IsParamValid(string bstrParamID, Object vtValue, [Out] out string pbstrErrMsg);

        /// <summary>装置の仕様に照らして指定したパラメータの指定値が設定可能であるかを判定する</summary>
        /// <param name="bstrParamID">パラメータのID</param>
        /// <param name="vtValue">設定値</param>
        /// <param name="pbstrErrMsg">検証の結果により、有効または有効な値へ補正された場合は NULL を、無効な場合はエラーの原因を表す文字列を返す</param>
        /// <remarks>ここで指定した値を設定した際に影響を受ける別のパラメータの整合性は検証しない（この関数の呼び出しのみでは、別のパラメータの値は現在の値から変更されない）。</remarks>
        void IsActualParamValid(string bstrParamID, Object vtValue, [Out] out string pbstrErrMsg);

        /// <summary>利用可能パラメータであるかを判定する</summary>
        /// <param name="bstrParamID">パラメータのID</param>
        /// <param name="pbIsOK">true:エラー内容はない false:エラー内容あり</param>
        void IsParamAvailable(string bstrParamID, out int pbIsOK);

        /// <summary>指定したパラメータの出荷時設定情報を取得する</summary>
        /// <param name="bstrParamID"> in パラメータのID</param>
        /// <param name="pnParamRangeMode">out ParamRange </param>
        /// <param name="ppsaListValue">out ListMode の場合指定パラメータに設定された ListValueの配列</param>
        /// <param name="ppsaMinMaxStepValue"> out MinMaxMode または MinMaxStepMode の場合 Min、Max（StepMode の場合 Step も含む配列</param>
        /// <param name="pvtXMLRange">out XMLMode の場合パラメータに対して指定した XMLデータ</param>
        /// <param name="pvtDefault">out パラメータに設定された DefaultValue</param>
        void GetParamRange(string bstrParamID, out short pnParamRangeMode, out Object[] ppsaListValue, out Object[] ppsaMinMaxStepValue, out Object pvtXMLRange, out Object pvtDefault);

        /// <summary>現在の機器構成情報でパラメータの出荷時設定情報を取得する</summary>
        /// <param name="bstrParamID"> in パラメータ</param>
        /// <param name="pnParamRangeMode"> out ParamRange</param>
        /// <param name="ppsaListValue"> out ListMode の場合指定パラメータに設定された ListValueの配列</param>
        /// <param name="ppsaMinMaxStepValue"> out MinMaxMode または MinMaxStepMode の場合 Min、Max（StepMode の場合 Step も含む配列）</param>
        /// <param name="pvtXMLRange"> out XMLMode の場合パラメータに対して指定した XMLデータ</param>
        /// <param name="pvtDefault"> out パラメータに設定された DefaultValue</param>
        void GetActualParamRange(string bstrParamID, out short pnParamRangeMode, IntPtr ppsaListValue, IntPtr ppsaMinMaxStepValue, out Object pvtXMLRange, out Object pvtDefault);

        /// <summary>タイムプログラムのライン数を取得する</summary>
        /// <param name="bstrUnitID">タイムプログラム名</param>
        /// <param name="plCount">out タイムプログラムのライン数</param>
        void GetProgramStepCount(string bstrUnitID, out int plCount);

        /// <summary>タイムプログラムを取得する</summary>
        /// <param name="bstrUnitID">タイムプログラム名</param>
        void GetProgram(string bstrUnitID, out IGUD_TimeProgram ppIGUD_TimeProgram);

        /// <summary>タイムプログラムを設定する</summary>
        /// <param name="bstrUnitID">タイムプログラム名</param>
        void SetProgram(string bstrUnitID, IGUD_TimeProgram pIGUD_TimeProgram);

        /// <summary>タイムプログラムを初期化する</summary>
        /// <param name="bstrUnitID">タイムプログラム名</param>
        void ClearProgram(string bstrUnitID);

        /// <summary>タイムプログラムにライン情報を追加する</summary>
        /// <param name="bstrUnitID">タイムプログラム名, 通常"&lt;program name&gt;.Program"</param>
        /// <param name="pIGUD_TimeProgramLineData"></param>
        void AddProgramStep(string bstrUnitID, IGUD_TimeProgramLineData pIGUD_TimeProgramLineData);

        /// <summary>タイムプログラムのライン情報を設定する</summary>
        /// <param name="bstrUnitID">タイムプログラム名</param>
        void SetProgramStep(string bstrUnitID, int lLineNo, IGUD_TimeProgramLineData pIGUD_TimeProgramLineData);

        /// <summary>タイムプログラムのライン情報を取得する</summary>
        /// <param name="bstrUnitID">タイムプログラム名, 通常"&lt;program name&gt;.Program" </param>
        /// <param name="lLineNo">0から始まるライン番号</param>
        /// <param name="ppIGUD_TimeProgramLineData">ライン情報</param>
        void GetProgramStep(string bstrUnitID, int lLineNo, out IGUD_TimeProgramLineData ppIGUD_TimeProgramLineData);

        /// <summary>タイムプログラム中のライン情報を削除する</summary>
        /// <param name="bstrUnitID">タイムプログラム名, 通常"&lt;program name&gt;.Program"</param>
        /// <param name="lLineNo">0から始まるライン番号</param>
        /// <param name="lLineCount">削除対象の行数</param>
        void DelProgramStep(string bstrUnitID, int lLineNo, int lLineCount);

        /// <summary>GUC パラメータの条件で表される設定値を一括で取得する </summary>
        /// <param name="ppIGUD_SystemParameter">設定値が入ったSystemParameterクラス</param>
        void GetAllParameters(out IGUD_SystemParameter ppIGUD_SystemParameter);

        /// <summary>GUC パラメータの条件で表される設定値を一括で設定する。</summary>
        /// <param name="pIGUD_SystemParameter">設定値が入ったSystemParameterクラス</param>
        void SetAllParameters(IGUD_SystemParameter pIGUD_SystemParameter);

        /// <summary>GUMM パラメータ「テキストで表されたデータ採取時間」の換算値を取得する</summary>
        /// <param name="bstrUnitID">タイムプログラムの名</param>
        /// <param name="pdwTime">out 秒に換算してDWORDで返す</param>
        void GetDataAcquisitionTime(string bstrUnitID, out uint pdwTime);

        /// <summary>メソッドのトータルタイムを取得する</summary>
        /// <param name="pdwTime">out 秒に換算してDWORDで返す</param>
        void GetTotalRunTime(out uint pdwTime);

        /// <summary>Cycleの時間を取得する</summary>
        /// <param name="plBegin"> out 設定時間の範囲の開始</param>
        /// <param name="plEnd"> out 設定時間の範囲の終了</param>
        void GetCycleTimeRange(out int plBegin, out int plEnd);

        /// <summary>パラメータの整合性を調整する</summary>
        /// <param name="bClearModifiedFlag">パラメータの整合性調整時に内包しているパラメータの ModifiedFlag もクリアする</param>
        void AdjustParameters(int bClearModifiedFlag);

        /// <summary>温度プログラムが存在しているかを判定する</summary>
        /// <param name="nKind">ADJUST_AREA / EQU_TIME プログラムを検索する時に与えるインデックス</param>
        /// <param name="pbExist">true : 存在 false : 未存在</param>
        void IsTimeProgramForGradientExist(short nKind, out int pbExist);

        /// <summary>クラス名を指定して、そのオリジナルパラメータを取得する</summary>
        /// <param name="bstrClassName">IGUD_SystemParameter::GetItemInfo() で取得したクラス名</param>
        /// <param name="ppsaValue">[out] オリジナルパラメータの値の配列を作成する。</param>
        void GetOriginalParameters(string bstrClassName, System.IntPtr ppsaValue);

        /// <summary>クラス名を指定して、そのオリジナルパラメータを設定する</summary>
        /// <param name="bstrClassName">IGUD_SystemParameter::GetItemInfo()で取得したクラス名</param>
        /// <param name="psaValue">[in] オリジナルパラメータの値の配列</param>
        void SetOriginalParameters(string bstrClassName, System.IntPtr psaValue);

        /// <summary>2Dデータ属性情報を返す (Gradientのメソッドのみ)</summary>
        /// <param name="ppMethodCurveItem">2Dデータ属性情報</param>
        void GetTimeProgramCurveInfo(out IGUD_2DDataItem ppMethodCurveItem);

        /// <summary>タイムプログラムのCurveを取得する (Gradientのメソッドのみ)</summary>
        /// <param name="bstrDataSourceID">デバイスのID / チャンネルのID / データのID</param>
        /// <param name="ppMethodCurveData">2Dデータ</param>
        void GetTimeProgramCurve(string bstrDataSourceID, out IGUD_2DData ppMethodCurveData);

        /// <summary>装置に内包するパラメータの整合性を検証する</summary>
        /// <param name="ppsaResults">[out] 不適正なパラメータ一覧を返す（パラメータID、それに対応したValueの配列で表現されたSafeArrayの配列を作成して返す）</param>
        void ValidateAllParameters(IntPtr ppsaResults);

        /// <summary>2つのメソッドにおいて指定したパラメータを比較する</summary>
        /// <param name="bstrParamID">比較するパラメータのID</param>
        /// <param name="pIUnkDst">比較するパラメータのMethodClass</param>
        /// <param name="pdwResult">CmpResult.Match          0x00000000   一致
        /// CmpResult.UnMatch        0x00000001   不一致
        /// CmpResult.NotDefined     0x00000002   比較不可
        /// CmpResult.DiffNumTP      0x00000004   TPライン数不一致
        /// CmpResult.DiffContentsTP 0x00000008   TPライン内容不一致</param>
        void CompareParameters(string bstrParamID, object pIUnkDst, out uint pdwResult);

        /// <summary>終了時間を変更する</summary>
        /// <param name="bstrParamID">無効パラメータ</param>
        /// <param name="lTime">変更する時間</param>
        void ChangeEndTime(string bstrParamID, int lTime);

        #endregion

        #region 共通部がSinkするメソッド（デバイス実装、Vender変更不可）

        /// <summary>パラメータの ModifiedFlag をクリアする</summary>
        void ClearDirty();

        #region メソッドの保存／読み込み時に発生するメソッド

        /// <summary>パラメータのテキスト データを一括で取得する。</summary>
        void GetAllParametersString([Out] out IGUD_SystemParameter ppIGUD_SystemParameter, uint dwUsage);

        /// <summary>指定したパラメータのテキスト設定を返す</summary>
        void GetParameterString(string bstrParamID, [Out] out string pbstrValue, uint dwUsage);

        /// <summary>指定したタイムプログラムのテキストデータを取得する。</summary>
        void GetProgramString(string bstrUnitID, [Out] out IGUD_TimeProgram ppIGUD_TimeProgram, uint dwUsage);

        /// <summary>指定したタイムプログラムの指定したラインのテキストデータを取得する。</summary>
        void GetProgramStepString(string bstrUnitID, int lLineNo, [Out] out IGUD_TimeProgramLineData ppIGUD_TimeProgramLineData, uint dwUsage);

        /// <summary>指定したタイムプログラムのラインの数を取得する。</summary>
        void GetProgramStepStringCount(string bstrUnitID, [Out] out int plCount);

        #endregion


        #endregion

    }
}
