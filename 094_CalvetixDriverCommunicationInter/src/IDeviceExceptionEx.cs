/*
 * Wraps a device exception with a separate debug string and an optional reason code, and can
 * gather the debug strings of a whole chain of inner exceptions into one text block. Each
 * constructor turns a null or empty debug string into an empty string. Some constructors also copy
 * a result or reason value into HResult. Only the constructor that takes a reason sets ReasonValue
 * and marks it as specified. GetAllDebugString walks the InnerException chain from this exception
 * inward, then prints the collected strings innermost first between two marker lines.
 */
using System.Collections.Generic;
using System.Text;

namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// Exceptionに詳細情報を追加したもの
	/// </summary>
	public class IDeviceExceptionEx : IDeviceException
	{
		/// <summary>
		/// デバック用文字列
		/// </summary>
		public string DebugString { get => _debugString; private set => _debugString = value; }
		/// <summary>
		/// Never null after construction, because every constructor turns null into an empty
		/// string.
		/// </summary>
		private string _debugString = string.Empty;

		/// <summary>
		/// 理由の値
		/// タイムアウト判定などに用いる
		/// </summary>
		public IDeviceException.Reason ReasonValue { get => _reason; private set
			{
				_reason = value;
				// Setting ReasonValue also raises this flag, so callers can tell a real reason
				// from the default value.
				_isReasonSpecified = true;
			}
		}

		/// <summary>
		/// The constructors that take no reason leave this default in place with IsReasonSpecified
		/// false, so a caller checking for a timeout should test IsReasonSpecified first.
		/// </summary>
		private IDeviceException.Reason _reason = IDeviceException.Reason.PROT_E_UNEXPECTED;

		private bool _isReasonSpecified = false;
		/// <summary>
		/// ReasonValueがセットされているか
		/// </summary>
		public bool IsReasonSpecified => _isReasonSpecified;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="debugString">デバック用文字列</param>
		/// <param name="innerException">内部で発生した例外</param>
		public IDeviceExceptionEx(string debugString, System.Exception innerException) : base(debugString, innerException)
		{
			DebugString = string.IsNullOrEmpty(debugString) ? string.Empty : debugString;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="debugString">デバック用文字列</param>
		/// <param name="result">結果値</param>
		public IDeviceExceptionEx(string debugString, uint result) : base(debugString)
		{
			// unchecked keeps the bit pattern rather than throwing on overflow; for example,
			// 0xFFFFFFFF becomes -1.
			HResult = unchecked((int)result);
			DebugString = string.IsNullOrEmpty(debugString) ? string.Empty : debugString;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="debugString">デバック用文字列</param>
		/// <param name="reason">理由</param>
		public IDeviceExceptionEx(string debugString, IDeviceException.Reason reason) : base(string.Format("{0} <Reason:{1}>", debugString, reason))
		{
			// The base message already carries the reason text, and HResult takes the reason's
			// numeric value.
			HResult = unchecked((int)reason);
			DebugString = string.IsNullOrEmpty(debugString) ? string.Empty : debugString;
			ReasonValue = reason;
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="debugString">デバック用文字列</param>
		public IDeviceExceptionEx(string debugString) : base(debugString)
		{
			DebugString = string.IsNullOrEmpty(debugString) ? string.Empty : debugString;
		}

		/// <summary>
		/// この例外と、この原因オリジナル(System.Exceptionクラスで内部で保持していると思われる)のdebugStringを全て連結したものを取得する
		/// </summary>
		/// <returns>全てのdebugString</returns>
		public string GetAllDebugString()
		{
			List<string> debugStringList = new List<string>();

			System.Exception e = this;
			while (e != null)
			{
				IDeviceExceptionEx deviceException = e as IDeviceExceptionEx;
				if (deviceException != null)
				{
					if (!string.IsNullOrEmpty(deviceException.DebugString))
					{
						debugStringList.Add(deviceException.DebugString);
					}
					else
					{
						// When the debug string is empty, the Message is used instead, behind a
						// tag so the two cases stay apart.
						debugStringList.Add("(No DebugString)" + deviceException.Message);
					}
				}
				else
				{
					// Plain exceptions in the chain are still listed, by their Message.
					debugStringList.Add("(Not IDeviceExceptionEx)" + e.Message);
				}
				e = e.InnerException;
			}

			// The list was filled outermost first; reversing it puts the root cause first. For
			// example, A wrapping B prints B, then A.
			debugStringList.Reverse();

			StringBuilder builder = new StringBuilder();
			builder.AppendLine("DebugString -->");
			foreach (string s in debugStringList)
			{
				builder.AppendLine(s);
			}
			builder.AppendLine("DebugString <--");

			return builder.ToString();
		}
	}
}
