/*
 * Holds one snapshot of PDA monitor readings decoded from a 72-byte record of eighteen consecutive
 * 4-byte values. The properties are read-only, so values are set only by parsing: FromByteArray
 * fills a new object and SetByteArray refreshes an existing one. Seven fields are decoded as
 * signed integers and the other eleven as unsigned.
 */
using System;

#pragma warning disable 1591

namespace Calvetix.BELRARO.CBM20A.CbmNet
{
    //
    // convert from PCS_LC(C#) Ver1.0^^[CbMExtension]#\CBM_Netlib\PdaMonitors.cs  2014/09/13 Ver1.5
    //
    public class PdaMonitors {
        /// <summary>
        /// Eighteen fields of four bytes each, 18 × 4 = 72, so the record has no padding.
        /// </summary>
        private const int BASIZE      = 72;				// PdaMonitorsデータサイズ

        /// <summary>
        /// Fields are declared in record order, and each one's offset is four times its position,
        /// so _accTime sits at 68.
        /// </summary>
        private uint _d2ConstCurrent;
        private uint _d2LampVolt;
        private uint _d2HeatCurrent;
        private uint _wCurrent;
        private uint _wVolt;
        private int _cellTemp;
        private int _polychroTemp;
        private int _heatsink;
        private int _leakHeat;
        private int _leakRoom;
        private uint _d2AnodeVolt;
        private int _lampHouseTemp;
        private int _roomTemp;
        private uint _testInput;
        private uint _lampFanRpm;
        private uint _powerFanRpm;
        private uint _switch;
        private uint _accTime;

        public uint D2ConstCurrent {
            get { return _d2ConstCurrent; }
        }
        public uint D2LampVolt {
            get { return _d2LampVolt; }
        }
        public uint D2HeatCurrent {
            get { return _d2HeatCurrent; }
        }
        public uint WCurrent {
            get { return _wCurrent; }
        }				
        public uint WVolt {
            get { return _wVolt; }
        }				
        public int CellTemp {
            get { return _cellTemp;	}
        }				
        public int PolychroTemp {
            get { return _polychroTemp;	}
        }				
        public int Heatsink {
            get { return _heatsink;	}
        }				
        public int LeakHeat {
            get { return _leakHeat;	}
        }	
        public int LeakRoom {
            get { return _leakRoom;	}
        }	
        public uint D2AnodeVolt {
            get { return _d2AnodeVolt; }
        }		
        public int LampHouseTemp {
            get { return _lampHouseTemp;	}
        }
        public int RoomTemp {
            get { return _roomTemp;	}
        }				
        public uint TestInput {
            get { return _testInput; }
        }	
        public uint LampFanRpm {
            get { return _lampFanRpm; }
        }	

        public uint PowerFanRpm {
            get { return _powerFanRpm; }
        }
        public uint Switch {
            get { return _switch; }
        }		
        public uint AccTime {
            get { return _accTime; }
        }

        // ｱｸｾｽ::バイト列からのコンストラクト
        public static PdaMonitors FromByteArray(byte[] bytes, int index = 0) {
            // A null or short buffer returns an object whose fields are all zero.
            PdaMonitors ret = new PdaMonitors();
            ConvertFromByteArray(ret, bytes, index);
            return ret;
        }

        // ｱｸｾｽ::バイト列からのデータ転送
        public void SetByteArray(byte[] bytes, int index = 0) {
            // Refreshes this instance; with fewer than 72 bytes from index the previous readings
            // are kept.
            ConvertFromByteArray(this, bytes, index);
        }

        /// <summary>
        /// Reads the fields in declaration order, advancing i by 4 each time, only when at least 72
        /// bytes follow index; otherwise it returns silently.
        /// </summary>
        private static void ConvertFromByteArray (PdaMonitors obj, byte[] bytes, int index = 0) {
			var bLen = 0;
			if (bytes != null) { bLen = bytes.Length - index; }
            if (bLen >= BASIZE) {
                int i = index;
	            obj._d2ConstCurrent = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._d2LampVolt = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._d2HeatCurrent = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._wCurrent = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._wVolt = BitConverter.ToUInt32(bytes, i);
                i += 4;
                // From offset 20 the next five fields are read signed, so 0xFFFFFFFF gives -1
                // instead of 4294967295.
                obj._cellTemp = BitConverter.ToInt32(bytes, i);
                i += 4;
                obj._polychroTemp = BitConverter.ToInt32(bytes, i);
                i += 4;
                obj._heatsink = BitConverter.ToInt32(bytes, i);
                i += 4;
                obj._leakHeat = BitConverter.ToInt32(bytes, i);
                i += 4;
                obj._leakRoom = BitConverter.ToInt32(bytes, i);
                i += 4;
                // Back to unsigned at offset 40; the two fields after it, at 44 and 48, are signed
                // again.
                obj._d2AnodeVolt = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._lampHouseTemp = BitConverter.ToInt32(bytes, i);
                i += 4;
                obj._roomTemp = BitConverter.ToInt32(bytes, i);
                i += 4;
                obj._testInput = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._lampFanRpm = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._powerFanRpm = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._switch = BitConverter.ToUInt32(bytes, i);
                i += 4;
                obj._accTime = BitConverter.ToUInt32(bytes, i);
                // This last step leaves i at index + 72, the end of the record; i is not used
                // afterwards.
                i += 4;
            }
        }
    }
}
#pragma warning restore 1591
