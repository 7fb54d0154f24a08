using System;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// PDA method parameters. <para/>
    /// PDAメソッドパラメータ.
    /// </summary>
    public class PdaMethod_M20A : ICloneable
    {
        #region private property

        /// <summary>
        /// Number of bytes. <para/>
        /// バイト数.
        /// </summary>
        private const int BASIZE = 64;

        /// <summary>
        /// Oven temperature. <para/>
        /// オーブン温度.
        /// </summary>
        private int _cellTemp = 40;

        /// <summary>
        /// Lamp setting. <para/>
        /// ランプ設定.
        /// </summary>
        private int _lampSwitch = 3;

        /// <summary>
        /// Time between [Stop] instruction acquisition completion. <para/>
        /// [ストップ]指示受領後停止までの時間.
        /// </summary>
        private int _stopTime = 360000;

        /// <summary>
        /// 'Response' for analog setting. <para/>
        /// アナログ設定の「応答」.
        /// </summary>
        private uint _response = 2000;

        /// <summary>
        /// 'Sampling' for analog setting. <para/>
        /// アナログ設定の「サンプリング」.
        /// </summary>
        private uint _samplingRate = 640;

        /// <summary>
        /// Polarity of analog. <para/>
        /// アナログの極性.
        /// </summary>
        private int[] _analogPolarity = new int[] { 1, 1, 1, 1 };

        /// <summary>
        /// Analog range. <para/>
        /// アナログレンジ.
        /// </summary>
        private int[] _analogRange = new int[] { 2, 2, 2, 2 };

        /// <summary>
        /// Analog wavelength. <para/>
        /// アナログ波長.
        /// </summary>
        private int[] _analogWaveCenter = new int[] { 254, 254, 254, 254 };

        /// <summary>
        /// Analog frequency setting table. <para/>
        /// アナログ頻度設定テーブル.
        /// </summary>
        private int[] _analogBand = new int[] { 4, 4, 4, 4 };

        /// <summary>
        /// Analog reference setting. <para/>
        /// アナログリファレンス設定.
        /// </summary>
        private int _analogRefSw;

        /// <summary>
        /// In the analog reference wavelength. <para/>
        /// アナログリファレンス波長.
        /// </summary>
        private int _analogRefWave = 350;

        /// <summary>
        /// Analog reference band. <para/>
        /// アナログリファレンス帯域.
        /// </summary>
        private int _analogRefBand = 20;
        /// <summary>
        /// Slit width. <para/>
        /// スリット幅.
        /// </summary>
        private int _slitWidth = 1;
        #endregion

        #region public property

        /// <summary>
        /// Slit width. <para/>
        /// スリット幅.
        /// </summary>
        public int SlitWidth
        {
            // The setters do not check range. Each value is cut to 16 bits when written, except
            // StopTime, which is written as 32 bits.
            get { return _slitWidth; }
            set { _slitWidth = value; }
        }

        /// <summary>
        /// Oven temperature. <para/>
        /// オーブン温度.
        /// </summary>
        public int CellTemp
        {
            get { return _cellTemp; }
            set { _cellTemp = value; }
        }
        /// <summary>
        /// Time between [Stop] instruction acquisition completion. <para/>
        /// [ストップ]指示受領後停止までの時間.
        /// </summary>
        public int StopTime
        {
            get { return _stopTime; }
            set { _stopTime = value; }
        }

        /// <summary>
        /// Lamp setting. <para/>
        /// ランプ設定.
        /// </summary>
        public int LampSwitch
        {
            get { return _lampSwitch; }
            set { _lampSwitch = value; }
        }

        /// <summary>
        /// Analog wavelength. <para/>
        /// アナログ波長.
        /// </summary>
        public int[] AnalogWaveCenter
        {
            // These getters return the arrays held by the object, so writing into them changes
            // this method directly. Each array needs at least 4 elements for serialization.
            get { return _analogWaveCenter; }
        }

        /// <summary>
        /// 'Response' for analog setting. <para/>
        /// アナログ設定の「応答」.
        /// </summary>
        public uint Response
        {
            get { return _response; }
            set { _response = value; }
        }

        /// <summary>
        /// 'Sampling' for analog setting. <para/>
        /// アナログ設定の「サンプリング」.
        /// </summary>
        public uint SamplingRate
        {
            get { return _samplingRate; }
            set { _samplingRate = value; }
        }

        /// <summary>
        /// Polarity of analog. <para/>
        /// アナログの極性.
        /// </summary>
        public int[] AnalogPolarity
        {
            get { return _analogPolarity; }
        }

        /// <summary>
        /// Analog frequency setting table. <para/>
        /// アナログ頻度設定テーブル.
        /// </summary>
        public int[] AnalogBand
        {
            get { return _analogBand; }
        }

        /// <summary>
        /// Analog range. <para/>
        /// アナログレンジ.
        /// </summary>
        public int[] AnalogRange
        {
            get { return _analogRange; }
        }

        /// <summary>
        /// Analog reference setting. <para/>
        /// アナログリファレンス設定.
        /// </summary>
        public int AnalogRefSw
        {
            get { return _analogRefSw; }
            set { _analogRefSw = value; }
        }

        /// <summary>
        /// In the analog reference wavelength. <para/>
        /// アナログリファレンス波長.
        /// </summary>
        public int AnalogRefWave
        {
            get { return _analogRefWave; }
            set { _analogRefWave = value; }
        }

        /// <summary>
        /// Analog reference band. <para/>
        /// アナログリファレンス帯域.
        /// </summary>
        public int AnalogRefBand
        {
            get { return _analogRefBand; }
            set { _analogRefBand = value; }
        }
        #endregion

        #region constructors

        /// <summary>
        /// Class constructor. <para/>
        /// クラスのコンストラクタ.
        /// </summary>
        public PdaMethod_M20A() { }

        /// <summary>
        /// Protected Constructor. This is prepared Clone. <para/>
        /// [protected]コンストラクタ.Cloneの為に用意.
        /// </summary>
        /// <param name="obj">
        /// Copy. <para/>
        /// 複製元.
        /// </param>
        protected PdaMethod_M20A(PdaMethod_M20A obj)
        {
            this._slitWidth = obj._slitWidth;
            this._cellTemp = obj._cellTemp;
            this._lampSwitch = obj._lampSwitch;
            this._stopTime = obj._stopTime;
            this._response = obj._response;
            this._samplingRate = obj._samplingRate;
            // Copies the arrays so the clone and the source never share analog settings.
            this._analogPolarity = (int[])obj._analogPolarity.Clone();
            this._analogRange = (int[])obj._analogRange.Clone();
            this._analogWaveCenter = (int[])obj._analogWaveCenter.Clone();
            this._analogBand = (int[])obj._analogBand.Clone();
            this._analogRefSw = obj._analogRefSw;
            this._analogRefWave = obj._analogRefWave;
            this._analogRefBand = obj._analogRefBand;
        }
       
        #endregion

        #region public method

        /// <summary>
        /// Generate PdaMethod_M20A from byte array. <para/>
        /// バイト配列からPdaMethod_M20Aを生成します.
        /// </summary>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        /// <returns>
        /// Generated parameters. <para/>生成したパラメータ.
        /// </returns>
        public static PdaMethod_M20A FromByteArray(byte[] bytes, int index = 0)
        {
            // If the input is null or too short, the object keeps its defaults, for example a cell
            // temperature of 40 and wavelengths of 254.
            PdaMethod_M20A param = new PdaMethod_M20A();
            ConvertFromByteArray(param, bytes, index);

            return param;
        }

        /// <summary>
        /// method parameter DeepCopy. <para/>
        /// メソッドパラメータ DeepCopy.
        /// </summary>
        /// <param name="obj">
        /// Copy. <para/>
        /// 複製.
        /// </param>
        public void Set(PdaMethod_M20A obj)
        {
            // obj and its four arrays must not be null. The arrays are copied, so later changes to
            // obj do not affect this object.
            this._slitWidth = obj._slitWidth;
            this._cellTemp = obj._cellTemp;
            this._lampSwitch = obj._lampSwitch;
            this._stopTime = obj._stopTime;
            this._response = obj._response;
            this._samplingRate = obj._samplingRate;
            this._analogPolarity = (int[])obj._analogPolarity.Clone();
            this._analogRange = (int[])obj._analogRange.Clone();
            this._analogWaveCenter = (int[])obj._analogWaveCenter.Clone();
            this._analogBand = (int[])obj._analogBand.Clone();
            this._analogRefSw = obj._analogRefSw;
            this._analogRefWave = obj._analogRefWave;
            this._analogRefBand = obj._analogRefBand;
        }

        /// <summary>
        /// Generate self from byte array. <para/>
        /// 自身をバイト配列から生成します.
        /// </summary>
        /// <param name="bytes">
        /// Byte array. <para/>
        /// バイト配列.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        public void SetByteArray(byte[] bytes, int index = 0)
        {
            // If the input is null or too short, nothing changes. A valid input overwrites the
            // existing arrays in place, not by replacing them.
            ConvertFromByteArray(this, bytes, index);
        }

        /// <summary>
        /// Generate byte array from self. <para/>
        /// 自身からバイト配列を生成します.
        /// </summary>
        /// <returns>
        /// Generated byte array. <para/>生成したバイト配列.
        /// </returns>
        public byte[] ToByteArray()
        {
           
            // BASIZE is 64, but the fields end at byte 52. Bytes 52 to 63 are left as zero.
            byte[] bytes = new byte[BASIZE];
            ConvertToByteArray(this, bytes, 0);

            return bytes;
        }

        /// <summary>
        /// Set byte array from self. <para/>
        /// 自身からバイト配列へセットします.
        /// </summary>
        /// <param name="bytes">
        /// Set destination. <para/>
        /// セット先.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>
        /// 開始位置.
        /// </param>
        public void ToByteArray(byte[] bytes, int index = 0)
        {
            ConvertToByteArray(this, bytes, index);
        }

        #endregion

        #region PdaMethod_M20A private method

        /// <summary>
        /// Shared processing that generates PdaMethod_M20A class from byte array. <para/>
        /// バイト配列からPdaMethod_M20Aクラスを生成する共有処理.
        /// </summary>
        /// <param name="obj">Save destination. <para/>Set destination.</param>
        /// <param name="bytes">
        /// Byte array. <para/>Byte array.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>Start point.
        /// </param>
        private static void ConvertFromByteArray(PdaMethod_M20A obj, byte[] bytes, int index = 0)
        {
            int len = 0;
            if (bytes != null)
            {
                len = bytes.Length - index;
            }

            // Needs 64 bytes even though only the first 52 are read.
            if (len >= BASIZE) 
            {
                
                //slit
                obj._slitWidth = BitConverter.ToUInt16(bytes, index);
                //cell
                obj._cellTemp = BitConverter.ToUInt16(bytes, index + 2);
                //stop time
                obj._stopTime = BitConverter.ToInt32(bytes, index + 4);
                //lamp
                obj._lampSwitch = BitConverter.ToUInt16(bytes, index + 8);

                //analog
                obj._analogWaveCenter[0] = BitConverter.ToUInt16(bytes, index + 10);
                obj._analogWaveCenter[1] = BitConverter.ToUInt16(bytes, index + 12);
                obj._analogWaveCenter[2] = BitConverter.ToUInt16(bytes, index + 14);
                obj._analogWaveCenter[3] = BitConverter.ToUInt16(bytes, index + 16);

                // Response and SamplingRate take 16 bits each here, even though the properties are
                // uint, so values above 65535 do not survive a write and read.
                obj._response = BitConverter.ToUInt16(bytes, index + 18);
                obj._samplingRate = BitConverter.ToUInt16(bytes, index + 20);

                // Polarity is read as signed, so values from -32768 to 32767 come back unchanged.
                obj._analogPolarity[0] = BitConverter.ToInt16(bytes, index + 22);
                obj._analogPolarity[1] = BitConverter.ToInt16(bytes, index + 24);
                obj._analogPolarity[2] = BitConverter.ToInt16(bytes, index + 26);
                obj._analogPolarity[3] = BitConverter.ToInt16(bytes, index + 28);

                obj._analogBand[0] = BitConverter.ToUInt16(bytes, index + 30);
                obj._analogBand[1] = BitConverter.ToUInt16(bytes, index + 32);
                obj._analogBand[2] = BitConverter.ToUInt16(bytes, index + 34);
                obj._analogBand[3] = BitConverter.ToUInt16(bytes, index + 36);

                obj._analogRange[0] = BitConverter.ToUInt16(bytes, index + 38);
                obj._analogRange[1] = BitConverter.ToUInt16(bytes, index + 40);
                obj._analogRange[2] = BitConverter.ToUInt16(bytes, index + 42);
                obj._analogRange[3] = BitConverter.ToUInt16(bytes, index + 44);

                // The reference fields are stored in the order wave, band, switch, which differs
                // from the field order in the class.
                obj._analogRefWave = BitConverter.ToUInt16(bytes, index + 46);
                obj._analogRefBand = BitConverter.ToUInt16(bytes, index + 48);
                obj._analogRefSw = BitConverter.ToUInt16(bytes, index + 50);
            }
        }

        /// <summary>
        /// Shared processing that generates byte array from PdaMethod_M20A classes. <para/>
        /// PdaMethod_M20Aクラスからバイト配列を生成する共有処理.
        /// </summary>
        /// <param name="obj">
        /// Save destination. <para/>Set destination.
        /// </param>
        /// <param name="bytes">
        /// Byte array. <para/>Byte array.
        /// </param>
        /// <param name="index">
        /// Start point. <para/>Start point.
        /// </param>
        private static void ConvertToByteArray(PdaMethod_M20A obj, byte[] bytes, int index = 0)
        {
            if ((obj == null) || (bytes == null))
            {
                // Throws for null input, unlike the reading path, which just leaves the object
                // unchanged.
                throw new ArgumentNullException();
            }

            if ((bytes.Length - index) < BASIZE)
            {
                // Needs 64 bytes free from index, even though only 52 are written.
                throw new ArgumentException();
            }
            // Clearing first guarantees that the 12 unused bytes at the end are zero.
            Array.Clear(bytes, index, BASIZE);

            //slit
            Array.Copy(BitConverter.GetBytes((ushort)obj._slitWidth), 0, bytes, index, 2);
            //cell
            Array.Copy(BitConverter.GetBytes((ushort)obj._cellTemp), 0, bytes, index + 2, 2);
            //stop time
            Array.Copy(BitConverter.GetBytes((int)obj._stopTime), 0, bytes, index + 4, 4);
            //lamp
            Array.Copy(BitConverter.GetBytes((ushort)obj._lampSwitch), 0, bytes, index + 8, 2);

            //analog
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogWaveCenter[0]), 0, bytes, index + 10, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogWaveCenter[1]), 0, bytes, index + 12, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogWaveCenter[2]), 0, bytes, index + 14, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogWaveCenter[3]), 0, bytes, index + 16, 2);

            Array.Copy(BitConverter.GetBytes((ushort)obj._response), 0, bytes, index + 18, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._samplingRate), 0, bytes, index + 20, 2);

            // Written as signed 16-bit to match the ToInt16 reads in ConvertFromByteArray.
            Array.Copy(BitConverter.GetBytes((short)obj._analogPolarity[0]), 0, bytes, index + 22, 2);
            Array.Copy(BitConverter.GetBytes((short)obj._analogPolarity[1]), 0, bytes, index + 24, 2);
            Array.Copy(BitConverter.GetBytes((short)obj._analogPolarity[2]), 0, bytes, index + 26, 2);
            Array.Copy(BitConverter.GetBytes((short)obj._analogPolarity[3]), 0, bytes, index + 28, 2);

            Array.Copy(BitConverter.GetBytes((ushort)obj._analogBand[0]), 0, bytes, index + 30, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogBand[1]), 0, bytes, index + 32, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogBand[2]), 0, bytes, index + 34, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogBand[3]), 0, bytes, index + 36, 2);

            Array.Copy(BitConverter.GetBytes((ushort)obj._analogRange[0]), 0, bytes, index + 38, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogRange[1]), 0, bytes, index + 40, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogRange[2]), 0, bytes, index + 42, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogRange[3]), 0, bytes, index + 44, 2);

            // Keep these offsets in step with ConvertFromByteArray, or a write followed by a read
            // will not give back the same values.
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogRefWave), 0, bytes, index + 46, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogRefBand), 0, bytes, index + 48, 2);
            Array.Copy(BitConverter.GetBytes((ushort)obj._analogRefSw), 0, bytes, index + 50, 2);
        }

        #endregion
        #region ICloneable メンバ
        public object Clone()
        {
            // Makes a deep copy through the protected constructor, so the clone's arrays are
            // separate from this object's.
            return new PdaMethod_M20A(this);
        }

        #endregion
    }
}
