/*
 * Holds one heater's configuration in a fixed binary layout that can be marshaled to or from
 * unmanaged memory, with properties that turn the raw fields into a string and enum types. Field
 * declaration order defines the layout. The copy constructor duplicates every field, copying the
 * name bytes into this instance's own array.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// Sequential layout with 4-byte packing means that reordering, adding or retyping the private
    /// fields changes the marshaled byte layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Ansi)]
    public class GCZHeaterConfig
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _name = new byte[8];

        public string Name
        {
            get { return NCBMTools.BytesToString(_name); }
            set 
            {
                _name = NCBMTools.StringToBytes(value, 8);
                // Forces a zero into the last byte, so the stored name ends with a terminator even
                // when the text fills the buffer.
                _name[_name.Length - 1] = 0;
            }
        }

        private short _position;

        public short Position
        {
            get { return _position; }
            set { _position = value; }
        }

        private ushort _forUse;

        public HeaterUseType ForUse
        {
            get { return (HeaterUseType)Enum.ToObject(typeof(HeaterUseType), _forUse); }
            set { _forUse = (ushort)value; }
        }

        private short _portNo;

        public HeaterPort Port
        {
            get { return (HeaterPort)Enum.ToObject(typeof(HeaterPort), _portNo); }
            set { _portNo = (short)value; }
        }

        private short _unitType;

        public HeaterType UnitType
        {
            get { return (HeaterType)Enum.ToObject(typeof(HeaterType), _unitType); }
            set { _unitType = (short)value; }
        }

        private float _maxTemp;

        public float MaxTemp
        {
            get { return _maxTemp; }
            set { _maxTemp = value; }
        }
        public GCZHeaterConfig()
        {
        }
        public GCZHeaterConfig(GCZHeaterConfig src)
        {
            Buffer.BlockCopy(src._name, 0, _name, 0, _name.Length);
            _position = src._position;
            _forUse = src._forUse;
            _portNo = src._portNo;
            _unitType = src._unitType;
            _maxTemp = src._maxTemp;
        }
    }
}
