using System;
using System.Runtime.InteropServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    /// <summary>GC2のGUCがデバイスに指令をだすためのクラス</summary>
    [Guid("0578DCAE-6B26-4389-9E58-C263DFAD3E11"),
    ComConversionLoss,
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGUC_Config
    {

        #region 共通部が入力してくるメソッド（装置で実装するメソッド群)


        /// <summary>コンフィグ数の取得</summary>
        /// <remarks>
        /// 存在するコンフィグ数を取得する。
        /// 装置は２台以上のコンフィグを存在させてもよい
        /// </remarks>
        /// <param name="pnLineCount"> コンフィグ数</param>
        void GetLineCount([Out()] out short pnLineCount);

        /// <summary>GUCＩＦ状態情報、装置モデル情報を取得する</summary>
        /// <param name="ppIGUD_ConfigInfo"></param>
        void GetConfigInfo([Out()] out IGUD_ConfigInfo ppIGUD_ConfigInfo);

        /// <summary>提供している機能を取得する</summary>
        /// <param name="ppIGUD_ConfigInfo"></param>
        void GetProvidedConfigInfo([Out()] out IGUD_ConfigInfo ppIGUD_ConfigInfo);

        /// <summary>パラメータを設定する</summary>
        /// <param name="bstrParamID"></param>
        /// <param name="vtValue"></param>
        void SetParameter(string bstrParamID, [In()][MarshalAs(UnmanagedType.Struct)] Object vtValue);

        /// <summary>パラメータを取得する</summary>
        /// <param name="bstrParamID"></param>
        /// <param name="pvtValue"></param>
        void GetParameter(string bstrParamID, [Out()] out Object pvtValue);

        /// <summary>設定値を検証する</summary>
        /// <param name="bstrParamID"></param>
        /// <param name="vtValue"></param>
        /// <param name="pbstrErrMsg"></param>
        void IsParamValid(string bstrParamID, Object vtValue, [Out()] out string pbstrErrMsg);

        /// <summary>機器に応じた設定条件を参照する</summary>
        /// <param name="bstrParamID"></param>
        /// <param name="pnParamRangeMode"></param>
        /// <param name="ppsaListValue"></param>
        /// <param name="ppsaMinMaxStepValue"></param>
        /// <param name="pvtXMLRange"></param>
        /// <param name="pvtDefault"></param>
        void GetParamRange(string bstrParamID, [Out()] out short pnParamRangeMode, [Out()] out Object[] ppsaListValue, [Out()] out Object[] ppsaMinMaxStepValue, [Out()] out Object pvtXMLRange, [Out()] out Object pvtDefault);

        /// <summary>スタートアップパラメータを一括で設定する</summary>
        /// <param name="pIGUD_SystemParameter"></param>
        void SetAllParameters(IGUD_SystemParameter pIGUD_SystemParameter);

        /// <summary>設定値を取得する</summary>
        /// <param name="ppIGUD_SystemParameter"></param>
        void GetAllParameters([Out()] out IGUD_SystemParameter ppIGUD_SystemParameter);

        /// <summary>スタートアップパラメータを比較する</summary>
        /// <param name="nComparisonLevel"></param>
        /// <param name="pIGUD_SystemParameter"></param>
        /// <param name="pbstrResult"></param>
        /// <param name="pdwResult"></param>
        void CompareConfig(short nComparisonLevel, IGUD_SystemParameter pIGUD_SystemParameter, out string pbstrResult, out uint pdwResult);

        /// <summary>単位の属性を取得する</summary>
        /// <param name="bstrParamID"></param>
        /// <param name="lFlag"></param>
        /// <param name="pvtValue"></param>
        void GetProperty(string bstrParamID, int lFlag, out object pvtValue);

        /// <summary>ユニットを切替可能であるかを判定する</summary>
        /// <param name="pIGUD_UnitInfo"></param>
        /// <param name="pbIsPermitted"></param>
        void CanModifyUnit(IGUD_UnitInfo pIGUD_UnitInfo, out int pbIsPermitted);

        /// <summary>ユニットを切り替える</summary>
        /// <param name="pIGUD_UnitInfo"></param>
        /// <param name="bInitProperty"></param>
        /// <param name="pnMsgNum"></param>
        void ModifyUnit(IGUD_UnitInfo pIGUD_UnitInfo, int bInitProperty, out short pnMsgNum);

        /// <summary>ユニット切替時メッセージ</summary>
        /// <param name="pIGUDUnitInfo"></param>
        /// <param name="nIndex"></param>
        /// <param name="ppIGUD_DisplayMessageInfo"></param>
        void GetModifyUnitMessage(IGUD_UnitInfo pIGUDUnitInfo, short nIndex, [Out] out IGUD_DisplayMessageInfo ppIGUD_DisplayMessageInfo);

        /// <summary>ユニット切り替えを実行する</summary>
        /// <param name="pIGUDUnitInfo"></param>
        /// <param name="nIndex"></param>
        void DoModifyUnit(IGUD_UnitInfo pIGUDUnitInfo, short nIndex);
        

        /// <summary>
        /// The target config is passed as an untyped object and resolved by the implementation.
        /// </summary>
        void CopyTo(Object pIUnkConfigDes);

        /// <summary>
        /// This returns the connection settings as a single string.
        /// </summary>
        void GetConnectInfo(out string pbstrConnectInfo);

        /// <summary>
        /// nMode is passed to the implementation unchanged, together with the connection string.
        /// </summary>
        void SetConnectInfo(short nMode, string bstrConnectInfo);

        /// <summary>
        /// The comparison reports its result twice: as an integer flag and as descriptive text.
        /// </summary>
        void CompareConnectInfo(string bstrConnectInfo, out int pbResult, out string pbstrResult);

        /// <summary>
        /// This returns the connection in display form, in two text fields.
        /// </summary>
        void GetDisplayConnectInfo(out string pbstrConnect, out string pbstrConnectInfo);

        /// <summary>コンフィグクラスの状態をインスタンス生成直後の状態に戻す</summary>
        /// <param name="lParam"></param>
        void Reset(int lParam);

        /// <summary>パラメータの ModifiedFlag をクリアする</summary>
        void ClearDirty();

        /// <param name="pnCount"></param>
        void GetAnimationCount(ref short pnCount);

        /// <param name="nIndex"></param>
        /// <param name="pnKind"></param>
        void GetAnimationInfo(short nIndex, ref short pnKind);

        /// <summary>バリデートを要求する条件の数を返す。</summary>
        /// <param name="pnNum">条件数</param>
        void GetValidateConfigNum(out short pnNum);

        /// <summary>バリデートを要求するか問い合わせる。</summary>
        /// <param name="nIndex">指定順序</param>
        /// <param name="pbResult">要求の結果 1:要求有　0:要求無し</param>
        /// <param name="ppIGUD_DisplayMessageInfo">要求の理由</param>
        void IsValidateConfig(short nIndex, out int pbResult, out IGUD_DisplayMessageInfo ppIGUD_DisplayMessageInfo);

        /// <summary>指定された理由でバリデートする。</summary>
        /// <param name="nIndex">バリデート要求時に返された理由に対応する順序</param>
        void DoValidateConfig(short nIndex);
        
        /// <summary>
        /// The instrument category is reported as a short code.
        /// </summary>
        void GetInstrumentCategory(out short pnType);

        /// <summary>
        /// The list mode and mode string select which linked instruments appear in the returned
        /// list.
        /// </summary>
        void GetLinkupInstrumentList(string bstrProgID, string bstrParamID, short nListMode, string bstrMode, out string pbstrList);

        /// <summary>
        /// This is the text variant of GetAllParameters. dwUsage selects the form of the text.
        /// </summary>
        void GetAllParametersString(out IGUD_SystemParameter ppIGUD_SystemParameter, uint dwUsage);

        /// <summary>
        /// This is the text variant for a single parameter, with dwUsage passed through.
        /// </summary>
        void GetParameterString(string bstrParamID, out string pbstrValue, uint dwUsage);

        #endregion
    }
}
