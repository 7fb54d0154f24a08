/*
 * Loads the property descriptions for StatusData from resource tables and chooses the status table
 * that matches Model. The common and driver named strings load first, then the descriptions that
 * every sampler shares, then the model's own table when Model has one.
 */
using Calvetix.LCDriver.CBM20A.Autosampler.ValDat;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    public class StatusPropertyManager : UCPropertiyManager<StatusData>
    {
        private EnumSamplerType _model;

        /// <summary>
        /// Only LoadPropertyDescriptionSimpleType reads this, so it needs its value before the
        /// descriptions load.
        /// </summary>
        public EnumSamplerType Model
        {
            get
            {
                return this._model;
            }
            set
            {
                this._model = value;
            }
        }

        /// <summary>
        /// Load property description.
        /// </summary>
        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            ResourceManager lfCommon = LCDriver.CommonData.Resources.NamedStrings.ResourceManager;
            ResourceManager lfData = Resources.NamedStrings.ResourceManager;
            ResourceManager sample = ValDat.SamplerStatus.ResourceManager;
            ResourceManager model = null;

            // SIL20AXR shares the SIL20AC table and SIL20ACXR shares the SIL20A table; any model
            // not listed leaves model null, so only the shared descriptions load.
            switch (Model)
            {
                case EnumSamplerType.SIL30AC:
                    model = ValDat.SIL30AC_Status.ResourceManager;
                    break;
                
                case EnumSamplerType.SIL30ACMP:
                    model = ValDat.SIL30ACMP_Status.ResourceManager;
                    break;

                case EnumSamplerType.SIL20AC:
                case EnumSamplerType.SIL20AXR:
                    model = ValDat.SIL20AC_Status.ResourceManager;
                    break;

                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20ACXR:
                    model = ValDat.SIL20A_Status.ResourceManager;
                    break;
            }

            this.LoadNamedStrings(lfCommon);
            this.LoadNamedStrings(lfData);
            this.LoadDescriptions(sample);

            if (model != null)
            {
                this.LoadDescriptions(model);
            }
        }
    }
}
