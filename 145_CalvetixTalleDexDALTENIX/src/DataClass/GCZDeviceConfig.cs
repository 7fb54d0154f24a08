/*
 * Describes one device entry as a record that can be marshalled with sequential, 1-byte-packed
 * fields, so field order and array sizes set the byte image. The unit ID, use flag and fixed-size
 * text fields are kept in their native forms (int, short, byte arrays) and exposed as enum, bool
 * and string properties, with NCBMTools doing the byte/string conversion. A copy constructor fills
 * a new instance from an existing one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GCZDeviceConfig
    {
        private int _deviceID;
        public Unit_ID UnitID
        {
            // Enum.ToObject accepts any int, so a raw value with no named Unit_ID member still
            // comes back as a Unit_ID without throwing.
            get { return (Unit_ID)Enum.ToObject(typeof(Unit_ID), this._deviceID); }
            set { this._deviceID = (int)value; }
        }

        private short _use_flag;
        public bool UseFlag
        {
            get
            {
                // Only a stored value of exactly 1 reads as true; 0, 2 or -1 all read as false.
                return (_use_flag == 1) ? true : false;
            }
            set
            {
                // Writes 1 or 0, so values set through this property always round-trip.
                _use_flag = (value == true) ? ((short)1) : ((short)0);
            }
        }

        private short _attrib;
        public short Attrib
        {
            get { return _attrib; }
            set { _attrib = value; }
        }

        // attrib2
        private short _attrib2;

        private short _reserve3;
        private byte _portNo;
        public byte PortNo
        {
            get { return _portNo; }
            set { this._portNo = value; }
        }

         /// <summary>
         /// ByValArray fields must hold exactly SizeConst elements when marshalled, so each array
         /// here starts at its declared length.
         /// </summary>
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
        private byte[] _reserve = new byte[3];

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        private byte[] _serialNo = new byte[20];
        public string SerialNo
        {
            get { return NCBMTools.BytesToString(_serialNo); }
            // The length passed to StringToBytes is the same as the field's SizeConst of 20.
            set { this._serialNo = NCBMTools.StringToBytes(value, 20); }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _romVersion = new byte[32];
        public string ROMVersion
        {
            get { return NCBMTools.BytesToString(_romVersion); }
            set { this._romVersion = NCBMTools.StringToBytes(value, 32); }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] _userNo = new byte[16];
        public string UserNo
        {
            get { return NCBMTools.BytesToString(_userNo); }
            set { this._userNo = NCBMTools.StringToBytes(value, 16); }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _deviceName = new byte[32];
        public string DeviceName
        {
            get { return NCBMTools.BytesToString(_deviceName); }
            set { this._deviceName = NCBMTools.StringToBytes(value, 32); }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _editableName = new byte[32];
        public string EditableName
        {
            get { return NCBMTools.BytesToString(_editableName); }
            set { this._editableName = NCBMTools.StringToBytes(value, 32); }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _unitModel = new byte[32];

        private ushort _wUnitID;
        /// <summary>
        /// Stored separately from UnitID; setting one does not change the other.
        /// </summary>
        public ushort wUnitID
        {
            get { return (ushort)_wUnitID; }
            set { _wUnitID = value; }
        }

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26, ArraySubType = UnmanagedType.I1)]
        private byte[] _reserve2 = new byte[26];

        public GCZDeviceConfig()
        {
        }

        public GCZDeviceConfig(GCZDeviceConfig src)
        {
            _deviceID = src._deviceID;
            _use_flag = src._use_flag;
            _attrib = src._attrib;
            _reserve3 = src._reserve3;

            this._portNo = src._portNo;
            // CopyTo writes the source's bytes into this instance's own 3-byte array and throws if
            // the source array is longer.
            src._reserve.CopyTo(_reserve, 0);

            this._serialNo = src._serialNo;
            // Copies 32 bytes (this array's length) into this instance's own buffer; a source
            // array shorter than 32 throws ArgumentException.
            Buffer.BlockCopy(src._romVersion, 0, this._romVersion, 0, this._romVersion.Length);
            this._userNo = src._userNo;

            this._deviceName = src._deviceName;
            this._editableName = src._editableName;
            this._wUnitID = src._wUnitID;
            // Clone gives this instance its own 26-byte array.
            this._reserve2 = (byte[])src._reserve2.Clone();
        }
    }
}
