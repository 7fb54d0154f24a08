/*
 * The two public methods walk the rows in order, one for each direction. The forward direction
 * goes through ToFuncCode, which can also rewrite a row's value, and the reverse direction goes
 * through ToWSCode and SetHeaterItem, which search the configuration for the heater's owner. Both
 * directions depend on the GCZConfig given at construction. Unknown file codes become NotDefined
 * instead of throwing. A relay row does not come back as a relay: it returns as a plain Event
 * whose value is the signed relay number.
 */
using System;
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using FuncCode = Calvetix.TalleDex.DALTENIX.FileTransferData.TimeProgramFileData.TimeProgramFuncCode;

namespace Calvetix.TalleDex.DALTENIX.TimeProgram
{
    /// <summary>
    /// Converts between the time program as the host gives it (WSTimeProgramData: a device
    /// number and an item per row) and the instrument's time program file rows (one function
    /// code per heater or detector). Heater items of injection ports and detectors are resolved
    /// to their heater ports through the configuration. Relay rows become events: the relay
    /// number when switched on, its negative when switched off.
    /// </summary>
    internal class TimeProgramConverter
    {
        /// <summary>
        /// Only these eight heaters can appear in the file. ToWSCode searches this same table
        /// backwards, so each heater must keep a distinct code.
        /// </summary>
        private static readonly Dictionary<HeaterPort, FuncCode> HEATER_CODES = new Dictionary<HeaterPort, FuncCode>()
        {
            { HeaterPort.INJ1, FuncCode.INJ1Temperature },
            { HeaterPort.DET1, FuncCode.DET1Temperature },
            { HeaterPort.INJ2, FuncCode.INJ2Temperature },
            { HeaterPort.DET2, FuncCode.DET2Temperature },
            { HeaterPort.AUX3, FuncCode.AUX3Temperature },
            { HeaterPort.AUX4, FuncCode.AUX4Temperature },
            { HeaterPort.AUX5, FuncCode.AUX5Temperature },
            { HeaterPort.SatelliteOven, FuncCode.SATETemperature },
        };

        private GCZConfig _config;

        public TimeProgramConverter(GCZConfig config)
        {
            _config = config;
        }

        /// <summary>
        /// Rows the instrument cannot carry (an unknown item, or a heater not fitted) throw
        /// ArgumentException.
        /// </summary>
        public void ToTimeProgramFileData(WSTimeProgramData wsData, out List<TimeProgramFileData.TimeProgramLineData> fileData)
        {
            fileData = new List<TimeProgramFileData.TimeProgramLineData>();
            foreach (WSTimeProgramData.OneLineData line in wsData.GetDataList())
            {
                TimeProgramFileData.TimeProgramLineData row = new TimeProgramFileData.TimeProgramLineData();
                row.Time = line.Time;
                row.Value = line.Value;
                // Line numbers start at 1 and follow the order of the host's rows.
                row.LineNo = fileData.Count + 1;
                // Value is copied before this call because ToFuncCode replaces it for relay rows.
                row.Code = ToFuncCode(line, row);
                fileData.Add(row);
            }
        }

        public void ToWSTimeProgramData(List<TimeProgramFileData.TimeProgramLineData> fileData, out WSTimeProgramData wsData)
        {
            wsData = new WSTimeProgramData();
            foreach (TimeProgramFileData.TimeProgramLineData row in fileData)
            {
                WSTimeProgramData.OneLineData line = new WSTimeProgramData.OneLineData();
                line.Time = row.Time;
                line.Value = row.Value;
                ToWSCode(row.Code, line);
                wsData.Append(line);
            }
        }

