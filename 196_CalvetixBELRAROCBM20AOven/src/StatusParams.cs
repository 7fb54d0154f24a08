/*
 * Fills the StatusData fields that need computing from a CBM connection, for an oven on one of
 * four module ports. LoadParameterMap uses ModulePort to pick that port's tag map resource and the
 * matching monitor index, STATUS1 bit mask and parameter index. UpdateComplexValues then reads
 * through those three fields. ModulePort is read only inside LoadParameterMap, so changing it
 * takes effect on the indexes only after that method runs again.
 */
namespace Calvetix.BELRARO.CBM20A.Oven
{
    using Calvetix.BELRARO.DataHelper;
    using Calvetix.BELRARO.CBM20A.CbmNet;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.CBM20A.CommonData;

    using Calvetix.BELRARO.CBM20A.Oven.Resources;
    using Calvetix.BELRARO.CBM20A.Oven.ValDat;


    /// <summary>
    /// オーブンのステータスデータを更新するためのクラスです。
    /// </summary>
    public class StatusParams : CbmParamManager<StatusData>
    {

        #region CBM-20A MON 配列インデックス定義
        /// <summary>
        /// Monitor array indexes, one per port A to D, read as a float by GetR4 in
        /// UpdateComplexValues.
        /// </summary>
        private const int IDX_AOVENT = 346;
        private const int IDX_BOVENT = 1279;
        private const int IDX_COVENT = 1283;
        private const int IDX_DOVENT = 1287;
        #endregion

        #region CBM-20A モニタSTATUS1 ビット定義
        /// <summary>
        /// One STATUS1 bit per port: A is bit 26, B bit 27, C bit 28 and D bit 29.
        /// </summary>
        private const uint MASK_OVENAON = 0x04000000u;
        private const uint MASK_OVENBON = 0x08000000u;
        private const uint MASK_OVENCON = 0x10000000u;
        private const uint MASK_OVENDON = 0x20000000u;
        #endregion

        #region CBM-20A パラメータCBMPARRAY配列インデックス定義
        /// <summary>
        /// Indexes into the CBM parameter array, one per port, read through Par.GetValue.
        /// </summary>
        private const int IDX_PAR_ATMAX = 63;
        private const int IDX_PAR_BTMAX = 258;
        private const int IDX_PAR_CTMAX = 259;
        private const int IDX_PAR_DTMAX = 260;

        #endregion

        #region 使用中のインデックス・ビット
        /// <summary>
        /// Start with port A's values, so UpdateComplexValues has usable indexes even before
        /// LoadParameterMap picks a port.
        /// </summary>
        private int _idxOVENT = IDX_AOVENT;
        private uint _maskOVENON = MASK_OVENAON;
        private int _idxTMAX = IDX_PAR_ATMAX;
        #endregion

        private Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort _modulePort;
        public Calvetix.BELRARO.CBM20A.CommonData.EnumModulePort ModulePort
        {
            get { return _modulePort; }
            set { _modulePort = value; }
        }


        #region オーバーライドされたメソッド
        /// <summary>
        /// このクラスが使うための一連のタグの情報を読み込みます。
        /// </summary>
        protected override void LoadParameterMap()
        {
            switch (ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(OvenA_StatusParamMap.ResourceManager);
                    _idxOVENT = IDX_AOVENT;
                    _maskOVENON = MASK_OVENAON;
                    _idxTMAX = IDX_PAR_ATMAX;
                    break;
                case EnumModulePort.B:
                    base.LoadParameterMap(OvenB_StatusParamMap.ResourceManager);
                    _idxOVENT = IDX_BOVENT;
                    _maskOVENON = MASK_OVENBON;
                    _idxTMAX = IDX_PAR_BTMAX;
                    break;
                case EnumModulePort.C:
                    base.LoadParameterMap(OvenC_StatusParamMap.ResourceManager);
                    _idxOVENT = IDX_COVENT;
                    _maskOVENON = MASK_OVENCON;
                    _idxTMAX = IDX_PAR_CTMAX;
                    break;
                case EnumModulePort.D:
                    base.LoadParameterMap(OvenD_StatusParamMap.ResourceManager);
                    _idxOVENT = IDX_DOVENT;
                    _maskOVENON = MASK_OVENDON;
                    _idxTMAX = IDX_PAR_DTMAX;
                    break;
                // Any other port value loads no map and leaves the three index fields as they
                // were.
                default:
                    break;
            }
        }

        //==========================================================================
        /// <summary>
        /// 引数で渡されたパラメータクラスに、CBM から取得した値を格納します。
        /// </summary>
        /// <param name="dst">情報を格納するパラメータクラス</param>
        /// <param name="cbm">値の取得元となる CBM 接続</param>
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            var ovenA_T = cbm.Mon.GetR4(_idxOVENT);
                // Compared exactly against zero, so any non-zero reading, negative or tiny, marks
                // temperature control as in use.
                if (ovenA_T == 0.0F)
                {
                    dst.UseTemperatureControl = false;
                }
                else
                {
                    dst.UseTemperatureControl = true;
                }

                uint status1 = cbm.Mon.STATUS1;
                // Each mask has a single bit, so the test is true whenever that bit is set. For
                // example, port B with STATUS1 0x08000001 gives 0x08000000, equal to the mask, so
                // OvenOn is true.
                dst.OvenOn = (status1 & _maskOVENON) == _maskOVENON;

                // The limit comes from the parameter array, not from the monitor array used above.
                dst.MaximumTemperatureLimit = cbm.Par.GetValue(_idxTMAX);
            
        }
        #endregion
    }
}
