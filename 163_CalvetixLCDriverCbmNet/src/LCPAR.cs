using System;
using System.Linq;

namespace Calvetix.LCDriver.CbmNet
{
    /// <summary>
    /// LCPARを扱います。
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.BitConverter.ToUInt16(System.Byte[],System.Int32)")]
    public class LCPAR
    {
        /// <summary>
        /// Aポンプ流量、送液量
        /// </summary>
        public const short AFLOW = 0;

        /// <summary>
        /// Bポンプ流量、送液量
        /// </summary>
        public const short BFLOW = 1;

        /// <summary>
        /// Cポンプ流量、送液量
        /// </summary>
        public const short CFLOW = 2;

        /// <summary>
        /// Dポンプ流量、送液量
        /// </summary>
        public const short DFLOW = 3;

        /// <summary>
        /// Tポンプ流量、送液量
        /// </summary>
        public const short TFLOW = 4;

        /// <summary>
        /// OvenT(oC)
        /// </summary>
        public const short OVENT = 49;

        /// <summary>
        /// Maximum PressureA
        /// </summary>
        public const short PMAX = 61;

        /// <summary>
        /// Minimum PressureA
        /// </summary>
        public const short PMIN = 62;

        /// <summary>
        /// Tポンプ流量、送液量
        /// </summary>
        public const short TFLOW2 = 132;

        /// <summary>
        /// Oven温度 Ｂ
        /// </summary>
        public const short BOVENT = 176;

        /// <summary>
        /// Oven温度 Ｃ
        /// </summary>
        public const short COVENT = 177;

        /// <summary>
        /// Oven温度 D
        /// </summary>
        public const short DOVENT = 178;

        /// <summary>
        /// Tポンプ流量、送液量
        /// </summary>
        public const short TFLOW3 = 196;

        /// <summary>
        /// Tポンプ流量、送液量
        /// </summary>
        public const short TFLOW4 = 197;

        /// <summary>
        /// Maximum PressureB
        /// </summary>
        public const short BPMAX = 226;

        /// <summary>
        /// Minimum PressureB
        /// </summary>
        public const short BPMIN = 227;

        /// <summary>
        /// Maximum PressureC
        /// </summary>
        public const short CPMAX = 228;

        /// <summary>
        /// Minimum PressureC
        /// </summary>
        public const short CPMIN = 229;

        /// <summary>
        /// Maximum PressureD
        /// </summary>
        public const short DPMAX = 230;

        /// <summary>
        /// Minimum PressureD
        /// </summary>
        public const short DPMIN = 231;

        /// <summary>
        /// Oven Tech Width
        /// </summary>
        public const short CTOSEL = 277;

        /// <summary>
        /// Pump A to D maximum and minimum pressure codes; IsPressure depends on this list.
        /// </summary>
        private static readonly short[] PRESSCODES = new short[]
        {
            PMAX,
            PMIN,
            BPMAX,
            BPMIN,
            CPMAX,
            CPMIN,
            DPMAX,
            DPMIN
        };

        private byte[] _baData;

        /// <summary>
        /// default コンストラクタ
        /// </summary>
        public LCPAR()
        {
            // The record is the two-byte code at offset 0 and the float value at offset 2;
            // CreateFile copies these six bytes directly.
            this._baData = new byte[6];
        }

        /// <summary>
        /// ByteArrayを取得or設定します。
        /// </summary>
        public byte[] ByteArray
        {
            get
            {
                // The live array is returned, so changing it changes Code and Value.
                return this._baData;
            }
            set
            {
                // A value shorter than six bytes throws, and only the first six bytes of a longer
                // array are used.
                Array.Copy(value, 0, this._baData, 0, 6);
            }
        }

        /// <summary>
        /// パラメータコードを取得or設定します。
        /// </summary>
        public short Code
        {
            get
            {
                return BitConverter.ToInt16(this._baData, 0);
            }
            set
            {
                Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 0, sizeof(Int16));
            }
        }

        /// <summary>
        /// パラメータ値を取得or設定します。
        /// </summary>
        public float Value
        {
            get
            {
                return BitConverter.ToSingle(this._baData, 2);
            }
            set
            {
                Array.Copy(BitConverter.GetBytes(value), 0, this._baData, 2, sizeof(Single));
            }
        }

        /// <summary>
        /// Codeのパラメータ値が圧力に関するものならTrue
        /// </summary>
        public bool IsPressure
        {
            get
            {
                if (LCPAR.PRESSCODES.Contains(this.Code))
                {
                    return true;
                }
                return false;
            }
        }
    }
}
