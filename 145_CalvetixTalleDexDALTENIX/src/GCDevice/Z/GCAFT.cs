/*
 * Drives a unit's back-flush and APC pressure settings by turning the configured ports into
 * firmware command strings and reading or writing values through the base class's GetValue,
 * SetValue and MonitValue helpers. The constructor fixes two ports from the optional configs: the
 * APC port serves the APC methods, and the injection config's carrier port serves the back-flush
 * methods. When a port is None, the back-flush mode and time setters and SetAPCPressure (and so
 * SetBackFlushOffAPCPressure) return silently, and GetBackFlushMode returns false; the other
 * port-dependent methods throw InvalidOperationException. On/off state and readiness are per-port
 * bit flags within one command value, which is why APCOnOff reads, changes one bit and writes
 * back.
 */
using System;
using Calvetix.TalleDex.DALTENIX.Comn;
using Calvetix.TalleDex.GC2Def;

using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    class GCAFT : GCUnitBase , IGCZInstrumentAFT, IDirectMode, IGCZInstrumentAFT_BackFlush
    {
        AFTNo _aftNo;
        GCZAFTConfig _aftConfig;
        GCZAPCConfig _apcConfig;
        GCZInjectionPortConfig _lineInjConfig; 
        
        FlowPort_General _apcPort; 
        CARPort _lineInjCarPort;
     
        #region 初期化、開放
        /// <summary>
        /// A null config leaves the matching port at its enum's default value, and the method
        /// guards below compare that against None.
        /// </summary>
        public GCAFT(GCMonit gcMonit, GCParam gcParam, GCCmd gcCmd, AFTNo aftNo, GCZAFTConfig aftConfig,
            GCZAPCConfig apcConfig,GCZInjectionPortConfig lineInjConfig)
            : base(gcMonit, gcParam, gcCmd)
        {
            _aftNo = aftNo;
            _aftConfig = aftConfig;

            _apcConfig= apcConfig;
            if (_apcConfig != null)
            {
                _apcPort = _apcConfig.Port;
            }

            _lineInjConfig = lineInjConfig;
            if (_lineInjConfig != null)
            {
                _lineInjCarPort = _lineInjConfig.FlowPort;
            }

        }
        #endregion

        #region IGCZInstrumentAFT_BackFlush       
        public void SetBackFlushMode(bool on)
        {
            if (_lineInjCarPort == CARPort.None)
            {
                return;
            }

            string commandWrite = GetFwCmd.GetCarBackFlushModeCommand(_lineInjCarPort);
            // The mode is sent as a short 1 for on and 0 for off.
            short valueW = (short)(on ? 1 : 0);
            SetValue<short>(commandWrite, valueW);
        }

        public bool GetBackFlushMode()
        {
            if (_lineInjCarPort == CARPort.None)
            {
                return false;
            }

            string commandRead = GetFwCmd.GetCarBackFlushModeCommand(_lineInjCarPort);;
            short valueR = GetValue<short>(commandRead);
            

            // Only an exact 1 reads as on; any other value counts as off.
            if (valueR == 1)
            {
                return true;
            }

            return false;
        }

        public void SetBackFlushTime(float value)
        {
            if (_lineInjCarPort == CARPort.None)
            {
                return;
            }

            string commandWrite = GetFwCmd.GetCarBackFlushTimeCommand(_lineInjCarPort);
            SetValue<float>(commandWrite, value);
        }

        public float GetBackFlushTime()
        {
            if (_lineInjCarPort == CARPort.None)
            {
                throw new InvalidOperationException();
            }

            string commandRead = GetFwCmd.GetCarBackFlushTimeCommand(_lineInjCarPort);
            float valueR = GetValue<float>(commandRead);
            return valueR;
        }

        /// <summary>
        /// The back-flush-off pressure is the ordinary APC pressure setting, so this pair of
        /// methods and the APC pressure pair read and write the same value.
        /// </summary>
        public void SetBackFlushOffAPCPressure(float value)
        {
            SetAPCPressure(value);
        }

        public float GetBackFlushOffAPCPressure()
        {
            return GetAPCPressure(); 
        }

        public void SetBackFlushOnAPCPressure(float value)
        {
            if (_lineInjCarPort == CARPort.None)
            {
                throw new InvalidOperationException();
            }

            string commandWrite = GetFwCmd.GetCarBackFlushOnAPCPressureCommand(_lineInjCarPort);
            SetValue<float>(commandWrite, value);
        }

        public float GetBackFlushOnAPCPressure()
        {
             if (_lineInjCarPort == CARPort.None)
            {
                throw new InvalidOperationException();
            }

            string commandRead = GetFwCmd.GetCarBackFlushOnAPCPressureCommand(_lineInjCarPort);
            float valueR = GetValue<float>(commandRead);
            return valueR;
        }

        public void SetBackFlushOnInjPressure(float value)
        {
             if (_lineInjCarPort == CARPort.None)
            {
                throw new InvalidOperationException();
            }

            string commandWrite = GetFwCmd.GetCarBackFlushOnInjPressureCommand(_lineInjCarPort);
            SetValue<float>(commandWrite, value);
        }

        public float GetBackFlushOnInjPressure()
        {
 	        if (_lineInjCarPort == CARPort.None)
            {
                throw new InvalidOperationException();
            }

            string commandRead = GetFwCmd.GetCarBackFlushOnInjPressureCommand(_lineInjCarPort);
            float valueR = GetValue<float>(commandRead);
            return valueR;
        }

        public BackFlushStatus MonitBackFlushStatus()
        {
            // BFST is read before the port check, so the monitor read still happens when the
            // method then throws.
            int bfstRet = (int)_monit.GetValue<int>("BFST");

            if (_lineInjCarPort == CARPort.None)
            {
                throw new InvalidOperationException();
            }

            int checkBit = 0;
            // Each carrier port tests one bit of BFST; e.g. BFST 0x05 with Car3 tests 0x04 and
            // gives On, while with Car2 it tests 0x02 and gives Off. A port outside Car1 to Car4
            // leaves checkBit at 0, which always yields Off.
            switch (_lineInjCarPort)
            {
                case CARPort.Car1:
                    checkBit = 0x01;
                    break;
                case CARPort.Car2:
                    checkBit = 0x02;
                    break;
                case CARPort.Car3:
                    checkBit = 0x04;
                    break;
                case CARPort.Car4:
                    checkBit = 0x08;
                    break;
            }

            BackFlushStatus ret = BackFlushStatus.Off;
            if ((bfstRet & checkBit) != 0)
            {
                ret = BackFlushStatus.On;
            }

            return ret;
        }
        #endregion

        #region IDirectMode

        public void SetDirect()
        {
            // Direct mode is switched through the base class and does not depend on either port.
            SetDirectMode(true);
        }

        public void SetUndirect()
        {
            SetDirectMode(false);
        }

        public bool IsDirect()
        {
            return IsDirectMode(); 
        }
        #endregion

        #region IGCZInstrumentAFT

        public void SetAPCPressure(float value)
        {
            if (_apcPort == FlowPort_General.None)
            {
                return;
            }

            string commandWrite = GetFwCmd.GetAuxAPCPressCommand(_apcPort);
            SetValue<float>(commandWrite, value);
        }

        public float GetAPCPressure()
        {
            if (_apcPort == FlowPort_General.None)
            {
                throw new InvalidOperationException();
            }

            string commandRead = GetFwCmd.GetAuxAPCPressCommand(_apcPort);
            float valueR = GetValue<float>(commandRead);
            return valueR;
        }
        public float MonitAPCPressure()
        {
            if (_apcPort == FlowPort_General.None)
            {
                throw new InvalidOperationException();
            }

            string commandRead = GetFwCmd.GetAuxAPCPressCommand(_apcPort);
            float valueR = MonitValue<float>(commandRead);
            return valueR;
        }

        public void APCOnOff(bool onOff)
        {
            if (_apcPort == FlowPort_General.None)
            {
                throw new InvalidOperationException();
            }
            
            // The read-modify-write keeps the other ports' bits: with 0x0003 read and a flag of
            // 0x0004, turning on writes 0x0007, and turning off a flag of 0x0001 writes 0x0002.
            // Both the read and the write use the ForceDirect variants.
            string cmd = GetAPCOnOffCommand();
            uint valueR = GetValue_ForceDirect<uint>(cmd);
            uint apcFlag = NCBMTools.GetAuxAPCFlagValue(_apcPort);
            if (onOff)
            {
                valueR |= apcFlag;
            }
            else
            {
                valueR &= ~apcFlag;
            }
            SetValue_ForceDirect<uint>(cmd, valueR);
        }
        public bool IsAPCOnOff()
        {
            if (_apcPort == FlowPort_General.None)
            {
                throw new InvalidOperationException();
            }

            string cmd = GetAPCOnOffCommand();
            // Unlike APCOnOff, this reads through plain GetValue and tests the port's flag bit.
            uint valueR = GetValue<uint>(cmd);

            uint apcFlag = NCBMTools.GetAuxAPCFlagValue(_apcPort);
            if ((valueR & ((ushort)apcFlag)) != 0)
            {
                return true;
            }
            return false;
        }

        public bool IsAPCReady()
        {
            if (_apcPort == FlowPort_General.None)
            {
                throw new InvalidOperationException();
            }

            string cmd = string.Empty;
            // APC17 and APC18 report readiness in OPR2 and every other port in OPR1; a set flag
            // bit for the port means ready.
            if (_apcPort == FlowPort_General.AUX_APC17 ||
                _apcPort == FlowPort_General.AUX_APC18)
            {
                cmd = "OPR2";
            }
            else
            {
                cmd = "OPR1";
            }
            UInt16 retValue = MonitValue<UInt16>(cmd);

            UInt16 checkFlag = NCBMTools.GetAuxAPCFlagValue(_apcPort);
            bool ret = ((retValue & checkFlag) == 0) ? false : true;
            return ret;
        }

        string GetAPCOnOffCommand()
        {
            string ret = string.Empty;
            // Uses the same port split as IsAPCReady: APC17 and APC18 use OFO2, and the rest use
            // OFO1.
            if (_apcPort == FlowPort_General.AUX_APC17 ||
                _apcPort == FlowPort_General.AUX_APC18)
            {
                ret = "OFO2";
            }
            else
            {
                ret = "OFO1";
            }
            return ret;
        }

        #endregion
    }

}
