/*
 * Maps the controller's monitor data for one pump port onto ModuleStatusData. The port decides
 * which parameter map resource is loaded and which valve register index and pump-on mask apply.
 * Simple values flow through the loaded map. UpdateComplexValues fills the two valve fields from a
 * monitor register and sets PumpOn from the STATUS1 word. Set ModulePort before LoadParameterMap
 * runs, because that call fixes the index and mask. SVModel is read on every update to format the
 * valve text.
 */
using System.Resources;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Pump.ValDat;

namespace Calvetix.BELRARO.CBM20A.Pump
{
	/// <summary>
	/// ポンプステータスデータオブジェクトクラス
	/// </summary>
    internal class ModuleStatusParams : CbmParamManager<ModuleStatusData>
    {
		#region Construct / Destruct

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ModuleStatusParams()
        {
        }

        #endregion Construct / Destruct

		#region Internal Properties

        /// <summary>
		/// ポートプロパティ
		/// </summary>
        public EnumModulePort ModulePort
        {
            get
            {
                return _modulePort;
            }
            set
            {
                _modulePort = value;
            }
        }

        /// <summary>
        /// ソレノイドバルブ種別プロパティ
        /// </summary>
        public EnumSolenoidValveType SVModel
        {
            get { return _svModel; }
            set { _svModel = value; }
        }

        #endregion Internal Properties

        #region Protected Methods

        /// <summary>
        /// パラメータマップのデータロードをハンドルする
        /// </summary>
        protected override void LoadParameterMap()
        {
            // Ports A to D each load their own map and set the valve index and pump-on mask
            // together. Any other port loads no map and leaves the index and mask at their current
            // values, which start as port A's.
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    base.LoadParameterMap(PumpA_StatusParamMap.ResourceManager);
					_idxSV = IDX_PASV;
                    _maskPUMPON = MASK_PUMPAON;
                    break;
                case EnumModulePort.B:
                    base.LoadParameterMap(PumpB_StatusParamMap.ResourceManager);
					_idxSV = IDX_PBSV;
                    _maskPUMPON = MASK_PUMPBON;
                    break;
                case EnumModulePort.C:
                    base.LoadParameterMap(PumpC_StatusParamMap.ResourceManager);
					_idxSV = IDX_PCSV;
                    _maskPUMPON = MASK_PUMPCON;
                    break;
                case EnumModulePort.D:
                    base.LoadParameterMap(PumpD_StatusParamMap.ResourceManager);
					_idxSV = IDX_PDSV;
                    _maskPUMPON = MASK_PUMPDON;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 複合データから、プロパティクラスへ値を設定する
        /// </summary>
        /// <param name="dst">プロパティクラス</param>
        /// <param name="cbm">CBM</param>
        protected override void UpdateComplexValues(ModuleStatusData dst, ICbmConnection cbm)
        {
            // Reads the register at the current port's valve index and casts it to int. That one
            // number feeds both the text form and the numeric position, so the two always agree.
            int SV = (int)cbm.Mon.GetR4(_idxSV);
            // The text is formatted according to the current SVModel, so the same position can
            // read differently for another valve type.
            dst.SolenoidValve = ValveValue.ToString(this.SVModel, SV);
			dst.ValvePosition = SV;

			uint status1 = cbm.Mon.STATUS1;
            // PumpOn is true only when every bit of the port's mask is set in STATUS1; all other
            // bits are ignored. For example, with port B's mask 0x00080000, a STATUS1 of
            // 0x000C0000 gives true, and 0x00040000 gives false because the AND result is 0.
            dst.PumpOn = ((status1 & _maskPUMPON) == _maskPUMPON);
        }

        #endregion Protected Methods

        #region Private Fields

        /// <summary> モジュールポートタイプ </summary>
        private EnumModulePort _modulePort;
        /// <summary> ソレノイドバルブ種別 </summary>
        private EnumSolenoidValveType _svModel;

		/// <summary>
		/// Each port has its own valve register index. LoadParameterMap copies one of these into
		/// _idxSV.
		/// </summary>
		private const int IDX_PASV = 354;       // PumpA Solenoid Valve
		private const int IDX_PBSV = 358;       // PumpB Solenoid Valve
		private const int IDX_PCSV = 362;       // PumpC Solenoid Valve
		private const int IDX_PDSV = 366;       // PumpD Solenoid Valve
            
		/// <summary>
		/// Starts as port A's index, so updates made before a port map is loaded read port A's
		/// register.
		/// </summary>
		private int _idxSV = IDX_PASV;
        /// <summary>
        /// Each mask selects one port's running flag within STATUS1.
        /// </summary>
        private const uint MASK_PUMPAON = 0x00040000u;      // PumpA動作中
        private const uint MASK_PUMPBON = 0x00080000u;      // PumpB動作中
        private const uint MASK_PUMPCON = 0x00100000u;      // PumpC動作中
        private const uint MASK_PUMPDON = 0x00200000u;      // PumpD動作中
		/// <summary>
		/// Starts as port A's mask, matching the default valve index above.
		/// </summary>
		private uint _maskPUMPON = MASK_PUMPAON;

		#endregion Private Fields
    }
}
