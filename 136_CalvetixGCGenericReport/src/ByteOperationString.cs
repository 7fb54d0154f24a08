/*
 * Measures, pads, wraps and slices a string by its byte count under Encoding.Default rather than
 * by its character count. GetLength gives the byte size that padding and wrapping compare against
 * a target width. GetSubString encodes the value, copies a byte range, and decodes byte prefixes
 * to map byte offsets back to character indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCGenericReport {
	/// <summary>
	/// Byte 単位での文字列の操作を行います。
	/// </summary>
	public class ByteOperationString {
		private string _value;

		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="value">初期化する文字列を指定します。</param>
		public ByteOperationString(string value) {
			_value = value;
		}
		
		/// <summary>
		/// 文字列を取得します。
		/// </summary>
		/// <returns>文字列を返します。</returns>
		public string GetValue() {
			return _value;
		}

		/// <summary>
		/// 指定されたオブジェクトのBYTE数を取得します。
		/// </summary>
		/// <returns>オブジェクトのBYTE数を返します。</returns>
		public int GetLength() {
			// Null and empty both measure 0 bytes.
			if (string.IsNullOrEmpty(_value)) {
				return 0;
			}
			var shiftJis = Encoding.Default;
			return shiftJis.GetByteCount(_value);
		}

		/// <summary>
		/// 左寄せ化した文字列のパディングを生成します。
		/// </summary>
		/// <param name="totalLength">生成したやりの指定したByte数を指定します。</param>
		/// <returns>左寄せ化した文字列のパディングを生成して返します。</returns>
		public string CreatePaddedLeft(int totalLength) {
			var builder = new StringBuilder();
			// Spaces go before the value, so a 3-byte value at width 5 gets two leading spaces. A
			// value already wider than the width comes back unchanged, not cut.
			builder.Append(GetEmptyString(totalLength - GetLength()));
			builder.Append(_value);
			return builder.ToString();
		}

		/// <summary>
		/// 右寄せ化した文字列のパディングを生成します。
		/// </summary>
		/// <param name="totalLength">生成したやりの指定したByte数を指定します。</param>
		/// <returns>右寄せ化した文字列のパディングを生成して返します。</returns>
		public string CreatePaddedRight(int totalLength) {
			var builder = new StringBuilder();
			builder.Append(_value);
			builder.Append(GetEmptyString(totalLength - GetLength()));
			return builder.ToString();
		}

		/// <summary>
		/// ラップした文字列を生成します。
		/// </summary>
		/// <param name="totalLength">生成したやりの指定したByte数を指定します。</param>
		/// <returns>ラップした文字列を生成して返します。</returns>
		public string CreateWrapped(int totalLength) {
			// Only a value strictly shorter than the width is returned as is, with no trailing
			// newline. A value that fits exactly goes through wrapping.
			if(GetLength() < totalLength) {
				return _value;
			}

			// Empty lines are dropped, so blank lines vanish from the wrapped result.
			var lines = _value.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

			var shiftJis = Encoding.Default;
			var stringList = new List<string>();
			foreach (var line in lines) {
				// Chunks are filled up to the byte width. For example, 25 single-byte characters
				// at width 10 make chunks of 10, 10 and 5.
				var chunk = new StringBuilder();
				var chunkBytes = 0;
				for(var idx = 0; idx < line.Length; idx++) {
					var charLength = char.IsSurrogatePair(line, idx) ? 2 : 1;
					var oneChar = line.Substring(idx, charLength);
					var charBytes = shiftJis.GetByteCount(oneChar);
					// The 0 < chunkBytes check puts a single character wider than the width into
					// its own chunk.
					if (0 < chunkBytes && totalLength < chunkBytes + charBytes) {
						stringList.Add(chunk.ToString());
						chunk.Length = 0;
						chunkBytes = 0;
					}
					chunk.Append(oneChar);
					chunkBytes += charBytes;
					// Skips the low surrogate, so a pair is measured and kept together.
					idx += charLength - 1;
				}
				if (0 < chunk.Length) { stringList.Add(chunk.ToString()); }
			}

			var wrappedBuilder = new StringBuilder();
			// AppendLine gives every chunk, the last included, a trailing newline.
			stringList.ForEach(oneString => wrappedBuilder.AppendLine(oneString));

			return wrappedBuilder.ToString();
		}

		/// <summary>
		/// 指定した開始位置と長さでサブ文字列を取得します。
		/// </summary>
		/// <param name="startByte">サブ文字列の開始位置のBYTE数を指定します。</param>
		/// <param name="lengthByte">サブ文字列の長さのBYTE数を指定します。</param>
		/// <param name="endByte">サブ文字列の終了位置のBYTE数を格納するパラメタを指定します。</param>
		/// <returns>サブ文字列を返します。</returns>
		public string GetSubString(int startByte, int lengthByte, out int endByte) {
			var strLength = GetLength();
			// A start at or past the last byte gives an empty result, with endByte equal to
			// startByte.
			if(strLength - 1 < startByte) {
				endByte = startByte;
				return string.Empty;
			}

			var endIndex = startByte + lengthByte;
			// For "abc" with startByte 1 and lengthByte 5, the range is clipped to 2 bytes.
			var lengthInByte = strLength < endIndex ? strLength - startByte : lengthByte;

			var shiftJis = Encoding.Default;
			var byteArray = shiftJis.GetBytes(_value);
			var targetArray = new byte[lengthInByte];
			Buffer.BlockCopy(byteArray, startByte, targetArray, 0, lengthInByte);
			var len = GetLengthInString(targetArray, shiftJis);
			// The character count decoded from the first startByte bytes is the start's character
			// index: 1 for "abc" at byte 1.
			var start = GetStartIndexInString(byteArray, startByte, shiftJis);

			// Keeps Substring inside the value when the decoded counts run past its length.
			if(_value.Length < start + len) {
				len = _value.Length - start;
			}
			var str = _value.Substring(0, start + len);
			// endByte is the inclusive index of the last byte taken; for the "abc" example it is
			// 2, and "bc" is returned.
			endByte = shiftJis.GetByteCount(str) - 1;
			return str.Substring(start);
		}
		
		private int GetLengthInString(byte[] targetArray, Encoding encoding) {
			var substr = encoding.GetString(targetArray);
			return substr.Length;
		}

		private int GetStartIndexInString(byte[] targetArray, int startByte, Encoding encoding) {
			if(startByte == 0) {
				return 0;
			}
			var substr = encoding.GetString(targetArray, 0, startByte);
			return substr.Length;
		}
	
		private string GetEmptyString(int number) {
			if(number <= 0) {
				return string.Empty;
			}
			return RepeatedStringFactory.Create(" ", number);
		}
	}
}
