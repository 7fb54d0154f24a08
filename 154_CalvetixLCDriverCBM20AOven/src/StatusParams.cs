/*
 * Reads oven status from the CBM connection into StatusData. LoadParameterMap uses ModulePort to
 * pick the resource map for ports A to D and three port-specific values: a monitor index for the
 * temperature-control reading, a STATUS1 bit mask and a parameter index for the temperature limit.
 * UpdateComplexValues then uses those cached values to set UseTemperatureControl, OvenOn and
 * MaximumTemperatureLimit. ModulePort must therefore be set before the map is loaded.
 */
using Calvetix.LCDriver.CBM20A.Oven.ValDat;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Oven {
	/// <summary>
	///  Stutus情報をCBMから読み込みます。
	/// </summary>
	public class StatusParams : Calvetix.LCDriver.CbmNet.CbmParamManager<StatusData> {
		private const int IDX_AOVENT = 346;
		private const int IDX_BOVENT = 1279;
		private const int IDX_COVENT = 1283;
		private const int IDX_DOVENT = 1287;
		/// <summary>
		/// One STATUS1 bit per port: A is bit 26, B bit 27, C bit 28, D bit 29.
		/// </summary>
		private const uint MASK_OVENAON = 0x04000000u;
		private const uint MASK_OVENBON = 0x08000000u;
		private const uint MASK_OVENCON = 0x10000000u;
		private const uint MASK_OVENDON = 0x20000000u;
		private const int IDX_PAR_ATMAX = 63;
		private const int IDX_PAR_BTMAX = 258;
		private const int IDX_PAR_CTMAX = 259;
		private const int IDX_PAR_DTMAX = 260;

		/// <summary>
		/// Starts with the port A values; a ModulePort outside A to D matches no case, so these
		/// stay unchanged and no resource map is loaded.
		/// </summary>
		private int _idxOVENT = IDX_AOVENT;
		private uint _maskOVENON = MASK_OVENAON;
		private int _idxTMAX = IDX_PAR_ATMAX;
		private EnumModulePort _modulePort;

		protected override void LoadParameterMap() {
			switch (this.ModulePort) {
				case EnumModulePort.A:
					//ポート番号が A の場合
					base.LoadParameterMap(OvenA_StatusParamMap.ResourceManager);
					this._idxOVENT = IDX_AOVENT;
					this._maskOVENON = MASK_OVENAON;
					this._idxTMAX = IDX_PAR_ATMAX;
					break;
				case EnumModulePort.B:
					//ポート番号が B の場合
					base.LoadParameterMap(OvenB_StatusParamMap.ResourceManager);
					this._idxOVENT = IDX_BOVENT;
					this._maskOVENON = MASK_OVENBON;
					this._idxTMAX = IDX_PAR_BTMAX;
					break;
				case EnumModulePort.C:
					//ポート番号が C の場合
					base.LoadParameterMap(OvenC_StatusParamMap.ResourceManager);
					this._idxOVENT = IDX_COVENT;
					this._maskOVENON = MASK_OVENCON;
					this._idxTMAX = IDX_PAR_CTMAX;
					break;
				case EnumModulePort.D:
					//ポート番号が D の場合
					base.LoadParameterMap(OvenD_StatusParamMap.ResourceManager);
					this._idxOVENT = IDX_DOVENT;
					this._maskOVENON = MASK_OVENDON;
					this._idxTMAX = IDX_PAR_DTMAX;
					break;
			}
		}


		/// <summary>
		/// CBMから取得した値を StatusData に設定します。
		/// </summary>
		/// <param name="dst"></param>
		/// <param name="cbm"></param>
		protected override void UpdateComplexValues(StatusData dst, Calvetix.LCDriver.CbmNet.ICbmConnection cbm) {
			// オーブン温調の制御を実行するか／停止するか取得
			if (cbm.Mon.GetR4(this._idxOVENT) == 0) {
				// Only an exact 0 reading means control is off; any other value, including a
				// negative one, means it is on.
				dst.UseTemperatureControl = false;
			} else {
				dst.UseTemperatureControl = true;
			}

			// 恒温制御OFF/温調OFFを取得
			uint status1 = cbm.Mon.STATUS1;
			// Each mask has a single bit, so this is true when that bit is set. For example, port
			// B with STATUS1 0x0C000000 gives 0x08000000, which equals the mask, so OvenOn is
			// true.
			dst.OvenOn = (status1 & this._maskOVENON) == this._maskOVENON;

			// カラムオーブンの温度の上限を℃単位で取得
			dst.MaximumTemperatureLimit = cbm.Par.GetValue(this._idxTMAX);

		}
		/// <summary>ポート名を取得／設定する。</summary>
		public EnumModulePort ModulePort {
			get {
				return this._modulePort;
			}
			set {
				// Only stores the port; the cached indices and mask change only when
				// LoadParameterMap runs again.
				this._modulePort = value;
			}
		}
	}
}
