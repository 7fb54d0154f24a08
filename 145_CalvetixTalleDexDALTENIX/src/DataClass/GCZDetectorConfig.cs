/*
 * Holds one detector's configuration as a class with sequential layout so it can be marshaled to
 * and from a fixed binary block. Each value is stored as a raw byte array, short or float field,
 * and a public property converts it to a string, enum or Boolean on the way in and out. The copy
 * constructor clones an instance by reflecting over the writable properties. The Is… methods
 * answer which settings apply, based only on DetType or DetAPCType.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// Fields are marshaled in declaration order with packing 4, so adding, removing or reordering
    /// a field changes the binary layout. For example, _name takes bytes 0–7 and the five shorts
    /// end at offset 18, so _basePeriod is aligned to offset 20 after two bytes of padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public class GCZDetectorConfig
    {
        /// <summary>
        /// The fixed size of 8 must match the length passed to StringToBytes in the setter, or
        /// marshaling fails on a mismatched array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _name = new byte[8];
        public String Name
        {
            get { return NCBMTools.BytesToString(_name); }
            // After conversion, the last element of the returned array is forced to zero, so the
            // stored text always ends with a terminating zero byte.
            set
            {
                _name = NCBMTools.StringToBytes(value, 8);
                _name[_name.Length - 1] = 0;
            }
        }
        private short _position = 0;
        public Int16 Position
        {
            get { return _position; }
            set { _position = value; }
        }
        /// <summary>
        /// The enum-backed properties store their values as shorts. Enum.ToObject accepts any
        /// number, so a stored value with no matching enum member is still returned as that number
        /// cast to the enum, not rejected.
        /// </summary>
        private short _detType = 0;
        public GC2Def.Det_ID DetType
        {
            get { return (GC2Def.Det_ID)Enum.ToObject(typeof(GC2Def.Det_ID), _detType); }
            set { _detType = (short)value; }
        }
        private short _portNo = 0;
        public GC2Def.DetNo Port
        {
            get { return (GC2Def.DetNo)Enum.ToObject(typeof(GC2Def.DetNo), _portNo); }
            set { _portNo = (short)value; }
        }
        /// <summary>
        /// Only a stored 1 reads as true; any other stored value, such as 2 coming from a marshaled
        /// block, reads as false. The setter writes only 0 or 1.
        /// </summary>
        private short _existPowerControl = 0;
        public Boolean ExistPowerControl
        {
            get { return (_existPowerControl == 1) ? true : false; }
            set { _existPowerControl = (Boolean)value ? (short)1 : (short)0; }
        }
        private short _usePowerControl = 0;
        public Boolean UsePowerControl
        {
            get { return (_usePowerControl == 1) ? true : false; }
            set { _usePowerControl = (Boolean)value ? (short)1 : (short)0; }
        }
        private float _basePeriod = 0;
        /// <summary>
        /// The property exposes _basePeriod directly, with no conversion between the stored value
        /// and the returned value.
        /// </summary>
        public float BaseRate
        {
            get { return _basePeriod; }
            set { _basePeriod = value; }
        }
        private short _heaterPort = 0;
        public GC2Def.HeaterPort HeaterPort
        {
            get { return (GC2Def.HeaterPort)Enum.ToObject(typeof(GC2Def.HeaterPort), _heaterPort); }
            set { _heaterPort = (short)value; }
        }
        private float _heaterMaxTemp = 0;
        public float HeaterMaxTemp
        {
            get { return _heaterMaxTemp; }
            set { _heaterMaxTemp = value; }
        }
        private short _heaterUnitType = 0;
        public GC2Def.HeaterType HeaterUnitType
        {
            get { return (GC2Def.HeaterType)Enum.ToObject(typeof(GC2Def.HeaterType), _heaterUnitType); }
            set { _heaterUnitType = (short)value; }
        }
        private short _preheaterPort = 0;
        public GC2Def.HeaterPort PreheaterPort
        {
            get { return (GC2Def.HeaterPort)Enum.ToObject(typeof(GC2Def.HeaterPort), _preheaterPort); }
            set { _preheaterPort = (short)value; }
        }
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _preheaterName = new byte[8];
        public String PreheaterName
        {
            get { return NCBMTools.BytesToString(_preheaterName); }
            set
            {
                _preheaterName = NCBMTools.StringToBytes(value, 8);
                _preheaterName[_name.Length - 1] = 0;
            }
        }
        private float _preheaterMaxTemp = 0;
        public float PreheaterMaxTemp
        {
            get { return _preheaterMaxTemp; }
            set { _preheaterMaxTemp = value; }
        }
        private short _preheaterUnitType = 0;
        public GC2Def.HeaterType PreheaterUnitType
        {
            get { return (GC2Def.HeaterType)Enum.ToObject(typeof(GC2Def.HeaterType), _preheaterUnitType); }
            set { _preheaterUnitType = (short)value; }
        }
        /// <summary>
        /// Unlike the other fields, this one starts at a stored value of 6 rather than 0, so a new
        /// instance reports the CutOffFreq member numbered 6.
        /// </summary>
        private short _fileterTimeConst = 6;
        public GC2Def.CutOffFreq FilterTimeConst
        {
            get { return (GC2Def.CutOffFreq)Enum.ToObject(typeof(GC2Def.CutOffFreq), _fileterTimeConst); }
            set { _fileterTimeConst = (short)value; }
        }

        private short _interferenceFilter = 0;
        public GC2Def.InterferenceFilter InterferenceFilter
        {
            get { return (GC2Def.InterferenceFilter)Enum.ToObject(typeof(GC2Def.InterferenceFilter), _interferenceFilter); }
            set { _interferenceFilter = (short)value; }
        }

        private short _preamplifier = 0;
        public GC2Def.PreampX Preamprifier 
        { 
            get { return (GC2Def.PreampX)Enum.ToObject(typeof(GC2Def.PreampX), _preamplifier); }  
            set { _preamplifier = (short)value; }
        }
        private short _inputRange = 0;
        public GC2Def.InputRangeUnit InputRange
        {
            get { return (GC2Def.InputRangeUnit)Enum.ToObject(typeof(GC2Def.InputRangeUnit), _inputRange); }
            set { _inputRange = (short)value; }
        }
        private short _apcType = 0;
        public GC2Def.FlowUnitType DetAPCType
        {
            get { return (GC2Def.FlowUnitType)Enum.ToObject(typeof(GC2Def.FlowUnitType), _apcType); }
            set { _apcType = (short)value; }
        }
        private short _apcPort = 0;
        public GC2Def.DetAPCNo DetAPCPort
        {
            get { return (GC2Def.DetAPCNo)Enum.ToObject(typeof(GC2Def.DetAPCNo), _apcPort); }
            set { _apcPort = (short)value; }
        }
        private short _apcSlot = 0;
        public GC2Def.FlowIFSlotNoExternal DetAPCSlot
        {
            get { return (GC2Def.FlowIFSlotNoExternal)Enum.ToObject(typeof(GC2Def.FlowIFSlotNoExternal), _apcSlot); }
            set { _apcSlot = (short)value; }
        }
        private short _makeupGasType = 0;
        public GC2Def.CarGasType MakeupGasType
        {
            get { return (GC2Def.CarGasType)Enum.ToObject(typeof(GC2Def.CarGasType), _makeupGasType); }
            set { _makeupGasType = (short)value; }
        }
        private short _refGasType = 0;
        public GC2Def.CarGasType RefGasType
        {
            get { return (GC2Def.CarGasType)Enum.ToObject(typeof(GC2Def.CarGasType), _refGasType); }
            set { _refGasType = (short)value; }
        }
        private short _hePurifier = 0;
        public GC2Def.HPPort HePurifier
        {
            get { return (GC2Def.HPPort)Enum.ToObject(typeof(GC2Def.HPPort), _hePurifier); }
            set { _hePurifier = (short)value; }
        }
        private short _mode = 0;
        public GC2Def.DualMode Mode
        {
            get { return (GC2Def.DualMode)Enum.ToObject(typeof(GC2Def.DualMode), _mode); }
            set { _mode = (short)value; }
        }
        private short _makeupGasTypeR = 0;
        public GC2Def.CarGasType MakeupGasTypeR
        {
            get { return (GC2Def.CarGasType)Enum.ToObject(typeof(GC2Def.CarGasType), _makeupGasTypeR); }
            set { _makeupGasTypeR = (short)value; }
        }
        /// <summary>
        /// The copy constructor finds properties by reflection, so a new setting needs a public
        /// property with a setter to be carried over when an instance is copied.
        /// </summary>
        private float _ecdFrequency = 0;
        public float ECDFrequency
        {
            get { return _ecdFrequency; }
            set { _ecdFrequency = value; }
        }  


        /// <summary>
        /// This property has a getter only and ignores every field, so it always returns the enum
        /// default. Because it cannot be written, the copy constructor skips it.
        /// </summary>
        public GC2Def.DetAPCNo DetAPCPortR
        {
            get
            {
                return default(GC2Def.DetAPCNo);
            }         
        }

        /// <summary>
        /// Leaves every field at its initializer: empty 8-byte name buffers, zero for most numbers,
        /// and 6 for the filter value.
        /// </summary>
        public GCZDetectorConfig()
        {
        }
        /// <summary>
        /// Copies values through the public getters and setters rather than the raw fields, so the
        /// string and enum conversions run again on the copy. A null src makes the reflective
        /// GetValue call throw instead of producing an empty copy.
        /// </summary>
        public GCZDetectorConfig(GCZDetectorConfig src)
        {
            PropertyInfo[] infos = typeof(GCZDetectorConfig).GetProperties();
            foreach (PropertyInfo info in infos)
            {
                // Read-only properties are skipped, because calling SetValue on a property with no
                // setter would throw.
                if (info.CanWrite)
                {
                    object data = info.GetValue(src, null);
                    info.SetValue(this, data, null);
                }
            }
        }

        /// <summary>
        /// Checks the APC type rather than DetType. It is true for exactly six types, FID, FPD,
        /// ECD, FTD, SCD and TCD; for example, DAPC_FTD gives true and any other type gives false.
        /// </summary>
        public Boolean IsMakeupGasAvailable()
        {
            if ((this.DetAPCType == FlowUnitType.DAPC_FID) || (this.DetAPCType == FlowUnitType.DAPC_FPD) ||
                (this.DetAPCType == FlowUnitType.DAPC_ECD) || (this.DetAPCType == FlowUnitType.DAPC_FTD) ||
                (this.DetAPCType == FlowUnitType.DAPC_SCD) || (this.DetAPCType == FlowUnitType.DAPC_TCD))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Always returns false, whatever the configuration, so MakeupGasTypeR is never reported as
        /// usable.
        /// </summary>
        public Boolean IsMakeupGasRAvailable()
        {
            return false;
        }

        /// <summary>
        /// Only the FTD APC type has a reference gas, so RefGasType applies only to that type.
        /// </summary>
        public Boolean IsReferenceGasAvailable()
        {
            if (this.DetAPCType == FlowUnitType.DAPC_FTD)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Uses the detector ID, not the APC type, so a FID detector with any APC setting reports a
        /// preamplifier.
        /// </summary>
        public Boolean IsPreampAvailable()
        {
            if (this.DetType == Det_ID.FID)
                return true;
            else
                return false;
        }

        /// <summary>
        /// True for the two AD detector IDs, the voltage and current variants.
        /// </summary>
        public Boolean IsOtherDetector()
        {
            return (this.DetType == Det_ID.AD_V || this.DetType == Det_ID.AD_I);
        }
        /// <summary>
        /// Only AD_I has an input range, so an AD_V detector is "other" but gets no InputRange
        /// setting.
        /// </summary>
        public Boolean IsInputRangeAvailable()
        {
            if (this.DetType == Det_ID.AD_I)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Returns true for both ECD and BID, so callers treat a BID detector the same as an ECD
        /// one.
        /// </summary>
        public Boolean IsECD()
        {
            return (this.DetType == Det_ID.ECD || this.DetType == Det_ID.BID);
        }
        /// <summary>
        /// True only for an FTD detector ID, which is the one case where the InterferenceFilter
        /// setting applies.
        /// </summary>
        public Boolean IsInterferenceFilterAvailable()
        {
            return (this.DetType == Det_ID.FTD);
        }
    }
}
