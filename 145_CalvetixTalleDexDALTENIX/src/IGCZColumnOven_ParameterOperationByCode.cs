using System;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// ColumnOvenで使用する機器Id用パラメータ操作
	/// </summary>
	public interface IGCZColumnOven_ParameterOperationByCode
    {
        #region IGCZColumnOven_ParameterOperationByCode メンバ

        /// <summary>
        /// パラメータ値を変更する
        /// </summary> 
        /// <param name="id">ID</param>
        /// <param name="value">値</param>
        void SetParameter(ParamCodeGCOven id, float value);

        /// <summary>
        /// パラメータ値を取得する
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>値</returns>
        float GetParameter(ParamCodeGCOven id);

        /// <summary>
        /// パラメータ値(モニタ値)を取得する
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>値</returns>
        float MonitParameter(ParamCodeGCOven id);

        /// <summary>
        /// パラメータ値(モニタ値)が取得可能な状態かを判定する
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>true:取得可能、false:不可能</returns>
        bool IsReadyMonitparameter(ParamCodeGCOven id);

        /// <summary>
        /// 昇温条件を設定する。
        /// </summary>
        /// <param name="progCode">プログラムコード</param>
        /// <param name="nRow">行番号(0-49)</param>
        /// <param name="value">値</param>
        void SetProgram(ParamCodeGCOven progCode, Int16 nRow, float value );

        /// <summary>
        /// 昇温条件を取得する。
        /// </summary>
        /// <param name="progCode">プログラムコード</param>
        /// <param name="nRow">行番号(0-49)</param>
        /// <returns>値</returns>
        float GetProgram(ParamCodeGCOven progCode,Int16 nRow);

        #endregion
    }
}
