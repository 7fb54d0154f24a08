/*
 * Holds a list of time-program steps and converts it to and from a byte layout: a 2-byte step
 * count, 2 bytes of padding, then one 12-byte record per step. SetBytes replaces the whole list
 * from a buffer, Append adds one step, and GetBytes rebuilds the buffer from the list. Both
 * SetBytes and Append keep _steps equal to the number of stored steps. Each step is a nested
 * OneLineData record that packs time, device, function code and value at offsets 0, 4, 6 and 8
 * with BitConverter, so it uses the machine's byte order.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace Calvetix.TalleDex.GC2Def.NCBM{//[MKM]致かれた時間プログラム
    /// <summary>
    /// 書式：
    /// Step数(Int16)   詰め物2Bytes
    /// その後に、次の時間プログラムデータ情報として記述する。
    /// Time            float
    /// Device(InstID)  pushort
    /// Func            pushort
    /// Value           float
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WSTimeProgramData{
        /// <summary>
        /// Step count written into the header by GetBytes.
        /// </summary>
        private Int16 _steps = 0;

        /// <summary>
        /// 時間プログラムデータのリストを返す。
        /// 配下は書き換えても元のListには反映されない。
        /// </summary>
        public List<OneLineData> GetDataList(){
            // A new list is returned, so callers can add or remove entries without touching
            // _listData; OneLineData is a class, so the items are the same objects and setting
            // their properties does change the stored steps.
            return new List<OneLineData>(_listData);
        }
        /// <summary>
        /// 時間プログラム情報を行として追加する。
        /// </summary>
        /// <param name="oneLineData"></param>
        public void Append(OneLineData oneLineData){
            _listData.Add(oneLineData);
            // The count is cast to Int16, so in an unchecked context more than 32767 steps would
            // wrap the count that GetBytes writes.
            _steps = (Int16)_listData.Count;
        }
        /// <summary>
        /// Byte配列から、自クラスへデータを移す
        /// </summary>
        /// <param name="bytes">時間プログラムバイト配列</param>
        public void SetBytes(byte[] bytes){
            // Old steps are dropped first so the list holds only what the buffer describes.
            _listData.Clear();
            // The count comes from bytes 0 and 1; bytes 2 and 3 are the padding skipped by the
            // offset below.
            _steps = BitConverter.ToInt16(bytes,0);
            int arrIndex = 0;
            for (int i = 0; i < _steps; i++){
                // Records follow the 4-byte header: step 0 at 4, step 1 at 16, step 2 at 28; a
                // buffer shorter than 4 + 12 × count makes BitConverter throw and leaves the list
                // partly filled.
                arrIndex = 4 + OneLineData.OneDataSize * i;
                OneLineData ol = new OneLineData();
                ol.SetBytes(bytes, arrIndex);
                _listData.Add(ol);
            }
        }
        /// <summary>
        /// バイト配列を返す
        /// </summary>
        public byte[] GetBytes(){
            // BitConverter writes in the machine's byte order, the same order SetBytes reads back.
            byte[] prms = BitConverter.GetBytes(_steps);
            // Two zero bytes keep the first record at offset 4, where SetBytes expects it.
            byte[] pad = new byte[2];

            List<byte> lst = new List<byte>();
            lst.AddRange(prms);
            lst.AddRange(pad);

            // With no steps, one default record with all fields zero is still written, so the
            // output is 16 bytes while the header count stays 0.
            if (_listData.Count > 0){
                for (int i = 0; i < _listData.Count; i++){
                    lst.AddRange(_listData[i].GetBytes());
                }
            }else{
                lst.AddRange(new OneLineData().GetBytes());
            }

            return lst.ToArray();
        }
        /// <summary>
        /// 時間プログラムデータを保持するためのデータリスト
        /// </summary>
        private List<OneLineData> _listData = new List<OneLineData>();

        /// <summary>
        /// 各行のデータを保持する型。
        /// プロパティで値を返す点、プロパティでの操作による変動を自行へ反映する点が
        /// 通常のstructと違う点である。
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        public class OneLineData{
            /// <summary>
            /// SetBytes and GetBytes both step by this size, so the fixed offsets 4, 6 and 8 must
            /// change together with it.
            /// </summary>
            public static int OneDataSize{
                get {return 12;} //float + InstID(pushort) + WSTimeProgramCode(pushort) + float
            }
            private float _time = 0.0f;
            public float Time{
                get{
                    return _time;
                }
                set{
                    _time = value;
                }
            }
			private ushort _device = 0;
            public ushort Device{
                get{
                    return _device;
                }
                set{
                    _device = value;
                }
            }
            /// <summary>
            /// Written as a 2-byte ushort through the cast in GetBytes.
            /// </summary>
            private WSTimeProgramCode _func = new WSTimeProgramCode();
            public WSTimeProgramCode Func{
                get{
                    return _func;
                }
                set{
                    _func = value;
                }
            }
            private float _value = 0.0f;
            public float Value{
                get{
                    return _value;
                }
                set{
                    _value = value;
                }
            }
            /// <summary>
            /// 自クラスのバイト配列を返す
            /// </summary>
            /// <returns>自クラスのバイト配列</returns>
            public byte[] GetBytes(){
                byte[] min = BitConverter.GetBytes(_time);
                byte[] device = BitConverter.GetBytes(_device);
                byte[] func = BitConverter.GetBytes((ushort)_func);
                byte[] val = BitConverter.GetBytes(_value);
                // Filled by BlockCopy at fixed offsets from arrays of 4, 2, 2 and 4 bytes, which
                // cover all 12 bytes.
                byte[] ret = new byte[OneLineData.OneDataSize];

                System.Buffer.BlockCopy(min,0,ret,0,min.Length);
                System.Buffer.BlockCopy(device,0,ret,4,device.Length);
                System.Buffer.BlockCopy(func,0,ret,6,func.Length);
                System.Buffer.BlockCopy(val,0,ret,8,val.Length);

                return ret;
            }
            /// <summary>
            /// Byte配列を自クラスにする
            /// </summary>
            /// <param name="bytes">バイト配列</param>
            /// <param name="startIndex">スタートインデックス</param>
            public void SetBytes(byte[] bytes, int startIndex){
                // Reads from the same offsets that GetBytes writes: 0, 4, 6 and 8 past startIndex.
                _time = BitConverter.ToSingle(bytes, startIndex);
                _device = BitConverter.ToUInt16(bytes,startIndex+4);
                ushort funcCode = BitConverter.ToUInt16(bytes,startIndex+6);
                // Enum.ToObject accepts numbers that have no named member, so an unknown function
                // code is kept as a plain value rather than rejected.
                _func = (WSTimeProgramCode)Enum.ToObject(typeof(WSTimeProgramCode),funcCode);
                _value = BitConverter.ToSingle(bytes,startIndex+8);
            }
        }
    }
}
