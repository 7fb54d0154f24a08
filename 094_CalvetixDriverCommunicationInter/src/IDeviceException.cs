/*
 * Turns device error codes into readable messages for an exception type. The Reason constructor
 * passes its code to GetMessageFromHR, which builds the text in one of three ways. For some codes
 * it uses the message of the .NET exception the runtime maps to the HRESULT. One code has a fixed
 * English string. Other codes are looked up in the system message table through FormatMessage.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// IDevice例外クラス
	/// </summary>
	public class IDeviceException : ApplicationException
	{
		/// <summary>
		/// エラー原因の列挙型
		/// </summary>
		public enum Reason : uint
		{
			/// <summary>エラー:制御乱れ</summary>
			PROT_E_TIMEOUT = 0x8004041D,
			/// <summary>エラー:制御乱れ</summary>
			PROT_E_RETRY_EXCEEDED = 0x800404D5,
			/// <summary>エラー:制御乱れ</summary>
			PROT_E_HARDWARE_ERROR = 0x80040039,
			/// <summary>エラー:制御乱れ</summary>
			PROT_E_BUSY = 0x800400AA,
			/// <summary>エラー:制御乱れ</summary>
			PROT_E_INVALID_CMD = 0x80040001,
			/// <summary>エラー:ユーザーがパラメータ指定を間違えた</summary>
			PROT_E_INVALID_PARAMETER = 0x80070057,
			/// <summary>エラー:ユーザーがハンドルを不正値にした</summary>
			PROT_E_INVALID_HANDLE = 0x80070006,
			/// <summary>エラー:制御乱れ</summary>
			PROT_E_NO_TARGET = 0x80040014,
			/// <summary>エラー:メモリ不足</summary>
			PROT_E_NO_MEMORY = 0x8007000E,
			/// <summary>エラー:ドライバー動作不良</summary>
			PROT_E_DRIVER_ERROR = 0x800407D1,
			/// <summary>エラー:制御乱れ</summary>
			PROT_E_INVALID_DATA = 0x8004000D,
			/// <summary>エラー:通信速度不足</summary>
			PROT_E_NOTENOUCH_SPEED = 0x80043E80,
			/// <summary>エラー:使用中のリソースに不正アクセス</summary>
			PROT_E_ACCESSDENIED = 0x80070005,
			/// <summary>エラー:未知のエラー</summary>
			PROT_E_UNEXPECTED = 0x8000FFFF,
			/// <summary>エラー:アボート動作による制御中断</summary>
			PROT_E_ABORT = 0x80004004,
			/// <summary>エラー:ソケットが指定時間内に送受信可能にならない</summary>
			SelectMode = 0x80044001,
			/// <summary>エラー:接続が切れていて送受信できない</summary>
			StoppedReceiving = 0x80044002,
			/// <summary>エラー:USBインターフェイス(接続デバイス)が無い</summary>
			USB_INTERFACE_ERROR = 0x80044003,
			/// <summary>エラー:受信データ不正</summary>
			USB_READ_ERROR = 0x80044004,
			/// <summary>エラー:引数不正(バッファサイズ不足)</summary>
			ARGUMENT_EXCEPTION = 0x80044005,
			/// <summary>エラー:GCがコマンドを実行しなかった</summary>
			GC_COMMAND_NOT_EXECUTED = 0x80044006,
		}

		/// <summary>
		/// Tells FormatMessage to read the message text from the system message table rather than
		/// from a caller-supplied source.
		/// </summary>
		const uint FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

		/// <summary>
		/// Its return value, the count of characters written, is ignored by GetWin32ErrorMessage.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern uint FormatMessage(
			uint dwFlags, IntPtr lpSource,
			uint dwMessageId, uint dwLanguageId,
			StringBuilder lpBuffer, int nSize, IntPtr Arguments);
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="message">エラーメッセージ</param>
		public IDeviceException(string message) : base( message )
		{
		}

		/// <summary>
		/// 既に捕捉された内部例外を使用して IDeviceException クラスの新しいインスタンスを初期化します。 
		/// </summary>
		/// <param name="message">エラーメッセージ。</param>
		/// <param name="innerException">このエラーの原因である例外。</param>
		public IDeviceException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// エラー原因を指定して IDeviceException クラスの新しいインスタンスを初期化します。 
		/// </summary>
		/// <param name="reason">エラー原因</param>
		/// <remarks>エラー原因より自動的にエラーメッセージを作成します。</remarks>
		public IDeviceException( Reason reason ) : this( GetMessageFromHR( (uint)reason ) )
		{
		}
		
		private static Exception GetExceptionFromHR(uint result)
		{
			Exception res = null;
			// In the default unchecked context the bit pattern is kept, so codes with the high bit
			// set become negative ints as GetExceptionForHR expects.
			int iResult = (int)result;
			res = Marshal.GetExceptionForHR( iResult );
			return res;
		}

		/// <summary>
		/// リザルトからエラーメッセージを取得する
		/// </summary>
		/// <param name="result">リザルトコード</param>
		/// <returns>エラーメッセージ文字列</returns>
		private static string GetMessageFromHR( uint result )
		{
			// Stays empty if no branch below produces text.
			string resMessage = string.Empty;

			// 定義されているResult
			if( Enum.IsDefined( typeof( Reason ), result ) )
			{
				// The value is known to be defined here, so the conversion always names a real
				// member.
				IDeviceException.Reason reason =
					(IDeviceException.Reason)Enum.ToObject( typeof( IDeviceException.Reason ), result );
				switch( reason )
				{
					// COMのエラー
					case IDeviceException.Reason.PROT_E_ACCESSDENIED:
					case IDeviceException.Reason.PROT_E_INVALID_HANDLE:
					case IDeviceException.Reason.PROT_E_INVALID_PARAMETER:
					case IDeviceException.Reason.PROT_E_NO_MEMORY:
					case IDeviceException.Reason.PROT_E_ABORT:
					case IDeviceException.Reason.PROT_E_UNEXPECTED:
						// The runtime maps these codes to exception types, and their Message is
						// used as the text.
						Exception ex = GetExceptionFromHR( result );
						// The null check covers the case where no exception is produced, leaving
						// the message empty.
						if( ex != null )
						{
							resMessage = ex.Message;
						}
						break;

					// その他のエラー
					case IDeviceException.Reason.PROT_E_NOTENOUCH_SPEED:
						// This code gets a fixed English text with no lookup.
						resMessage = "Not enough speed.";
						break;

					// 上記以外のエラー
					default:
						// Keeps only the low 16 bits. For example, PROT_E_TIMEOUT 0x8004041D
						// becomes 0x041D (1053), which is then looked up as a system message code.
						uint errorcode = ( result & 0x0000ffff );
						resMessage = GetWin32ErrorMessage( errorcode );
						break;
				}
			}
			// 定義されていないResult
			else
			{
				// Win32Errorのエラー
				Exception ex = Marshal.GetExceptionForHR ( (int)result );
				// GetExceptionForHR returns null for codes with the high bit clear, such as a
				// plain Win32 code like 5.
				if( ex != null )
				{
					resMessage = ex.Message;
				}
				// 上記以外
				else
				{
					// The full unmasked value is passed here, unlike the default case above.
					resMessage = GetWin32ErrorMessage( result );
				}
			}

			return resMessage;
		}

		private static string GetWin32ErrorMessage(uint code)
		{
			// The language id 0 passed below lets the system choose the message language.
			uint flags = FORMAT_MESSAGE_FROM_SYSTEM;

			// The capacity is passed as nSize, so the call writes at most that many characters.
			StringBuilder buffer = new StringBuilder(255);
			FormatMessage(flags, IntPtr.Zero, code, 0, buffer, buffer.Capacity, IntPtr.Zero);
			string res = buffer.ToString();
			// System messages end with a line break, which would otherwise be carried into the
			// exception message.
			return res.TrimEnd('\r', '\n');	
		}
	}
}
