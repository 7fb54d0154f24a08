/*
 * Holds one acquisition's results for a caller to query: chromatogram points per detector, oven
 * and satellite oven temperature series, and status series per injection port and data kind. The
 * internal Register methods fill it, and the public Has and Get methods read it back. Get returns
 * null wherever Has would be false, so callers can use either style. Lists are stored as given,
 * not copied, so changes to them after registering show through the getters.
 */
namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    using Calvetix.TalleDex.GC2Def;
    using System;
    using System.Collections.Generic;

    public class GCAcquiredData
    {
        private Dictionary<DetNo, List<PlotData>> _dictChromData = new Dictionary<DetNo, List<PlotData>>();
        private List<PlotData> _ovenTempData;
        private List<PlotData> _satelliteOvenTempData;
        private Dictionary<InjNo, StatusLogDataHolder> _dictInjData = new Dictionary<InjNo, StatusLogDataHolder>();

        internal void RegisterChromData(DetNo detNo, List<PlotData> chromData)
        {
            // Dictionary.Add throws if the same detector is registered twice. Each detector gets
            // one chromatogram list per instance.
            this._dictChromData.Add(detNo, chromData);
        }

        internal void RegistgerOvenTempData(List<PlotData> listPlotData)
        {
            // Replaces any earlier list. Passing null makes HasOvenTempData false again.
            this._ovenTempData = listPlotData;
        }

        internal void RegisterInjectionPortData(InjNo injNo, StatusDataID dataID, List<PlotData> listPlotData)
        {
            // A port's status holder is created on first use. Its status kinds are added one by
            // one through later calls.
            if (!this._dictInjData.ContainsKey(injNo))
            {
                this._dictInjData.Add(injNo, new StatusLogDataHolder());
            }
            this._dictInjData[injNo].Register(dataID, listPlotData);
        }

        public bool HasOvenTempData()
        {
            return (this._ovenTempData != null);
        }

        public bool HasChromData(DetNo detNo)
        {
            return this._dictChromData.ContainsKey(detNo);
        }

        public bool HasInjectionPortData(InjNo injNo, StatusDataID dataID)
        {
            // Checks the port first, so an unknown port returns false without touching the nested
            // holder.
            return (this._dictInjData.ContainsKey(injNo) && this._dictInjData[injNo].HasData(dataID));
        }

        public List<PlotData> GetChromData(DetNo detNo)
        {
            if (!this.HasChromData(detNo))
            {
                return null;
            }
            return this._dictChromData[detNo];
        }

        public List<PlotData> GetOvenTempData()
        {
            return this._ovenTempData;
        }

        public List<PlotData> GetInjectionPortData(InjNo injNo, StatusDataID dataID)
        {
            if (!this.HasInjectionPortData(injNo, dataID))
            {
                return null;
            }
            return this._dictInjData[injNo].GetData(dataID);
        }

        internal void RegistgerSatelliteOvenTempData(List<PlotData> listPlotData)
        {
            this._satelliteOvenTempData = listPlotData;
        }

        public bool HasSatelliteOvenTempData()
        {
            return (this._satelliteOvenTempData != null);
        }

        public List<PlotData> GetSatelliteOvenTempData()
        {
            return this._satelliteOvenTempData;
        }

        public enum StatusDataID
        {
            None,
            OvenTemperature,
            InjTemperature,
            InjTempereture2,
            InjPressure,
            InjFlow,
            InjFlow2,
            InjColumnFlow,
            InjLinearVelocity
        }

        private class StatusLogDataHolder
        {
            /// <summary>
            /// One series per status kind for a single injection port.
            /// </summary>
            private Dictionary<GCAcquiredData.StatusDataID, List<PlotData>> _dictStatusData = new Dictionary<GCAcquiredData.StatusDataID, List<PlotData>>();

            public void Register(GCAcquiredData.StatusDataID dataID, List<PlotData> listPlotData)
            {
                if (this._dictStatusData.ContainsKey(dataID))
                {
                    // Registering the same status kind twice for a port throws, so a series is
                    // never silently replaced.
                    throw new InvalidOperationException();
                }
                this._dictStatusData.Add(dataID, listPlotData);
            }

            public bool HasData(GCAcquiredData.StatusDataID dataID)
            {
                return this._dictStatusData.ContainsKey(dataID);
            }

            public List<PlotData> GetData(GCAcquiredData.StatusDataID dataID)
            {
                if (!this.HasData(dataID))
                {
                    return null;
                }
                return this._dictStatusData[dataID];
            }
        }
    }
}
