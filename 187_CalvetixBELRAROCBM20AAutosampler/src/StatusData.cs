/*
 * Defines the sampler status snapshot, the class that fills it from CBM parameter maps and monitor
 * values, and the metadata that publishes it as a resource. StatusParams picks a parameter map by
 * sampler model, then derives the vial string, the temperature-control flags and the cooler
 * temperature from raw monitor and SIL parameter values. StatusPropertyManager loads names and
 * descriptions for the model it is given, and StatusResources binds StatusData to that manager.
 * Both managers read their Model inside their load methods, so Model has to be set before loading.
 */
using System;
using System.Xml.Serialization;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.Autosampler.Serializers.StatusData;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    #region StatusData
    [Serializable, XmlRoot("SamplerStatus")]
    public class StatusData : RCStatusDataBase, ISerializableData, ICloneable
    {
        /// <summary>
        /// A single instance, created in the static constructor, is shared by every StatusData and
        /// returned by both Serializer and GetSerializer.
        /// </summary>
        private static System.Xml.Serialization.XmlSerializer _xmlSerializer;

        public static System.Xml.Serialization.XmlSerializer Serializer
        {
            get { return StatusData._xmlSerializer; }
        }

        static StatusData()
        {
            StatusData._xmlSerializer = new StatusDataSerializer();
        }


        /// <summary>サンプラステータス</summary>
        public int Status { get; set; }

        /// <summary>containing CBM Status1 (錯誤號碼)</summary>
        public int CbmStatus1 { get; set; }

        /// <summary>containing CBM Status2 (ALM_INFx, ERR_INFx)</summary>
        public int CbmStatus2 { get; set; }

        /// <summary>containing CBM Status3 (R0_ALM, R1_ALM, R2_ALM)</summary>
        public int CbmStatus3 { get; set; }

        /// <summary>containing CBM Status4</summary>
        public int CbmStatus4 { get; set; }

        /// <summary>containing CBM Status5 (錯誤號碼5)</summary>
        public int CbmStatus5 { get; set; }

        /// <summary>containing CBM Status6 (錯誤號碼6)</summary>
        public int CbmStatus6 { get; set; }


        /// <summary>容器CODE</summary>
        public string Vial { get; set; }

        /// <summary>注入量[μL]</summary>
        public double Volume { get; set; }

        /// <summary>最大分析量[μL]</summary>
        public double MaximumInjectionVolume { get; set; }

        /// <summary>注入バルブループ量[μL]</summary>
        public double ValveLoopVolume { get; set; }

        /// <summary>針ループ量[μL]</summary>
        public double NeedleLoopVolume { get; set; }


        /// <summary>Rack1/RackLディスクコード</summary>
        public int RackCode { get; set; }

        /// <summary>RackLディスクコード</summary>
        public int RackL_Code { get; set; }

        /// <summary>RackMディスクコード</summary>
        public int RackM_Code { get; set; }

        /// <summary>RackRディスクコード</summary>
        public int RackR_Code { get; set; }

        /// <summary>スタック A ディスクコード</summary>
        public int StackA_Code { get; set; }

        /// <summary>スタック B ディスクコード</summary>
        public int StackB_Code { get; set; }

        /// <summary>スタック C ディスクコード</summary>
        public int StackC_Code { get; set; }

        /// <summary>スタック D ディスクコード</summary>
        public int StackD_Code { get; set; }


        /// <summary>ディスク情報</summary>
        public int RackInf { get; set; }

        /// <summary>リザーバクーラーを使用するかどうか</summary>
        public bool CoolerTemperature_IsUsed { get; set; }

        /// <summary>リザーバクーラー表示温度(℃)</summary>
        public double CoolerTemperature_Actual { get; set; }

        /// <summary>リザーバクーラー温度(℃)</summary>
        public double CoolerTemperature { get; set; }

        /// <summary>チェンジャー配管クーラー温度</summary>
        public double ChangerTemperature { get; set; }

        /// <summary>CoolingBox L側温度あり</summary>
        public bool RackL_UseTemperatureControl { get; set; }

        /// <summary>CoolingBox M側温度あり</summary>
        public bool RackM_UseTemperatureControl { get; set; }

        /// <summary>CoolingBox R側温度あり</summary>
        public bool RackR_UseTemperatureControl { get; set; }

        /// <summary>CoolingBox L側庫内温度</summary>
        public double RackL_Temperature { get; set; }

        /// <summary>CoolingBox M側庫内温度</summary>
        public double RackM_Temperature { get; set; }

        /// <summary>CoolingBox R側庫内温度</summary>
        public double RackR_Temperature { get; set; }


        /// <summary>リンス液 (R0) 残量率[％]</summary>
        public int RinseSolutionR0_Remaining { get; set; }

        /// <summary>リンス液 (R1) 残量率[％]</summary>
        public int RinseSolutionR1_Remaining { get; set; }

        /// <summary>リンス液 (R2) 残量率[％]</summary>
        public int RinseSolutionR2_Remaining { get; set; }

        /// <summary>インジェクション回数</summary>
        public int Injections { get; set; }

        /// <summary>高圧側注入バルブ切替え回数</summary>
        public int HighPressureValveRotations { get; set; }

        /// <summary>高圧側注入バルブステータス切替え回数</summary>
        public int HighPressureValveStatorUsed { get; set; }

        /// <summary>低圧側注入バルブ切替え回数</summary>
        public int LowPressureValveRotations { get; set; }

        /// <summary>低圧側注入バルブステータス切替え回数</summary>
        public int LowPressureValveStatorUsed { get; set; }

        /// <summary>リンスポンプ[m]</summary>
        public int RinsePumpOperatingTime { get; set; }


        /// <summary>キーロック状態?</summary>
        public bool KeyLock { get; set; }


        public XmlSerializer GetSerializer()
        {
            return StatusData._xmlSerializer;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every property declared in this class is a value
        /// type or a string, so changing these properties on a clone leaves the original unchanged.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    #endregion

    #region StatusParams
    class StatusParams : CbmNet.CbmParamManager<StatusData>
    {
        #region CBMモニタ値のインデックス
        /// <summary>
        /// Monitor index read with GetI2; GetVialString decodes the packed rack and vial number it
        /// returns.
        /// </summary>
        private const int IDX_VIAL      = 417;
        /// <summary>
        /// Monitor index read with GetUI4. Bits 15 to 17 of this word are the flags tested in
        /// UpdateComplexValues.
        /// </summary>
        private const int IDX_STATUS4   = 1199;
        #endregion

        /// <summary>
        /// Defaults to SIL30AC, so a manager whose Model is never set loads the SIL30AC map.
        /// </summary>
        private CommonData.EnumSamplerType _model = CommonData.EnumSamplerType.SIL30AC;
        public CommonData.EnumSamplerType Model
        {
            get { return this._model; }
            set { this._model = value; }
        }

        /// <summary>
        /// SIL20A and SIL20AC share the SIL30AC status map. Any model other than these three and
        /// SIL30ACMP loads no map at all.
        /// </summary>
        protected override void LoadParameterMap()
        {
            switch (this.Model)
            {
                case CommonData.EnumSamplerType.SIL30AC :
                case CommonData.EnumSamplerType.SIL20A :
                case CommonData.EnumSamplerType.SIL20AC :
                    base.LoadParameterMap(ValDat.SIL30AC_StatusParamMap.ResourceManager); 
                    break;
                case CommonData.EnumSamplerType.SIL30ACMP :
                    base.LoadParameterMap(ValDat.SIL30ACMP_StatusParamMap.ResourceManager); 
                    break;
                default :
                    break;
            }
        }

        /// <summary>
        /// Fills the values a plain map entry does not cover: the vial string, the flags packed in
        /// status word 4, and the cooler temperature.
        /// </summary>
        protected override void UpdateComplexValues(StatusData dst, CbmNet.ICbmConnection cbm)
        {
            dst.Vial = this.GetVialString( cbm.Mon.GetI2( IDX_VIAL ) );

            // On SIL30ACMP, bits 15, 16 and 17 set the L, M and R rack flags and leave
            // CoolerTemperature_IsUsed untouched. On other models, bit 15 sets
            // CoolerTemperature_IsUsed and the rack flags are untouched. For example, status4 =
            // 0x00018000 on SIL30ACMP gives L and M true and R false.
            if (this.Model == CommonData.EnumSamplerType.SIL30ACMP)
            {
                var status4 = cbm.Mon.GetUI4(IDX_STATUS4);
                dst.RackL_UseTemperatureControl = ((status4 & 0x00008000) > 0);
                dst.RackM_UseTemperatureControl = ((status4 & 0x00010000) > 0);
                dst.RackR_UseTemperatureControl = ((status4 & 0x00020000) > 0);
            }
            else
            {
                var status4 = cbm.Mon.GetUI4(IDX_STATUS4);
                dst.CoolerTemperature_IsUsed = ((status4 & 0x00008000) > 0);
            }

            var cooler = cbm.SilPar.Par1.CLTEMP;
            // A CLTEMP of 0xFFFF is stored as 0; any other value is copied unchanged.
            dst.CoolerTemperature = (cooler == 0xFFFF) ? 0 : cooler;
        }

        /// <summary>
        /// Splits the number into thousands (the rack) and remainder (the vial) and returns
        /// "rack:vial". Rack 0 becomes 1 and rack 20 becomes 0. For example, 5 gives "1:5", 2012
        /// gives "2:12" and 20003 gives "0:3". Zero or negative input returns an empty string.
        /// </summary>
        private string GetVialString(int vialNo)
        {
            if (vialNo <= 0)
            {
                return String.Empty;
            }

            var rack = vialNo / 1000;
            vialNo -= rack * 1000;

            if (rack == 0)
            {
                rack = 1;
            }
            else if (rack == 20)
            {
                rack = 0;           // バイアルラックの値は 0x00!!
            }

            return rack.ToString() + ":" + vialNo.ToString();
        }
    }
    #endregion

    #region StatusPropertyManager
    public class StatusPropertyManager : RCPropertiyManager<StatusData>
    {
        private CommonData.EnumSamplerType _model;

        public CommonData.EnumSamplerType Model
        {
            get { return this._model; }
            set { this._model = value; }
        }

        protected sealed override void LoadPropertyDescriptionSimpleType()
        {
            var cd_names = CommonData.Resources.NamedStrings.ResourceManager;
            var ac_names = Resources.NamedStrings.ResourceManager;
            var ac_status = ValDat.SamplerStatus.ResourceManager;
            System.Resources.ResourceManager ac_specific = null;

            // Only SIL30AC and SIL30ACMP add a model-specific description set. Any other model,
            // SIL20A and SIL20AC included, gets only the common names and the SamplerStatus
            // descriptions.
            switch (this.Model)
            {
                case CommonData.EnumSamplerType.SIL30AC:
                    ac_specific = ValDat.SIL30AC_Status.ResourceManager; 
                    break;
                case CommonData.EnumSamplerType.SIL30ACMP:
                    ac_specific = ValDat.SIL30ACMP_Status.ResourceManager; 
                    break;
            }

            // Names from CommonData load before this assembly's names, and the shared descriptions
            // load before the model-specific ones.
            base.LoadNamedStrings( cd_names );
            base.LoadNamedStrings( ac_names );
            base.LoadDescriptions( ac_status );
            if(ac_specific != null)
            {
                base.LoadDescriptions(ac_specific);
            }
        }
    }
    #endregion

    #region StatusResources
    /// <summary>
    /// Binds StatusData to StatusPropertyManager through RCResources; the class adds no members of
    /// its own.
    /// </summary>
    class StatusResources : RCResources<StatusData, StatusPropertyManager>
    {
    }
    #endregion
}
