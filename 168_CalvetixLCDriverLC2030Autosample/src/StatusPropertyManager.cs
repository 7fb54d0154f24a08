/*
 * Loads the display descriptions for StatusData properties from resources chosen by model. The
 * common named strings load first, then the autosampler's own named strings, then the sampler
 * status descriptions. Models with a cooler also get an extra set of cooler descriptions. Model is
 * read when the simple-type descriptions load, so it must hold the intended model by then.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler
{
    using System.Resources;
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.LC2030.Autosampler.ValDat;

    /// <summary>
    /// プロパティ表示情報を管理するオブジェクトです。
    /// </summary>
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        /// <summary> ローダーID列挙 </summary>
        private EnumIntegratedLCModel _model;

        /// <summary>
        /// 単純なプロパティの定義情報をロード
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager nsrm = Calvetix.LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager nsrm2 = Calvetix.LCDriver.LC2030.Autosampler.Resources.NamedStrings.ResourceManager;
            // プロパティステータスマップ
            ResourceManager ssrm = SamplerStatus.ResourceManager;
            // Stays null for LC2030, LC2030Plus, OEM_AB100 and any other unlisted model, so those
            // models load no cooler descriptions.
            ResourceManager csrm = null;
            switch (this.Model)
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
                    csrm = CoolerModel_SamplerStatus.ResourceManager;
                    break;
            }

            // Common named strings load before the autosampler-specific ones, and the sampler
            // descriptions load before the cooler ones.
            this.LoadNamedStrings(nsrm);
            this.LoadNamedStrings(nsrm2);
            base.LoadDescriptions(ssrm);
            if (csrm != null)
            {
                base.LoadDescriptions(csrm);
            }
        }

        /// <summary> ローダー </summary>
        public EnumIntegratedLCModel Model
        {
            // Until it is set, the field keeps the enum's default value. The switch above reads
            // that value, so the default decides which descriptions load.
            get { return this._model; }
            set { this._model = value; }
        }
    }
}