        private FuncCode ToFuncCode(WSTimeProgramData.OneLineData line, TimeProgramFileData.TimeProgramLineData row)
        {
            WSTimeProgramCode func = line.Func;
            switch (func)
            {
                case WSTimeProgramCode.Start:
                    return FuncCode.Start;
                case WSTimeProgramCode.Stop:
                    return FuncCode.Stop;
                case WSTimeProgramCode.Event:
                    return FuncCode.ExecEvent;
                case WSTimeProgramCode.InjTemperature:
                case WSTimeProgramCode.Inj2ndTemperature:
                    {
                        GCZInjectionPortConfig inj = null;
                        _config.GetInjectionPort((InjNo)line.Device, out inj);
                        // Inj2ndTemperature uses the port's pre heater. A heater port missing from
                        // HEATER_CODES throws ArgumentException.
                        return ToHeaterCode(func == WSTimeProgramCode.InjTemperature ? inj.HeaterPort : inj.HeaterPortPre);
                    }
                case WSTimeProgramCode.DetTemperature:
                case WSTimeProgramCode.DetPreTemperature:
                    {
                        GCZDetectorConfig det = null;
                        _config.GetDetector((DetNo)line.Device, out det);
                        return ToHeaterCode(func == WSTimeProgramCode.DetTemperature ? det.HeaterPort : det.PreheaterPort);
                    }
                case WSTimeProgramCode.AddHeaterTemperature:
                    return ToHeaterCode((HeaterPort)line.Device);
                case WSTimeProgramCode.DetRange:
                case WSTimeProgramCode.DetPolarity:
                case WSTimeProgramCode.DetCurrent:
                    {
                        // Device is read as a DetNo. Only Det1 to Det4, meaning index 0 to 3, are
                        // accepted.
                        int detIndex = line.Device - (int)DetNo.Det1;
                        if (detIndex < 0 || 3 < detIndex)
                        {
                            throw new ArgumentException(string.Format("Det:{0}", line.Device));
                        }
                        int item = (func == WSTimeProgramCode.DetRange) ? 0 : (func == WSTimeProgramCode.DetPolarity) ? 1 : 2;
                        // The file has three codes per detector: range, polarity and current. Det3
                        // polarity is Det1SignalRange + 2 * 3 + 1, which is 7 codes past the base.
                        return (FuncCode)((int)FuncCode.Det1SignalRange + detIndex * 3 + item);
                    }
            }
            ushort code = (ushort)func;
            // A relay item has the upper byte of RelayBaseCode and the relay number as the offset.
            // For relay 5, a value of 1.0 gives a row value of 5, and a value of 0.0 gives -5.
            if ((code & 0xFF00) == (ushort)WSTimeProgramCode.RelayBaseCode)
            {
                int relayNo = code - (int)WSTimeProgramCode.RelayBaseCode;
                row.Value = (line.Value != 0.0f) ? relayNo : -relayNo;
                return FuncCode.ExecEvent;
            }
            throw new ArgumentException(string.Format("Func:{0}", func));
        }

        private static FuncCode ToHeaterCode(HeaterPort port)
        {
            FuncCode code;
            if (!HEATER_CODES.TryGetValue(port, out code))
            {
                throw new ArgumentException(string.Format("HeaterPort:{0}", port));
            }
            return code;
        }

        private void ToWSCode(FuncCode code, WSTimeProgramData.OneLineData line)
        {
            switch (code)
            {
                case FuncCode.Start:
                    line.Func = WSTimeProgramCode.Start;
                    return;
                case FuncCode.Stop:
                    line.Func = WSTimeProgramCode.Stop;
                    return;
                case FuncCode.ExecEvent:
                    line.Func = WSTimeProgramCode.Event;
                    return;
            }
            // This is the inverse of the packing above. Offset 7 gives Det1 + 7 / 3, which is
            // Det3, and 7 % 3 = 1, which is polarity.
            if (FuncCode.Det1SignalRange <= code && code <= FuncCode.Det4Current)
            {
                int index = code - FuncCode.Det1SignalRange;
                line.Device = (ushort)((int)DetNo.Det1 + index / 3);
                line.Func = (index % 3 == 0) ? WSTimeProgramCode.DetRange : (index % 3 == 1) ? WSTimeProgramCode.DetPolarity : WSTimeProgramCode.DetCurrent;
                return;
            }
            // A reverse linear search of the heater table, finding the port for this code.
            foreach (KeyValuePair<HeaterPort, FuncCode> heater in HEATER_CODES)
            {
                if (heater.Value == code)
                {
                    SetHeaterItem(heater.Key, line);
                    return;
                }
            }
            // Codes matching nothing become NotDefined instead of throwing, so unknown rows still
            // reach the host.
            line.Func = WSTimeProgramCode.NotDefined;
        }

        /// <summary>
        /// A heater used by an injection port or a detector is given as that unit's item; any
        /// other heater as an added heater.
        /// </summary>
        private void SetHeaterItem(HeaterPort port, WSTimeProgramData.OneLineData line)
        {
            // Injection ports are searched before detectors, and the first unit whose main or pre
            // heater matches wins. Within a unit, a match on the main heater gives the main
            // temperature item.
            foreach (InjNo injNo in new InjNo[] { InjNo.Inj1, InjNo.Inj2, InjNo.Inj3, InjNo.Inj4 })
            {
                GCZInjectionPortConfig inj = null;
                _config.GetInjectionPort(injNo, out inj);
                if (inj.HeaterPort == port || inj.HeaterPortPre == port)
                {
                    line.Device = (ushort)injNo;
                    line.Func = (inj.HeaterPort == port) ? WSTimeProgramCode.InjTemperature : WSTimeProgramCode.Inj2ndTemperature;
                    return;
                }
            }
            foreach (DetNo detNo in new DetNo[] { DetNo.Det1, DetNo.Det2, DetNo.Det3, DetNo.Det4 })
            {
                GCZDetectorConfig det = null;
                _config.GetDetector(detNo, out det);
                if (det.HeaterPort == port || det.PreheaterPort == port)
                {
                    line.Device = (ushort)detNo;
                    line.Func = (det.HeaterPort == port) ? WSTimeProgramCode.DetTemperature : WSTimeProgramCode.DetPreTemperature;
                    return;
                }
            }
            line.Device = (ushort)port;
            line.Func = WSTimeProgramCode.AddHeaterTemperature;
        }
    }
}
