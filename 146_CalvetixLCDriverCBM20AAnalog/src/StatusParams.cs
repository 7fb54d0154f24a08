using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Analog
{
    /// <summary>
    /// Reads the channel's monitor values into StatusData; the map follows the model (AD1 or AD2),
    /// so Model must be set before Initialize.
    /// </summary>
    public class StatusParams : CbmParamManager<StatusData>
    {
        private EnumAnalogType _model = EnumAnalogType.AD1;

        /// <summary>
        /// 機種
        /// </summary>
        public EnumAnalogType Model
        {
            get { return _model; }
            set { _model = value; }
        }

        protected override void LoadParameterMap()
        {
            // A model other than AD1 or AD2 loads no map, so no value is read.
            switch (_model)
            {
                case EnumAnalogType.AD1:
                    base.LoadParameterMap(ValDat.AD1_StatusParamMap.ResourceManager);
                    break;
                case EnumAnalogType.AD2:
                    base.LoadParameterMap(ValDat.AD2_StatusParamMap.ResourceManager);
                    break;
            }
        }
    }
}
