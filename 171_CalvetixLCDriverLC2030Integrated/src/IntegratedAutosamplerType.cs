using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// 統合機種のオートサンプラのタイプに関する基底クラス
    /// </summary>
    public class IntegratedAutosamplerType
    {
        #region public
        /// <summary>
        /// モデルによりクーラーの有無を判定します
        /// </summary>
        static public bool HasCooler(EnumIntegratedLCModel model)
        {
            // Starts false, so any model not listed in either group below is reported as having no
            // cooler.
            bool result = false;
            switch (model)
            {
                // Every model in this group reports a cooler; a new model variant with a cooler
                // has to be added here, or it falls through to false.
                case EnumIntegratedLCModel.BELRARO:/*BELRARO*/
                case EnumIntegratedLCModel.M20AT:/*M20AT*/
                case EnumIntegratedLCModel.M20AF:/*M20AF*/
                case EnumIntegratedLCModel.M20ASib:/*M20A 検体導入バルブ有*/
                case EnumIntegratedLCModel.M20ABc:/*M20A バイオアドバンスコンフィグ*/
                case EnumIntegratedLCModel.M20ASibBc:/*M20A 検体導入バルブ有・バイオアドバンスコンフィグ*/
                case EnumIntegratedLCModel.M20ASp:/*M20A スプリット流路対応*/
                case EnumIntegratedLCModel.M20ASpBc:/*M20A スプリット流路対応・バイオアドバンスコンフィグ*/
                case EnumIntegratedLCModel.M20A:/*M20A*/
                case EnumIntegratedLCModel.BELRAROSib:/*BELRARO 検体導入バルブ有*/
                case EnumIntegratedLCModel.BELRAROBc:/*BELRARO バイオアドバンスコンフィグ*/
                case EnumIntegratedLCModel.BELRAROSibBc:/*BELRARO 検体導入バルブ有・バイオアドバンスコンフィグ*/
                case EnumIntegratedLCModel.BELRAROTw:/*BELRARO TwinLine*/
                case EnumIntegratedLCModel.BELRAROSp:
                case EnumIntegratedLCModel.BELRAROSpBc:
                case EnumIntegratedLCModel.M20ATw:
                    result = true;
                    break;

                // These models are listed to make their lack of a cooler explicit; removing them
                // leaves the result the same, because the default is already false.
                case EnumIntegratedLCModel.M30T:/*M30T*/
                case EnumIntegratedLCModel.M20T:/*M20T*/
                case EnumIntegratedLCModel.M30T_Bc:/*M30T バイオアドバンスコンフィグ*/
                case EnumIntegratedLCModel.M20T_Bc:/*M20T バイオアドバンスコンフィグ*/
                    result = false;
                    break;
            }
            return result;
        }
        #endregion
    }
}
