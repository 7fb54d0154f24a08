/*
 * Maps an integrated LC model value to whether its autosampler has a cooler, through one static
 * method that keeps no state.
 */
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
            bool result = false;
            // The switch has no default branch, so LC2030, LC2030Plus and any enum value not
            // listed keep the initial false; for example, LC2040CMTPlus falls into the first group
            // and returns true.
            switch (model)
            {
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    result = true;
                    break;

                // Setting false here gives the same result as leaving these models unlisted; a new
                // model with a cooler must be added to the group above to return true.
                case EnumIntegratedLCModel.LC2030:
                case EnumIntegratedLCModel.LC2030Plus:
                    result = false;
                    break;
            }
            return result;
        }
        #endregion
    }
}
