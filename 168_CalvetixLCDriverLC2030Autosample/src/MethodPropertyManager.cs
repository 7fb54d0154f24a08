/*
 * Chooses which resource managers supply property descriptions for MethodData according to the
 * configured LC model, and applies model-specific defaults on top of the base manager's. The model
 * starts as LC2030 and is read each time descriptions are loaded or defaults are set. Model should
 * therefore be assigned before those calls for the results to match the instrument.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.Autosampler.Resources;

namespace Calvetix.LCDriver.LC2030.Autosampler
{
    public class MethodPropertyManager : UCPropertiyManager<MethodData>
    {
        /// <summary>
        /// Also copied into each MethodData's Model by SetDefaultPropertyValue.
        /// </summary>
        EnumIntegratedLCModel _model;

        public MethodPropertyManager()
        {
            _model = EnumIntegratedLCModel.LC2030;
        }

        /// <summary>
        /// Loads the named strings, then the descriptions in a fixed order: the common sampler set,
        /// the model's own sampler set, the cooler set when HasCooler accepts the model, and the
        /// pretreatment set when IsPlusModel does. Example: LC2040CLT loads Sampler_Method and then
        /// LC2040_SamplerMethod, plus the other two only if those checks pass.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var namedStrings                = NamedStrings.ResourceManager;

            System.Resources.ResourceManager samplerDescsVD = null;

            System.Resources.ResourceManager coolerDescsVD  = null;
            if (IntegratedAutosamplerType.HasCooler(_model))                      // クーラ機能あり
                coolerDescsVD               = ValDat.CoolerModel_Method.ResourceManager;

            switch(_model)
            {
                case EnumIntegratedLCModel.LC2030:
                case EnumIntegratedLCModel.LC2030Plus:
                case EnumIntegratedLCModel.LC2030C:
                case EnumIntegratedLCModel.LC2030CPlus:
                case EnumIntegratedLCModel.LC2030CS:
                case EnumIntegratedLCModel.LC2030CLT:
                case EnumIntegratedLCModel.LC2030CLTPlus:
                case EnumIntegratedLCModel.OEM_AB100:
                    samplerDescsVD          = ValDat.LC2030_SamplerMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2040C:
                case EnumIntegratedLCModel.LC2040CPlus:
                case EnumIntegratedLCModel.LC2040CLT:
                case EnumIntegratedLCModel.LC2040CLTPlus:
                case EnumIntegratedLCModel.LC2040CMT:
                case EnumIntegratedLCModel.LC2040CMTPlus:
                    samplerDescsVD          = ValDat.LC2040_SamplerMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2030C3D:
                case EnumIntegratedLCModel.LC2030C3DPlus:
                    samplerDescsVD          = ValDat.LC2030_SamplerMethod.ResourceManager;
                    break;
                case EnumIntegratedLCModel.LC2040C3D:
                case EnumIntegratedLCModel.LC2040C3DPlus:
                case EnumIntegratedLCModel.LC2040C3DMT:
                case EnumIntegratedLCModel.LC2040C3DMTPlus:
                    samplerDescsVD          = ValDat.LC2040_SamplerMethod.ResourceManager;
                    break;
                // Any model not listed, including the constructor's default LC2030, uses the
                // LC2030 sampler descriptions.
                default:
                    samplerDescsVD          = ValDat.LC2030_SamplerMethod.ResourceManager;
                    break;
            }

            // プレトリーメント
            System.Resources.ResourceManager mpDescsVD = null;
            if(DeviceType.IsPlusModel( _model ) )
                mpDescsVD                    = ValDat.PretreatMethod.ResourceManager;

            // 設定ファイルよりデータセット
            this.LoadNamedStrings(namedStrings);

            this.LoadDescriptions(Calvetix.LCDriver.LC2030.Autosampler.ValDat.Sampler_Method.ResourceManager);
            if (samplerDescsVD != null)
                this.LoadDescriptions(samplerDescsVD);
            if (coolerDescsVD != null)
                this.LoadDescriptions(coolerDescsVD);
            if (mpDescsVD != null)
                this.LoadDescriptions(mpDescsVD);
        }

        /// <summary>
        /// SetDefaultPropertyValue を強制的に上書きする
        /// </summary>
        /// <param name="dst"></param>
        public override void SetDefaultPropertyValue(MethodData dst)
        {
            // The base defaults are applied first, so the two assignments after it replace
            // whatever the base put into these properties.
            base.SetDefaultPropertyValue(dst);
            dst.Pretreat_CoInjection_VialSettings = _defaultCoInjection_VialSettings;
            dst.Model = _model;
        }

        public override void SetPropertyValue(MethodData dst, MethodData src)
        {
            base.SetPropertyValue(dst, src);
            // Assigns the source's list reference itself, so afterwards dst and src share one
            // TimeProgram list, and an edit made through either shows in both.
            dst.TimeProgram = src.TimeProgram;
        }

        /// <summary>
        /// The setter only stores the value: descriptions already loaded stay as they are, and the
        /// new model takes effect at the next load and the next SetDefaultPropertyValue.
        /// </summary>
        public EnumIntegratedLCModel Model
        {
            get { return _model; }
            set { _model = value; }
        }
        // コインジェクション機構の初期値
        private readonly string _defaultCoInjection_VialSettings        = "S,V";
    }
}
