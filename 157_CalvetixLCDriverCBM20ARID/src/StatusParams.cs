using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.RID.Resources;
using Calvetix.LCDriver.CBM20A.RID.ValDat;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// To manage the mapping of status parameter of CBM and UnitState.
    /// </summary>
    public class StatusParams : CbmParamManager<StatusData>
    {
        const int IDX_ACELLT = 193;
        const int IDX_BCELLT = 261;
        const int IDX_PAR_ACELLT = 28;
        const int IDX_PAR_BCELLT = 45;

        const int IDX_PAR_ARFMODE = 254;
        const int IDX_PAR_BRFMODE = 257;

        # region Field

        /// <summary>
        /// The starting value equals IDX_PAR_ACELLT, so port A's index is used until
        /// LoadParameterMap runs.
        /// </summary>
        private int _idxCELLT = 28;

        # endregion
        # region Property

        /// <summary>
        /// Gets or sets the module port.
        /// </summary>
        public EnumModulePort ModulePort { get; set; }

        /// <summary>
        /// Load mapping table.
        /// </summary>
        protected override void LoadParameterMap()
        {
            // For any port other than A or B, no map is loaded and _idxCELLT keeps its previous
            // value.
            switch (this.ModulePort)
            {
                case EnumModulePort.A:
                    LoadParameterMap(Calvetix.LCDriver.CBM20A.RID.ValDat.RidA_StatusParamMap.ResourceManager);
                    this._idxCELLT = IDX_PAR_ACELLT;
                    break;

                case EnumModulePort.B:
                    LoadParameterMap(Calvetix.LCDriver.CBM20A.RID.ValDat.RidB_StatusParamMap.ResourceManager);
                    this._idxCELLT = IDX_PAR_BCELLT;
                    break;
            }
        }

        /// <summary>
        /// Update the complex structure's status data.
        /// </summary>
        /// <param name="dst">status data.</param>
        /// <param name="cbm">pointer of CBM</param>
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            float cellt = cbm.Par.GetValue(this._idxCELLT);
            // A cell temperature of zero is taken to mean temperature control is off.
            // CellTemperature is still set to the raw value.
            if (cellt == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
            }
            dst.CellTemperature = cellt;

            switch (this.ModulePort)
            {
                // Bit 7 of each port's own status word is the autopurge flag. Purge is read from
                // the shared RIDSTATUS word: bit 0 for port A and bit 1 for port B. The
                // comparisons are against 1 and 2 because those are the values of those bits.
                case EnumModulePort.A:
                    // Check Detector Autopurge state
                    dst.DetectorAutopurgeIsRunning = ((cbm.Mon.RIDASTATUS & (1 << 7)) == (1 << 7));
                    // Check Purge state
                    dst.DetectorPurgeOn = ((cbm.Mon.RIDSTATUS & (1 << 0)) == 1);
                    break;

                case EnumModulePort.B:
                    // Check Detector Autopurge state
                    dst.DetectorAutopurgeIsRunning = ((cbm.Mon.RIDBSTATUS & (1 << 7)) == (1 << 7));
                    // Check Purge state
                    dst.DetectorPurgeOn = ((cbm.Mon.RIDSTATUS & (1 << 1)) == (2));
                    break;
            }
        }

        # endregion
    }
}
