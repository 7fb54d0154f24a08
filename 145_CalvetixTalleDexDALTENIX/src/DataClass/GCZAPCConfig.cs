/*
 * Marshal-ready classes describing an instrument configuration, plus a class for the sample to
 * inject. GCZAPCConfig, GCZColumnConfig and GCZLineInfo use sequential layout with 4-byte packing,
 * so field order and fixed array sizes decide the native layout. Each of them has a copy
 * constructor that copies arrays instead of sharing them. Enum-typed properties store their values
 * as shorts and convert back with Enum.ToObject. SampleInfo is a plain immutable value holder with
 * a blank-run test.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// One auxiliary APC (AP FLOW 1 to 18). Same layout rules as the other config blocks: the
    /// name occupies 8 bytes and enum values are kept as shorts.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public class GCZAPCConfig
    {
        /// <summary>
        /// Marshaled inline as a fixed 8-byte array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _name = new byte[8];
        private short _port;
        private short _slot;
        private short _unitType;
        private short _gasType;
        private short _forUse;
        private short _controlMode;

        public GCZAPCConfig()
        {
        }

        public GCZAPCConfig(GCZAPCConfig src)
        {
            // Copies the bytes into this instance's own array, so the two objects never share the
            // name buffer.
            Buffer.BlockCopy(src._name, 0, _name, 0, _name.Length);
            _port = src._port;
            _slot = src._slot;
            _unitType = src._unitType;
            _gasType = src._gasType;
            _forUse = src._forUse;
            _controlMode = src._controlMode;
        }

        public string Name
        {
            get { return NCBMTools.BytesToString(_name); }
            set
            {
                _name = NCBMTools.StringToBytes(value, 8);
                // The final byte of the returned buffer is zeroed, so the stored name always ends
                // in a zero byte.
                _name[_name.Length - 1] = 0;
            }
        }

        public FlowPort_General Port
        {
            // Enum.ToObject accepts any stored short, so a code with no matching member comes back
            // as an unnamed enum value rather than failing.
            get { return (FlowPort_General)Enum.ToObject(typeof(FlowPort_General), _port); }
            // Stored as a short to keep the 2-byte field in the native layout.
            set { _port = (short)value; }
        }

        public FlowIFVirtualPort Slot
        {
            get { return (FlowIFVirtualPort)Enum.ToObject(typeof(FlowIFVirtualPort), _slot); }
            set { _slot = (short)value; }
        }

        public FlowUnitType UnitType
        {
            get { return (FlowUnitType)Enum.ToObject(typeof(FlowUnitType), _unitType); }
            set { _unitType = (short)value; }
        }

        public CarGasType GasType
        {
            get { return (CarGasType)Enum.ToObject(typeof(CarGasType), _gasType); }
            set { _gasType = (short)value; }
        }

        public AddFlowUseType ForUse
        {
            get { return (AddFlowUseType)Enum.ToObject(typeof(AddFlowUseType), _forUse); }
            set { _forUse = (short)value; }
        }

        public AuxAPCControlMode ControlMode
        {
            get { return (AuxAPCControlMode)Enum.ToObject(typeof(AuxAPCControlMode), _controlMode); }
            set { _controlMode = (short)value; }
        }
    }

    /// <summary>
    /// The second column behind an AFT (length in m, inner diameter in mm, film in um).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public class GCZColumnConfig
    {
        /// <summary>
        /// Default values for a new instance; the copy constructor overwrites all three.
        /// </summary>
        private float _length = 30.0f;
        private float _innerDiameter = 0.32f;
        private float _filmThickness = 0.25f;

        public GCZColumnConfig()
        {
        }

        public GCZColumnConfig(GCZColumnConfig src)
        {
            _length = src._length;
            _innerDiameter = src._innerDiameter;
            _filmThickness = src._filmThickness;
        }
    }

    /// <summary>
    /// The two analysis lines and the added heaters and flows (low 16 bits port, high 16 bits
    /// unit type, as InstrumentZ packs them).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public class GCZLineInfo
    {
        /// <summary>
        /// Both line items are created up front, so Line1Item and Line2Item are not null on a new
        /// instance. Together with the two fixed arrays below, the declared order is the marshaled
        /// order.
        /// </summary>
        private GCZLineItem _line1Item = new GCZLineItem();
        private GCZLineItem _line2Item = new GCZLineItem();
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private uint[] _addHeater = new uint[8];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        private uint[] _addFlow = new uint[18];

        public GCZLineInfo()
        {
        }

        public GCZLineInfo(GCZLineInfo src)
        {
            // Deep copy: line items go through their copy constructor and the arrays are cloned,
            // so edits to the copy do not reach the source.
            _line1Item = new GCZLineItem(src._line1Item);
            _line2Item = new GCZLineItem(src._line2Item);
            _addHeater = (uint[])src._addHeater.Clone();
            _addFlow = (uint[])src._addFlow.Clone();
        }

        public GCZLineItem Line1Item
        {
            get { return _line1Item; }
            set { _line1Item = value; }
        }

        public GCZLineItem Line2Item
        {
            get { return _line2Item; }
            set { _line2Item = value; }
        }

        public uint[] AddHeater
        {
            // Returns the stored array itself, so changing its elements changes this instance.
            get { return _addHeater; }
            set { _addHeater = value; }
        }

        public uint[] AddFlow
        {
            get { return _addFlow; }
            set { _addFlow = value; }
        }

        public GCZLineItem GetLineItem(LineNo lineNo)
        {
            return (lineNo == LineNo.Line2) ? _line2Item : _line1Item;
        }

        public bool ExistLine(LineNo lineNo)
        {
            return GetLineItem(lineNo).LineExist;
        }
    }

    /// <summary>
    /// What one line injects: vial, volume, repeat count and the tag echoed in the schedule.
    /// A vial of 0 or less, or no volume, means a blank run.
    /// </summary>
    public class SampleInfo
    {
        private short _vialNo;
        private double _volume;
        private short _multiInjTimes;
        private uint _tag;

        public SampleInfo(short vialNo, double volume, short multiInjTimes, uint tag)
        {
            _vialNo = vialNo;
            _volume = volume;
            _multiInjTimes = multiInjTimes;
            _tag = tag;
        }

        public short VialNo
        {
            get { return _vialNo; }
        }

        public double Volume
        {
            get { return _volume; }
        }

        public short MultiInjTimes
        {
            get { return _multiInjTimes; }
        }

        public uint Tag
        {
            get { return _tag; }
        }

        public bool IsBlank
        {
            // A sample is blank when either the vial or the volume is not positive. Vial 3 with
            // volume 0.0 is blank, and vial 0 with volume 1.0 is blank, but vial 3 with 1.0 is
            // not. The repeat count and tag play no part.
            get { return _vialNo <= 0 || _volume <= 0.0; }
        }
    }
}
