/*
 * Maps raw controller monitor and parameter values onto StatusData for the autosampler.
 * LoadParameterMap picks the map resource according to Model. UpdateComplexValues fills the fields
 * that need more than a direct copy: the vial number becomes rack:position text, two bits of a
 * status word become the rack temperature-control flags, and the cooler temperature is cleaned up.
 * Model is shared state, so it must be set before any map load it is meant to affect.
 */
namespace Calvetix.LCDriver.LC2030.Autosampler
{
    using Calvetix.LCDriver.CbmNet;
    using Calvetix.LCDriver.CommonData;

    /// <summary>
    /// Get/SetParameter処理用のパラメータマネージャーです。
    /// </summary>
    internal class StatusParams : CbmParamManager<StatusData>
    {
        /// <summary> モデル </summary>
        public EnumIntegratedLCModel Model
        {
            get { return _model; }
            set { _model = value; }
        }
        /// <summary> 注入バイアル区分 </summary>
        private const int IDX_VIAL = 417;

        /// <summary> サンプラ装置状態 </summary>
        private const int IDX_STATUS4 = 1199;

        /// <summary> モデル(初期値はLC2030C) </summary>
        private EnumIntegratedLCModel _model = EnumIntegratedLCModel.LC2030C;

        /// <summary>
        /// パラメータマップを読み込みます。
        /// </summary>
        protected override void LoadParameterMap()
        {
            //モデルに対応したマップ定義をロードします。
            switch (this.Model)
            {
                // Every model listed here shares one map resource. Any model not listed loads
                // nothing here.
                case EnumIntegratedLCModel.LC2030:
                case EnumIntegratedLCModel.LC2030Plus:
                case EnumIntegratedLCModel.OEM_AB100:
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
                    this.LoadParameterMap(ValDat.Sampler_StatusParamMap.ResourceManager);
                    break;
            }
        }

        /// <summary>
        /// 複雑なパラメータの解釈を更新します。
        /// </summary>
        /// <param name="dst"> 更新先のステータス情報 </param>
        /// <param name="cbm"> 通信オブジェクト </param>
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            // 注入バイアル
            dst.Vial = this.GetVialString(cbm.Mon.GetI2(IDX_VIAL));

            // 制御温度On/Off
            uint status4 = cbm.Mon.GetUI4(IDX_STATUS4);
            // Bit 15 of the status word sets the left rack flag and bit 17 sets the right rack
            // flag; other bits are not used here.
            dst.RackL_UseTemperatureControl = ((status4 & 0x00008000) != 0);
            dst.RackR_UseTemperatureControl = ((status4 & 0x00020000) != 0);

            // COの温度
            int temperature = cbm.SilPar.Par1.CLTEMP;
            // A raw reading equal to ushort.MaxValue (65535) is reported as 0. Any other value is
            // copied unchanged, so 250 stays 250.
            dst.CoolerTemperature = (temperature == ushort.MaxValue ? 0 : temperature);
        }

        /// <summary>
        /// 数値の注入バイアルを文字列化します。
        /// </summary>
        /// <param name="vialNo"> 注入バイアル </param>
        /// <returns> 注入バイアル(文字列) </returns>
        private string GetVialString(int vialNo)
        {
            // Zero or negative numbers return an empty string, so no vial is shown.
            if (vialNo <= 0)
            {
                return string.Empty;
            }

            // ラックNO PORTNO
            int rackNo = vialNo / 1000;
            vialNo -= (rackNo * 1000);

            // Numbers below 1000 are shown on rack 1, so 15 becomes "1:15". Rack 20 is shown as
            // rack 0, so 20003 becomes "0:3". Other racks pass through unchanged.
            if (rackNo == 0)
            {
                rackNo = 1;
            }
            else if (rackNo == 20)
            {
                rackNo = 0;
            }
            return rackNo.ToString() + ":" + vialNo.ToString();
        }
    }
}
