/*
 * Reads one pump port's status from the CBM monitor data into a ModuleStatusData. LoadParameterMap
 * uses ModulePort to load that port's parameter-map resource. It also picks the valve index and
 * the STATUS1 bit that UpdateComplexValues reads later. UpdateComplexValues fills the valve name,
 * valve position and pump on/off state. So ModulePort must be set before the map loads, and
 * SVModel before values are updated.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.Pump.ValDat;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// モジュールステータスを取得するパラメータを取り出すクラス
    /// </summary>
    internal class ModuleStatusParams : CbmParamManager<ModuleStatusData>
    {
        #region 定数
        /// <summary>三方弁のインデックス</summary>
        private const int IDX_PASV = 354;
        /// <summary>三方弁のインデックス</summary>
        private const int IDX_PBSV = 358;
        /// <summary>三方弁のインデックス</summary>
        private const int IDX_PCSV = 362;
        /// <summary>三方弁のインデックス</summary>
        private const int IDX_PDSV = 366;

        /// <summary>ポンプをオンしているかのマスク</summary>
        private const uint MASK_PUMPAON = 0x40000;
        /// <summary>ポンプをオンしているかのマスク</summary>
        private const uint MASK_PUMPBON = 0x80000;
        /// <summary>ポンプをオンしているかのマスク</summary>
        private const uint MASK_PUMPCON = 0x100000;
        /// <summary>ポンプをオンしているかのマスク</summary>
        private const uint MASK_PUMPDON = 0x200000;
        #endregion

        #region フィールド

        /// <summary>三方弁のインデックス</summary>
        private int _idxSV = IDX_PASV;
        /// <summary>ポンプをオンしているかのマスク</summary>
        private uint _maskPUMPON = MASK_PUMPAON;

        /// <summary>ポートの指定</summary>
        private EnumModulePort _modulePort;
        /// <summary>
        /// Valve model passed to ValveValue.ToString to turn the numeric valve position into its
        /// name; it holds the enum's default until SVModel is set.
        /// </summary>
        private EnumSolenoidValveModel _svModel;

        #endregion

        #region プロパティ

        /// <summary>
        /// モジュールポートの指定
        /// </summary>
        public EnumModulePort ModulePort
        {
            get { return this._modulePort; }
            set { this._modulePort = value; }
        }

        /// <summary>
        /// 三方弁のモデルの指定
        /// </summary>
        public EnumSolenoidValveModel SVModel
        {
            get { return this._svModel; }
            set { this._svModel = value; }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// パラメータマップの定義を読み込み済みのパラメータマップに追記する。
        /// </summary>
        protected override void LoadParameterMap()
        {
            // If ModulePort is none of A–D, no map is loaded and _idxSV and _maskPUMPON keep their
            // current values, which start as port A's.
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap( PumpA_StatusParamMap.ResourceManager);
                    // The valve indices for A–D are 4 apart, and each port's mask is a single bit
                    // of STATUS1, from 0x40000 for A up to 0x200000 for D.
                    _idxSV = IDX_PASV;
                    _maskPUMPON = MASK_PUMPAON;
                    break;
                case EnumModulePort.B:
                    base.LoadParameterMap( PumpB_StatusParamMap.ResourceManager);
                    _idxSV = IDX_PBSV;
                    _maskPUMPON = MASK_PUMPBON;
                    break;
                case EnumModulePort.C:
                    base.LoadParameterMap( PumpC_StatusParamMap.ResourceManager);
                    _idxSV = IDX_PCSV;
                    _maskPUMPON = MASK_PUMPCON;
                    break;
                case EnumModulePort.D:
                    base.LoadParameterMap( PumpD_StatusParamMap.ResourceManager);
                    _idxSV = IDX_PDSV;
                    _maskPUMPON = MASK_PUMPDON;
                    break;
            }
        }

        /// <summary>
        /// 複雑な値を更新する。
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="cbm"></param>
        protected override void UpdateComplexValues(ModuleStatusData dst, ICbmConnection cbm)
        {
            // 三方弁の値
            int svValue = (int)cbm.Mon.GetR4(_idxSV);
            // The same int feeds both the display name and the raw position, so the two always
            // describe the same reading.
            dst.SolenoidValve = ValveValue.ToString(SVModel, svValue);
            dst.ValvePosition = svValue;

            // ポンプのオンオフ
            uint stat = cbm.Mon.STATUS1;
            // The mask is a single bit, so the test is true when that bit is set: for port B
            // (0x80000), STATUS1 0x80001 gives true and 0x40000 gives false.
            dst.PumpOn = ((stat & _maskPUMPON) == _maskPUMPON);
        }
        #endregion
    }
}
