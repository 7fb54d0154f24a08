/*
 * Fills a StatusData from a CBM connection for a detector wired to port A or port B.
 * LoadParameterMap picks the port's parameter map and the matching parameter indices.
 * UpdateComplexValues then uses those indices to derive the fields that need conversion.
 * ModulePort therefore has to be set before the map is loaded, or the port A defaults stay in
 * effect.
 */
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;
using System.Resources;

namespace Calvetix.LCDriver.CBM20A.FLD
{
	public class StatusParams : CbmParamManager<StatusData>
	{
		// Point16配列上のインデックステーブル
		const int IDX_ACELLT = 193;
		const int IDX_BCELLT = 261;

		// Point20配列上のインデックスBLOCK21
		const int IDX_PAR_ACELLT = 28;
		const int IDX_PAR_BCELLT = 45;

		// Point20配列上のインデックスBLOCK24
		const int IDX_PAR_ARFMODE = 254;
		const int IDX_PAR_BRFMODE = 257;

		/// <summary>
		/// These start at the port A indices and keep them until LoadParameterMap chooses port B.
		/// </summary>
		private int _idxCELLT = IDX_PAR_ACELLT;
		private int _idxRFMODE = IDX_PAR_ARFMODE;

		private EnumModulePort _modulePort;

		/// <summary>
		/// 初期化
		/// </summary>
		protected override void LoadParameterMap()
		{
			// A port value other than A or B loads no map and leaves both indices as they were.
			switch (this.ModulePort) {
				case EnumModulePort.A:
					base.LoadParameterMap(ValDat.FldA_StatusParamMap.ResourceManager);
					_idxCELLT = IDX_PAR_ACELLT;
					_idxRFMODE = IDX_PAR_ARFMODE;
					break;

				case EnumModulePort.B:
					base.LoadParameterMap(ValDat.FldB_StatusParamMap.ResourceManager);
					_idxCELLT = IDX_PAR_BCELLT;
					_idxRFMODE = IDX_PAR_BRFMODE;
					break;
			}
		}

		/// <summary>
		/// Besides the two parameter reads, this sets EmissionWavelength1_ZeroOrder from the
		/// EmissionWavelength1 that dst already holds. A wavelength of 0 marks zero-order light
		/// measurement as enabled.
		/// </summary>
		protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
		{
			float cellTemperature = cbm.Par.GetValue(_idxCELLT);
			// A stored cell temperature of exactly 0 means temperature control is off. For
			// example, 0 gives UseTemperatureControl false, and 40 gives true with CellTemperature
			// 40. The raw value is copied either way.
			if (cellTemperature == 0)
			{
				dst.UseTemperatureControl = false;
			}
			else
			{
				dst.UseTemperatureControl = true;
			}
			dst.CellTemperature = cellTemperature;

			// The float parameter is truncated to int to give the mode number.
			dst.WavelengthMode = (int)cbm.Par.GetValue(_idxRFMODE);
			
			//ゼロ次光測定 false = disable true = enable
			dst.EmissionWavelength1_ZeroOrder = (dst.EmissionWavelength1 == 0);
		}

		/// <summary>
		/// このクラス(Manager)で制御するModuleのポート系統
		/// </summary>
		public EnumModulePort ModulePort
		{
			get { return _modulePort; }
			set { _modulePort = value; }
		}
	}
}
