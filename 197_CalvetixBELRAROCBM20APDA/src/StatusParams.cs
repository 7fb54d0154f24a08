/*
 * Copies live readings from an IPdaConnection into a StatusData. UpdateValues reads method, status
 * and monitor values and scales the raw integers into doubles. It then fills the flow-cell fields
 * through UpdateValues_CellInfo and finally sets or clears the error detail.
 */
using System;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    class StatusParams
    {
        public StatusParams()
        {
        }

        public void Initialize()
        {
        }

        public void UpdateValues(StatusData dst, IPdaConnection pda)
        {
            // A set temperature of zero turns control off; any other value, negative included,
            // turns it on. The raw value is stored unscaled as CellTemperature.
            int setCellTemp = pda.Method.CellTemp;
            if (setCellTemp == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
            }
            dst.CellTemperature = setCellTemp;
            dst.Lamp = pda.Method.LampSwitch;
            dst.ActionStatus = pda.Status.Action;
            dst.CautionStatus = pda.Status.Caution;
            dst.AnalysisStatus = pda.Status.AnalStatus;
            dst.LightStatus = pda.Status.LightStatus;

            dst.Event = pda.Status.EventIn;
            // Raw counts are divided as doubles: a RetentionTime of 12000 gives 2.0, and a
            // CellTemp of 4050 gives 40.5.
            dst.RunTime = ((double)(pda.Status.RetentionTime)) / 6000;
            dst.StopTime = UnitConverter.MSEC2MIN(pda.StopTime * 10);
            dst.CellTemperature_Actual = ((double)(pda.Status.CellTemp)) / 100;
            // Signal(i + 1) is one-based while the list is zero-based, so a raw 1234 from
            // Signal(1) lands in index 0 as 1.234. The list must already hold eight entries,
            // because the indexer cannot append.
            for (int i = 0; i < 8; ++i)
            {
                dst.Signal2DList[i] = ((double)pda.Monitor.Signal(i + 1)) / 1000;
            }
            dst.ReferenceSignal = ((double)pda.Monitor.Reference) / 1000;
            // Integer division truncates, so an operating time of 125 becomes 12.
            dst.D2LampOperatingTime = ((int)pda.Monitor.D2LampOperatingTime) / 10;
            dst.WLampOperatingTime = ((int)pda.Monitor.WLampOperatingTime) / 10;

            UpdateValues_CellInfo(dst, pda.CellInfo);

            // On error a fresh detail is built, always tagged PDA on port A. Without an error
            // ErrorDetail becomes null, so readers must check for null.
            if (pda.IsError == true)
            {
                ErrorDetailData data = new ErrorDetailData();
                data.ErrorCode = pda.Status.ErrorCode;
                data.ModuleType = ErrorDetailData.ErrorModuleType.PDA;
                data.SenderComponentID = EnumComponentID.PDA;
                data.Port = EnumModulePort.A;
                dst.ErrorDetail = data;
            }
            else
            {
                dst.ErrorDetail = null;
            }
        }

        private void UpdateValues_CellInfo(StatusData dst, PdaCellMemory cellInfo)
        {
            dst.FlowCellID = cellInfo.ID;
            dst.FlowCellType = cellInfo.Type;
            dst.FlowCellFunction = (int)cellInfo.Function;
            // Each cell size is divided by 1000 as a double; an OptLength of 10000 gives 10.0.
            dst.FlowCellOpticalPathLength = (double)cellInfo.OptLength / 1000;
            dst.FlowCellVolume = (double)cellInfo.Volume / 1000;
            dst.FlowCellInletVolume = (double)cellInfo.EntranceVolume / 1000;
            dst.FlowCellOutletVolume = (double)cellInfo.ExitVolume / 1000;
        }
    }
}
