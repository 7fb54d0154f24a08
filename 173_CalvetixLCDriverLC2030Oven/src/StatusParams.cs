/*
 * Maps controller state onto StatusData. LoadParameterMap loads the property mapping from the
 * OvenA status resource and resets the three lookup keys. UpdateComplexValues then derives the
 * values that need logic.
 */
using System;
using System.Resources;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.LC2030.Oven.ValDat;

namespace Calvetix.LCDriver.LC2030.Oven
{
    // for Oven Status
    internal class StatusParams:CbmParamManager<StatusData>
    {
        private const int IDX_AOVENT = 346;
        private const uint MASK_OVENAON = 0x04000000u;
        private const int IDX_PAR_ATMAX = 63;

        private int _idxOVENT = IDX_AOVENT;
        private uint _maskOVENON = MASK_OVENAON;
        private int _idxTMAX = IDX_PAR_ATMAX;

        protected override void LoadParameterMap()
        {
            base.LoadParameterMap(OvenA_StatusParamMap.ResourceManager);

            _idxOVENT = IDX_AOVENT;
            _maskOVENON = MASK_OVENAON;
            _idxTMAX = IDX_PAR_ATMAX;
        }
        protected override void UpdateComplexValues(StatusData dst, ICbmConnection cbm)
        {
            // Any nonzero reading, positive or negative, means temperature control is in use, and
            // exactly zero means it is off.
            if (cbm.Mon.GetR4(_idxOVENT) == 0)
            {
                dst.UseTemperatureControl = false;
            }
            else
            {
                dst.UseTemperatureControl = true;
            }

            UInt32 status1 = cbm.Mon.STATUS1;
            // OvenOn is true only when every bit of the mask is set in STATUS1. Other bits are
            // ignored.
            dst.OvenOn = ((status1 & _maskOVENON) == _maskOVENON);

            dst.MaximumTemperatureLimit = cbm.Par.GetValue(_idxTMAX);
        }
    }
}
