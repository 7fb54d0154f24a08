/*
 * Loads the status parameter map for an analog unit from a resource chosen by Model, with AD1 as
 * the default model.
 */
namespace Calvetix.BELRARO.CBM20A.Analog
{
    using System.Resources;

    using CommonUI;
    using Calvetix.BELRARO.CBM20A.Analog.ValDat;

    using Calvetix.BELRARO.CBM20A.CbmNet;
    using Calvetix.BELRARO.CBM20A.CommonData;
    using CommonData.Resources;

    public class StatusParams : CbmParamManager<StatusData>
    {
        /// <summary>
        /// デバイスモデル
        /// </summary>
        public EnumAnalogType Model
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
        /// Defaults to AD1, so the AD1 map is used unless Model is changed before LoadParameterMap
        /// runs.
        /// </summary>
        EnumAnalogType _model = EnumAnalogType.AD1;
        protected override void LoadParameterMap()
        {
            // Only AD1 and AD2 select a resource; any other Model value loads nothing here.
            switch (this.Model)
            {
                case EnumAnalogType.AD1:
                    base.LoadParameterMap(
                        AD1_StatusParamMap.ResourceManager
                    );
                    break;
                case EnumAnalogType.AD2:
                    base.LoadParameterMap(
                        AD2_StatusParamMap.ResourceManager
                    );
                    break;
            }
        }

        /// <summary>
        /// Left empty, so no extra values are computed from the connection for StatusData.
        /// </summary>
        protected override void UpdateComplexValues
            (StatusData dst, CbmNet.ICbmConnection cbm)
        {
        }
    }
}
