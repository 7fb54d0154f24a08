/*
 * Converts between big-endian unsigned byte arrays and System.Numerics.BigInteger so that modular
 * exponentiation can run on them. The result is then turned back into a big-endian array without
 * leading zero bytes.
 */
using System;
using System.Numerics;

namespace Calvetix.LCDriver.ConnectionKeyCreator {
    /// <summary>
    /// 符号なし多倍長整数(バイト列は上位バイトが先頭)。演算は System.Numerics.BigInteger で行う。
    /// </summary>
    public class BigIntegerEx {
        private readonly BigInteger _value;

        private BigIntegerEx(BigInteger value) {
            _value = value;
        }
        /// <summary>
        /// 上位バイトが先頭のバイト列から作る。
        /// </summary>
        public BigIntegerEx(Byte[] data) {
            // BigInteger reads bytes as little-endian two's complement, so the bytes are reversed
            // and a zero top byte is left in place. For example, {0x80} becomes {0x80, 0x00},
            // which is 128 rather than -128.
            Byte[] le = new Byte[data.Length + 1];  // 末尾の0で符号なしとして扱う
            for (int i = 0; i < data.Length; i++) {
                le[i] = data[data.Length - 1 - i];
            }
            _value = new BigInteger(le);
        }
        /// <summary>
        /// (this ^ exponent) mod modulus
        /// </summary>
        public BigIntegerEx ModPower(BigIntegerEx exponent, BigIntegerEx modulus) {
            return new BigIntegerEx(BigInteger.ModPow(_value, exponent._value, modulus._value));
        }
        /// <summary>
        /// 上位バイトが先頭のバイト列(先頭の0は付けない)。
        /// </summary>
        public Byte[] GetByte() {
            Byte[] le = _value.ToByteArray();
            int n = le.Length;
            // Drops the sign byte that ToByteArray adds for values like 128, so {0x80, 0x00} gives
            // {0x80}. It always keeps one byte, so zero gives {0x00}.
            while (1 < n && le[n - 1] == 0) {
                n--;
            }
            Byte[] be = new Byte[n];
            for (int i = 0; i < n; i++) {
                be[i] = le[n - 1 - i];
            }
            return be;
        }
    }
}
