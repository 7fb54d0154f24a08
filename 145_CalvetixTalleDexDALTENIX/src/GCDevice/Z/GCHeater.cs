/*
 * Controls one GC heater port by sending firmware commands through the GCUnitBase set, get and
 * monitor helpers. Each method first resolves the command text, either port-specific from GetFwCmd
 * or fixed such as ATMO or FRDY. Heater on/off and readiness are single bits in status words
 * shared by all ports, and the port's flag picks the bit. Temperature program calls work only on
 * ports where IsTemperatureProgramAvailable is true and throw on the others.
 */
using System;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    internal class GCHeater : GCUnitBase, IGCZInstrumentHeater, IDirectMode, IGCZHeater_ParameterOperationByCode
    {
        /// <summary>
        /// Set once in the constructor; every port-specific command this class builds is derived
        /// from it.
        /// </summary>
        private HeaterPort _heaterPort = HeaterPort.None;
        private Calvetix.TalleDex.DALTENIX.DataClass.GCZHeaterConfig _heaterConfig = null;

        public GCHeater(GCDevice.Common.GCMonit gcMonit, GCDevice.Common.GCParam gcParam, Comn.GCCmd gcCmd, HeaterPort portNo, Calvetix.TalleDex.DALTENIX.DataClass.GCZHeaterConfig heaterConf)
            : base(gcMonit, gcParam, gcCmd)
        {
            _heaterPort = portNo;
            // Keeps its own GCZHeaterConfig instance built from heaterConf rather than holding the
            // caller's object.
            _heaterConfig = new GCZHeaterConfig(heaterConf);
        }

        private string GetCommand(ParamCodeGCHeater id)
        {
            // Codes without a case here map to an empty string, which the parameter methods treat
            // as unsupported.
            string cmd = string.Empty;
            switch (id)
            {
                case ParamCodeGCHeater.GCHeat_Temp:
                    cmd = GetFwCmd.GetHeaterTemperatureCommand(_heaterPort);
                    break;
                case ParamCodeGCHeater.GCHeat_TempMax:
                    cmd = GetFwCmd.GetHeaterMaxTempCommand(_heaterPort);
                    break;
                case ParamCodeGCHeater.GCHeat_ProgITime:
                    cmd = GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand(_heaterPort);
                    break;
                default:
                    break;
            }
            return cmd;
        }

        #region IGCZHeater_ParameterOperationByCode メンバ

        public void SetParameter(ParamCodeGCHeater id, float value)
        {
            string cmd = GetCommand(id);
            // Unsupported codes are ignored instead of sending an empty command.
            if (string.IsNullOrEmpty(cmd) == true) { return; }

            this.SetValue<float>(cmd, value);
        }

        public float GetParameter(ParamCodeGCHeater id)
        {
            string cmd = GetCommand(id);
            // Unsupported codes read as 0.0 without an error, so a result of 0 does not by itself
            // show the code was mapped.
            if (string.IsNullOrEmpty(cmd) == true) { return 0.0F; }

            float value = this.GetValue<float>(cmd);
            return value;
        }

        public float MonitParameter(ParamCodeGCHeater id)
        {
            string cmd = GetCommand(id);
            if (string.IsNullOrEmpty(cmd) == true) { return 0.0F; }

            // Uses the monitor path, not the parameter read that GetParameter uses.
            float value = this.MonitValue<float>(cmd);
            return value;
        }

        public bool IsReadyMonitparameter(ParamCodeGCHeater id)
        {
            bool val = false;
            string cmd = string.Empty;
            ushort stat;
            ushort flag;
            switch (id)
            {
                case ParamCodeGCHeater.GCHeat_TempRdy:
                case ParamCodeGCHeater.GCHeat_Temp:
                    // Tests this port's bit in the shared FRDY word: with stat 6 and flag 4, 6 & 4
                    // = 4 and the result is true, while flag 8 gives false. Codes other than these
                    // two leave the result false.
                    cmd = "FRDY";
                    stat = this.MonitValue<ushort>(cmd);
                    flag = (ushort)NCBMTools.GetFRDYFlagValue(_heaterPort);
                    val = ((stat & flag) == 0) ? false : true;
                    break;
            }
            return val;
        }

        /// <summary>
        /// Sends nothing; programs are written row by row through SetTemperatureProgram.
        /// </summary>
        [Obsolete]
        public void SetProgram(ParamCodeGCHeater progCode, short row, float value)
        {
        }

        [Obsolete]
        public float GetProgram(ParamCodeGCHeater progCode, short row)
        {
            return 0.0f;
        }

        #endregion

        #region IDirectMode メンバ

        public void SetDirect()
        {
            this.SetDirectMode(true);
        }

        public void SetUndirect()
        {
            this.SetDirectMode(false);
        }

        public bool IsDirect()
        {
            return this.IsDirectMode();
        }

        #endregion

        #region IGCZInstrumentHeater メンバ

        public void HeaterOnOff(bool onOff)
        {
            // Read-modify-write of the shared ATMO word through the ForceDirect variants, changing
            // only this port's bit so the other heaters keep their state. For example, value 5
            // with flag 2 becomes 7 when turning on and stays 5 when turning off.
            string cmd = "ATMO";
            uint value = this.GetValue_ForceDirect<uint>(cmd);
            HeaterPortFlgs flgs = NCBMTools.HeaterPortToHeaterPortFlgs(_heaterPort);
            uint turnOn = (uint)flgs;
            if (onOff == true)
            {
                value |= turnOn;
            }
            else
            {
                value &= (~turnOn);
            }
            this.SetValue_ForceDirect<uint>(cmd, value);
        }

        public bool IsHeaterOn()
        {
            string cmd = "ATMO";
            // Reads ATMO through plain GetValue as a ushort, unlike the ForceDirect uint access in
            // HeaterOnOff; the flag is cast to ushort, so only its low 16 bits are tested.
            ushort value = this.GetValue<ushort>(cmd);
            HeaterPortFlgs flgs = NCBMTools.HeaterPortToHeaterPortFlgs(_heaterPort);
            if ((value & (ushort)flgs) != 0) { return true; }
            return false;
        }

        public void SetTemperature(float value)
        {
            string cmd = GetFwCmd.GetHeaterTemperatureCommand(_heaterPort);
            this.SetValue<float>(cmd, value);
        }

        public float GetTemperature()
        {
            string cmd = GetFwCmd.GetHeaterTemperatureCommand(_heaterPort);
            return this.GetValue<float>(cmd);
        }

        public float MonitTemperarture()
        {
            string cmd = GetFwCmd.GetHeaterTemperatureCommand(_heaterPort);
            return this.MonitValue<float>(cmd);
        }

        public bool IsReadyTemperature()
        {
            string cmd = "FRDY";
            // Same FRDY bit test as IsReadyMonitparameter, without the parameter-code switch.
            ushort ready = this.MonitValue<ushort>(cmd);
            ushort flag = (ushort)NCBMTools.GetFRDYFlagValue(_heaterPort);
            bool isready = ((ready & flag) == 0) ? false : true;
            return isready;
        }

        public void SetMaxTemperature(float value)
        {
            string cmd = GetFwCmd.GetHeaterMaxTempCommand(_heaterPort);
            this.SetValue<float>(cmd, value);
        }

        public float GetMaxTemperature()
        {
            string cmd = GetFwCmd.GetHeaterMaxTempCommand(_heaterPort);
            return this.GetValue<float>(cmd);
        }

        public bool IsTemperatureProgramAvailable
        {
            get
            {
                bool isenable = false;
                // Only these three ports accept temperature programs; every other port, including
                // None, reports false and makes the program methods throw.
                switch (_heaterPort)
                {
                    case HeaterPort.SatelliteOven:
                    case HeaterPort.INJ2:
                    case HeaterPort.AUX5:

                        isenable = true;
                        break;

                    // Others
                    default:
                        isenable = false;
                        break;
                }

                return isenable;
            }
        }

        public void SetTemperatureProgramInitHoldTime(float value)
        {
            // Guard shared by the four program methods, so nothing is sent for a port without
            // programs.
            if( this.IsTemperatureProgramAvailable == false ){
                throw new InvalidOperationException();
            }

            string cmd = GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand(_heaterPort);
            this.SetValue<float>(cmd, value);
        }

        public float GetTemperatureProgramInitHoldTime()
        {
            if( this.IsTemperatureProgramAvailable == false ){
                throw new InvalidOperationException();
            }

            string cmd = GetFwCmd.GetHeaterTemperatureProgramInitTimeCommand(_heaterPort);
            return this.GetValue<float>(cmd);
        }

        public void SetTemperatureProgram(short row, float rate, float finalValue, float holdTime)
        {
            if( this.IsTemperatureProgramAvailable == false ){
                throw new InvalidOperationException();
            }

            // Each row is three separate values, each with its own row-specific command, written
            // in order: rate, then final value, then hold time.
            string cmdRate = GetFwCmd.GetHeaterTemperatureProgramRateCommand(_heaterPort, row);
            string cmdFinalValue = GetFwCmd.GetHeaterTemperatureProgramFinalValueCommand(_heaterPort, row);
            string cmdHoldTime = GetFwCmd.GetHeaterTemperatureProgramHoldTimeCommand(_heaterPort, row);
            this.SetValue<float>(cmdRate, rate);
            this.SetValue<float>(cmdFinalValue, finalValue);
            this.SetValue<float>(cmdHoldTime, holdTime);
        }

        public void GetTemperatureProgram(short row, out float rate, out float finalValue, out float holdTime)
        {
            if( this.IsTemperatureProgramAvailable == false ){
                throw new InvalidOperationException();
            }

            string cmdRate = GetFwCmd.GetHeaterTemperatureProgramRateCommand(_heaterPort, row);
            string cmdFinalValue = GetFwCmd.GetHeaterTemperatureProgramFinalValueCommand(_heaterPort, row);
            string cmdHoldTime = GetFwCmd.GetHeaterTemperatureProgramHoldTimeCommand(_heaterPort, row);
            // Reads the same three row commands back in the order SetTemperatureProgram writes
            // them.
            rate = this.GetValue<float>(cmdRate);
            finalValue = this.GetValue<float>(cmdFinalValue);
            holdTime = this.GetValue<float>(cmdHoldTime);
        }

        #endregion
    }
}
