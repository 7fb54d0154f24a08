/*
 * Holds one AFT unit's settings in a sequential, 4-byte-packed layout so the object can be
 * marshalled as a native block. The properties turn the stored shorts into enums and the name
 * bytes into a string. The copy constructor duplicates every field and builds its own
 * second-column config.
 */
using System;
using System.Runtime.InteropServices;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public class GCZAFTConfig
    {
        /// <summary>
        /// The private fields' order and sizes form the marshalled layout, so reordering or adding
        /// fields changes it; the name is an inline fixed 8-byte array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _name = new byte[8];
        private short _type;

        private short _apcPort;

        private short _registNum;
        /// <summary>
        /// With the parameterless constructor, each regist length starts at 0.5 and each inner
        /// diameter at 0.15.
        /// </summary>
        private float _regist1Len = 0.5f;
        private float _regist1Diam = 0.15f;
        private float _regist2Len = 0.5f;
        private float _regist2Diam = 0.15f;
        private float _regist3Len = 0.5f;
        private float _regist3Diam = 0.15f;

        private GCZColumnConfig _2ndColumn = new GCZColumnConfig();

        public GCZAFTConfig()
        {
        }

        public GCZAFTConfig(GCZAFTConfig src)
        {
            // Goes through the Name setter, so the copy gets its own byte array with the
            // terminator applied again.
            Name = src.Name;

            _type = src._type;
            _apcPort = src._apcPort;
            _registNum = src._registNum;
            _regist1Len = src._regist1Len;
            _regist1Diam = src._regist1Diam;
            _regist2Len = src._regist2Len;
            _regist2Diam = src._regist2Diam;
            _regist3Len = src._regist3Len;
            _regist3Diam = src._regist3Diam;

            // Builds a new GCZColumnConfig from the source's, so the copy does not share that
            // instance.
            _2ndColumn = new GCZColumnConfig(src._2ndColumn);
        }

        public string Name
        {
            get { return NCBMTools.BytesToString(_name); }
            set
            {
                _name = NCBMTools.StringToBytes(value, 8);
                // Forces the last byte to 0 so the stored name ends in a terminator; an 8-byte
                // array then leaves 7 bytes for text.
                _name[_name.Length-1] = 0;
            }
        }

        public AFTType AFTType
        {
            // Enum.ToObject does not validate, so a stored value with no matching AFTType member
            // comes back as that raw number.
            get { return (AFTType)Enum.ToObject(typeof(AFTType), _type); }
            set { _type = (short)value; }
        }

        public FlowPort_General APCPort
        {
            get { return (FlowPort_General)Enum.ToObject(typeof(FlowPort_General), _apcPort); }
            set { _apcPort = (short)value; }
        }

        public short RegistNum
        {
            get { return _registNum; }
            set { _registNum = value; }
        }

        public float Regist1Length
        {
            get { return _regist1Len; }
            set { _regist1Len = value; }
        }

        public float Regist1InnerDiameter
        {
            get { return _regist1Diam; }
            set { _regist1Diam = value; }
        }

        public float Regist2Length
        {
            get { return _regist2Len; }
            set { _regist2Len = value; }
        }

        public float Regist2InnerDiameter
        {
            get { return _regist2Diam; }
            set { _regist2Diam = value; }
        }

        public float Regist3Length
        {
            get { return _regist3Len; }
            set { _regist3Len = value; }
        }

        public float Regist3InnerDiameter
        {
            get { return _regist3Diam; }
            set { _regist3Diam = value; }
        }

        public GCZColumnConfig SecondColumn
        {
            get { return _2ndColumn; }
            // Stores the given instance itself, unlike the copy constructor, which clones.
            set { _2ndColumn = value; }
        }
    }
}
