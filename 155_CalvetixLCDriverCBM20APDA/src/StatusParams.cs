/*
 * Copies live status, method settings and flow cell data from a PDA connection into a StatusData,
 * with one UpdateValues overload for the BELRARO connection and one for the M20A connection. Both
 * overloads rescale raw integer readings into decimal values and share UpdateValues_CellInfo for
 * the flow cell fields. The M20A overload derives ActionStatus itself through
 * CreateActionStatus_M20A and masks LightStatus, while the BELRARO overload reads both directly
 * and also fills CautionStatus. They differ on errors: BELRARO builds a new ErrorDetail, M20A only
 * clears it.
 */
using System;


using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.CBM20A.PDA
{
	// PDAの現在状態を格納する変数を保持し、PDAからデータを取得します。
	internal class StatusParams
	{

		private const int CMDCODE_AH = 0x6168;	// PDAの最中値モニタ状態
		private const int CMDCODE_AS = 0x6173;	// PDAの積分面積モニタ状態
		private const int ANALSTATUS_RUN = 0x8000;  // 分析状態　測定中(上位ビット)


		public StatusParams()
		{
		}

		public void Initialize() { }

		/// <summary>
		/// Refreshes dst from the BELRARO connection. Settings are read from pda.Method, and live
		/// values come from Status and Monitor.
		/// </summary>
		public void UpdateValues(StatusData dst, IPdaConnection_BELRARO pda)
		{
			// 温度制御ON/OFFフラグと温度条件値はそれぞれモードを持っているので、.Methodから得る。
			var cellTemp = pda.Method.CellTemp;
			// A cell temperature of zero means control is off; any other value, including a
			// negative one, turns it on, and the raw value is stored unchanged in CellTemperature.
			if (cellTemp == 0)
			{
				dst.UseTemperatureControl = false;
			}
			else
			{
				dst.UseTemperatureControl = true;
			}
			dst.CellTemperature = cellTemp;
			dst.Lamp = pda.Method.LampSwitch;

			dst.ActionStatus = pda.Status.Action;
            dst.CautionStatus = pda.Status.Caution;
			dst.AnalysisStatus = pda.Status.AnalStatus;

            dst.LightStatus = pda.Status.LightStatus;
		    dst.Event = pda.Status.EventIn;

            // Dividing by 6000.0 turns the raw retention count into RunTime, so 30000 gives 5.0;
            // StopTime is multiplied by 10 before UnitConverter.MSEC2MIN converts it.
            dst.RunTime = pda.Status.RetentionTime / 6000.0;

            dst.StopTime = UnitConverter.MSEC2MIN(pda.StopTime * 10);
		    // The raw cell temperature is in hundredths, so 3512 becomes 35.12.
		    dst.CellTemperature_Actual = pda.Status.CellTemp / 100.0;

		    // Writes list indexes 0 to 7 from monitor signals 1 to 8, each divided by 1000 (12345
		    // becomes 12.345); assigning past the end of a shorter list throws.
		    for (int signalWaveNum = 0; signalWaveNum < 8; signalWaveNum++)
		    {
                dst.Signal2DList[signalWaveNum] = pda.Monitor.Signal(signalWaveNum + 1) / 1000.0;
		    }
            dst.ReferenceSignal = pda.Monitor.Reference / 1000.0;

            // Integer division truncates, so a raw 125 becomes 12.
            dst.D2LampOperatingTime = pda.Monitor.D2LampOperatingTime / 10;
            dst.WLampOperatingTime = pda.Monitor.WLampOperatingTime / 10;

			UpdateValues_CellInfo(dst, pda.CellInfo);

			// A new detail is built on every error, tagged with the PDA module and component and a
			// default port; without an error ErrorDetail becomes null.
			if (pda.IsError)
			{
				var detail = new ErrorDetailData();

				detail.ErrorCode = pda.Status.ErrorCode;
				detail.ModuleType = ErrorDetailData.ErrorModuleType.PDA;
				detail.SenderComponentID = EnumComponentID.PDA;
				detail.Port = default(EnumModulePort);

				dst.ErrorDetail = detail;
			}
			else
			{
				dst.ErrorDetail = null;
			}
		}

		public void UpdateValues(StatusData dst, IPdaConnection_M20A pda)
		{
			var cellTemp = pda.Method.CellTemp;
			if (cellTemp == 0)
			{
				dst.UseTemperatureControl = false;
			}
			else
			{
				dst.UseTemperatureControl = true;
			}
			dst.CellTemperature = cellTemp;
			dst.Lamp = pda.Method.LampSwitch;

            // PC_xxxは自分で計算して作成する
			dst.ActionStatus = this.CreateActionStatus_M20A(pda.Status);  
            // Keeps only the low four bits of OptStatus, so 0x23 gives 3; CautionStatus is not
            // written in this overload and keeps its earlier value.
            dst.LightStatus = pda.Status.OptStatus & 0xF;
			dst.AnalysisStatus = pda.Status.AnalStatus;
		    dst.Event = pda.Status.EventIn;

		    dst.RunTime = pda.Status.RetentionTime/6000.0;

		    dst.StopTime = UnitConverter.MSEC2MIN(pda.StopTime*10);

		    dst.CellTemperature_Actual = pda.Status.CellTemp / 100.0;

		    for (int signalWaveNum = 0; signalWaveNum < 8; signalWaveNum++)
		    {
                // 表示順：Signal1, Signal2, Signal3, Signal4, Signal5, Signal6, Signal7, Signal8
                dst.Signal2DList[signalWaveNum] = pda.Monitor.Signal(signalWaveNum + 1) / 1000.0;
		    }
            dst.ReferenceSignal = pda.Monitor.Reference / 1000.0;

            dst.D2LampOperatingTime = pda.Monitor.D2LampOperatingTime / 10;
            dst.WLampOperatingTime = pda.Monitor.WLampOperatingTime / 10;

			UpdateValues_CellInfo(dst, pda.CellInfo);

			// When the connection reports an error, the existing ErrorDetail is left as it was.
			if (!pda.IsError)
			{
				dst.ErrorDetail = null;
			}
		}

        /// <summary>
        /// PC_Actionを自分で計算する。
        /// ・分析モードが 分析(32768)のとき、
        /// または・分析実行の命令ステータスが、積分面積モニタ状態(0x6173)か、 最中値モニタ状態(0x6168)のとき、
        /// のときRun(2) (0x0002)
        /// </summary>
        /// <param name="pdaStatus"></param>
        /// <returns></returns>
	    private int CreateActionStatus_M20A( PdaStatusPC_M20A pdaStatus)
	    {
            var retVal = 0;

	        var execCommand = pdaStatus.ExecCommand1;
	        var analStatus = pdaStatus.AnalStatus;

            // Any one condition is enough: AnalStatus 0x8001 returns 2 whatever the command, while
            // AnalStatus 0x0001 with a command other than the two codes returns 0.
            if (execCommand == CMDCODE_AS || execCommand == CMDCODE_AH || (analStatus & ANALSTATUS_RUN) == ANALSTATUS_RUN)
            {
                retVal = 2;  // 2:run
            }
            return retVal;
	    }

		private void UpdateValues_CellInfo(StatusData dst, PdaCellMemory cellInfo)
		{
			dst.FlowCellID = cellInfo.ID;
			dst.FlowCellType = cellInfo.Type;
			// The Function value is stored as its integer value; the size fields below are each
			// divided by 1000.
			dst.FlowCellFunction = (int)cellInfo.Function;
			dst.FlowCellOpticalPathLength = cellInfo.OptLength / 1000.0;  // [um]→[mm]
			dst.FlowCellVolume = cellInfo.Volume / 1000.0;  // [nL]→[uL]
			dst.FlowCellInletVolume = cellInfo.EntranceVolume / 1000.0;  // [nL]→[uL]
			dst.FlowCellOutletVolume = cellInfo.ExitVolume / 1000.0;  // [nL]→[uL]
		}


	}

}
