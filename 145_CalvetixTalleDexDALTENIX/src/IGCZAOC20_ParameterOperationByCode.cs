using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.TalleDex.DALTENIX
{
	/// <summary>
	/// AOCで使用する機器Id用パラメータ操作
	/// </summary>
	public interface IGCZAOC20_ParameterOperationByCode
    {
        #region IGCZAOC20_ParameterOperationByCode メンバ

        /// <summary>
        /// パラメータ値を変更する
        /// </summary> 
        /// <param name="id">ID</param>
        /// <param name="value">値</param>
        void SetParameter(ParamCodeGCAOC20 id, float value);

        /// <summary>
        /// パラメータ値を取得する
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>値</returns>
        float GetParameter(ParamCodeGCAOC20 id);

        /// <summary>
        /// パラメータ値(モニタ値)を取得する
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>値</returns>
        float MonitParameter(ParamCodeGCAOC20 id);

        #endregion
    }
}
