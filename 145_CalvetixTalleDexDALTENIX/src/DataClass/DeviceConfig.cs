/*
 * Holds one device's configuration in a fixed binary layout: sequential fields with Pack = 1 and
 * fixed-length byte arrays marshaled inline, 208 bytes in all. Properties turn the raw fields into
 * an enum, a flag and strings, passing each string field's own length to NCBMTools.
 * ExpandableObjectConverter lets a property grid show the object as an expandable node, and the
 * copy constructor fills a new instance from another one.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// デバイスコンフィグ構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceConfig
    {
        // DeviceUnitIDを設定する。
        public Unit_ID UnitID
        {
            get
            {
                // Enum.ToObject does not check that _deviceID names a defined Unit_ID member, so
                // unknown raw values come through as undefined enum values.
                return (Unit_ID)Enum.ToObject(typeof(Unit_ID), _deviceID);
            }
            set
            {
                _deviceID = (int)value;
            }
        }

        // 監視/制御するかどうか
        public bool UseFlag
        {
            get
            {
                // Only a stored 1 reads as true; 0, 2 or any other value reads as false.
                if (_use_flag == 1)
                    return true;
                return false;
            }
            set
            {
                // Writes only 1 or 0.
                _use_flag = (Int16)(value ? 1 : 0);
            }
        }

        // デバイス固有ハードウェア情報
        public Int16 Attrib
        {
            get { return _attrib; }
            set { _attrib = value; }
        }

        // 信号入力ポート
        public byte PortNo
        {
            get { return _portNo; }
            set { _portNo = value; }
        }

        // シリアルNo
        public string SerialNo
        {
            get { return NCBMTools.BytesToString(_serialNo); }
            // Each setter passes the same length as its field's SizeConst (16 here, then 8, 16, 32
            // and 32), which the fixed layout depends on.
            set { _serialNo = NCBMTools.StringToBytes(value, 16); }
        }

        // ROMバージョン
        public string ROMVersion
        {
            get { return NCBMTools.BytesToString(_romVersion); }
            set { _romVersion = NCBMTools.StringToBytes(value, 8); }
        }

        // ユーザーNo
        public string UserNo
        {
            get { return NCBMTools.BytesToString(_userNo); }
            set { _userNo = NCBMTools.StringToBytes(value, 16); }
        }

        // デバイス名。
        public string DeviceName
        {
            get { return NCBMTools.BytesToString(_deviceName); }
            set { _deviceName = NCBMTools.StringToBytes(value, 32); }
        }

        // 編集時に使用するデバイス名。
        public string EditableName
        {
            get { return NCBMTools.BytesToString(_editableName); }
            set { _editableName = NCBMTools.StringToBytes(value, 32); }
        }

        /// <summary>
        /// Returns the raw stored value; UnitID reads _deviceID instead.
        /// </summary>
        public UInt16 wUnitID
        {
            get { return _wUnitID; }
            set { _wUnitID = value; }
        }
        // デバイスの種類をあらわす値。
        private Int32 _deviceID;

        // 監視/制御するかどうか
        private Int16 _use_flag;

        // デバイス固有ハードウェア情報
        private Int16 _attrib;

        /// <summary>
        /// Sits in the layout between _attrib and _reserve3; no property exposes it, and the copy
        /// constructor does not copy it.
        /// </summary>
        private Int16 _attrib2;

        // リザーブ
        private Int16 _reserve3;

        // 信号入力ポート
        private byte _portNo;

        // リザーブ
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3,
        ArraySubType = System.Runtime.InteropServices.UnmanagedType.U1)]
        private Byte[] _reserve = new Byte[3];

        // シリアルNo
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] _serialNo = new byte[16];

        // ROMバージョン
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _romVersion = new byte[8];

        // ROMバージョン四つ全部
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _romVersion2 = new byte[8];
        /// <summary>
        /// Like _romVersion2 and _romVersion4, this array has no property and is reached only
        /// through marshaling and the copy constructor.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _romVersion3 = new byte[8];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        private byte[] _romVersion4 = new byte[8];

        // ユーザーNo
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        private byte[] _userNo = new byte[16];

        // デバイス名。
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _deviceName = new byte[32];

        // 編集時に使用するデバイス名。
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _editableName = new byte[32];

        /// <summary>
        /// These 32 bytes have no property but hold _wUnitID at offset 176 and _reserve2 at offset
        /// 178.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        private byte[] _unitModel = new byte[32];
        UInt16 _wUnitID;

        // リザーブ。
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30,
        ArraySubType = System.Runtime.InteropServices.UnmanagedType.I1)]
        private byte[] _reserve2 = new byte[30];

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceConfig()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src"></param>
        public DeviceConfig(DeviceConfig src)
        {
            _deviceID = src._deviceID;
            _use_flag = src._use_flag;
            _attrib = src._attrib;
            _reserve3 = src._reserve3;
            _portNo = src._portNo;
            // CopyTo and BlockCopy write into this instance's own arrays, so those arrays stay
            // separate from src; BlockCopy copies the destination length, 8 bytes.
            src._reserve.CopyTo(_reserve, 0);
            // Assigned by reference, so this instance and src share the same serial number array
            // until a setter assigns the field again; _userNo, _deviceName and _editableName below
            // are shared the same way.
            _serialNo = src._serialNo;
            Buffer.BlockCopy(src._romVersion, 0, _romVersion, 0, _romVersion.Length);
            Buffer.BlockCopy(src._romVersion2, 0, _romVersion2, 0, _romVersion2.Length);
            Buffer.BlockCopy(src._romVersion3, 0, _romVersion3, 0, _romVersion3.Length);
            Buffer.BlockCopy(src._romVersion4, 0, _romVersion4, 0, _romVersion4.Length);
            _userNo = src._userNo;
            _deviceName = src._deviceName;
            _editableName = src._editableName;
            _wUnitID = src._wUnitID;
            // Clone gives this instance its own array for the reserve bytes.
            _reserve2 = (byte[])src._reserve2.Clone();
        }
    }
}
