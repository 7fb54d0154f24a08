using System;
using System.Text;
using System.Threading;

namespace Calvetix.LCDriver.CbmNet
{
	/// <summary>
	/// CBMコマンドの実装と、コマンドの実行を行うクラス
	/// </summary>
	public class CBMCommand
	{
        //Const Values
		private const int MAXBUFFLEN = 256;
		/// <summary>
		/// Every request ends with a carriage return, and a trailing one in a reply is stripped
		/// before parsing.
		/// </summary>
		private const byte CR = 0x0D;
		private const int ELSUCCESS = 0;
		private const int ELPARAMINVALID = -2147024809;		//0x80070057
		private const int ELCOMMUNICATIONERR = -2147418113;	//0x8000FFFF
		//Fields
        private CBMDevice _device = null;

        //Methods
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="device">CBMDeviceオブジェクト</param>
		public CBMCommand(CBMDevice device)
		{
			//引数は、サブクラスを受信できるクラスにする。基底クラスは受信しない。
			//使用者側にすれば一回 new するだけですむ。
			//使用者は、サブクラスを渡す。
			//サブクラスはインターフェースを隠し、基底クラスだけ使用していることを見えなくする。					
			_device = device;
		}

		/// <summary>
		/// コントローラからの応答値を、数値に変換する
		/// </summary>
		/// <param name="buff"></param>
		/// <param name="index"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		private static bool AtoL(byte[] buff, int index, out int value)
		{
			// Parses uppercase hex until a zero byte. Lowercase letters and any other character
			// fail the parse. More than eight digits shift the high bits out of the int.
			value = 0;
			byte b;
			int i = index;
			while ((b = buff[i]) != 0)
			{
				if ('0' <= b && b <= '9')
				{
					b -= (byte)('0');
				}
				else if ('A' <= b && b <= 'F')
				{
					b -= (byte)('A' - 10);
				}
				else
				{
					return false;
				}
				value = (value << 4) + b;
				i++;
			}
			return true;
		}

		/// <summary>
		/// コントローラからの応答値を、SSそコードのエラーコードに変換する
		/// </summary>
		/// <param name="er"></param>
		/// <returns></returns>
		private int GetBSERR(byte er)
		{
			// Only the low nibble of reply byte 2 carries the status. 0 means success, 2 means
			// invalid parameter, 4 or 8 map to one error code, and anything else maps to another.
			er &= 0x0F;
			int errCode;
			if (er == 0)
			{
				//ELSUCCESS
				errCode = 0;
			}
			else if (er == 2)
			{
				//ELPARAMINVALID
				errCode = ELPARAMINVALID;
			}
			else if (er == 4 || er == 8)
			{
				//ELOTHERERR
				errCode = -2147219668;	//0x80040e2c
			}
			else
			{
				errCode = -2147219669;	//0x80040e2B
			}
			return errCode;
		}

		/// <summary>
		/// Deviceへ通信する
		/// </summary>
		/// <param name="txBuf"></param>
		/// <param name="txLen"></param>
		/// <param name="rxBuf"></param>
		/// <param name="size"></param>
		/// <param name="actual"></param>
		/// <returns></returns>
			private int PutGet(byte[] txBuf, int txLen, byte[] rxBuf, int size, out int actual)
		{
			return _device.PutGet(txBuf, txLen, rxBuf, size, out actual);
		}

		/// <summary>
		/// GETHANDLEIDコマンド
		/// </summary>
		/// <param name="handleID"></param>
		/// <returns></returns>
		public int GetHandleID(out string handleID)
		{
			handleID = null;
			int rValue;
			int actual = 0;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];

			//Make Send Buffer
			txBuff[0] = (byte)'D';
			txBuff[1] = CR;
			//Send And Receive
			rValue = PutGet(txBuff, 2, rxBuff, MAXBUFFLEN - 1, out actual);
			if (rValue == 0)
			{
				// A reply needs at least 4 bytes before byte 2, the status, can be read. Any
				// payload starts at index 3.
				rValue = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (rValue != ELSUCCESS)
				return rValue;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			// The receive size is one less than the buffer, so there is always room for this
			// terminator.
			rxBuff[actual] = 0x00;
			handleID = System.Text.Encoding.ASCII.GetString(rxBuff, 3, actual - 3);
			return ELSUCCESS;
		}

		/// <summary>
		/// EXECコマンド
		/// </summary>
		/// <param name="code"></param>
		/// <returns></returns>
		public int Exec(string code)
		{
			int retCode;
			byte[] txBuff = new byte[MAXBUFFLEN];
			byte[] rxBuff = new byte[4];
			//Make Request
			txBuff[0] = (byte)'K';
			int codeLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;
			// The request is 'K', the code and a CR, which is the code length plus 2. It must fit
			// both the local buffer and the device's packet size.
			if (codeLen > MAXBUFFLEN || codeLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, codeLen - 2);
			txBuff[codeLen - 1] = CR;
			//Send And Receive
			int actual;
			retCode = PutGet(txBuff, codeLen, rxBuff, 4, out actual);
			if (retCode == 0)
			{
				// An execute reply must be exactly 4 bytes. Any other length counts as a
				// communication error.
				retCode = (rxBuff.Length != actual) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			return retCode;
		}
		/// <summary>
		/// SET コマンドの実行
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Set(string code, float value)
		{
			int retCode;
			byte[] txBuff = new byte[MAXBUFFLEN];
			byte[] rxBuff = new byte[4];
			//Make Request
			txBuff[0] = (byte)'K';
			// The request adds 13 bytes to the code: 'K', '=', '0', eight hex digits, 'L' and CR.
			int resLen = System.Text.Encoding.ASCII.GetByteCount(code) + 13;	//'K' + 'code' + '=' + "0XXXXXXXXL" + CR
			if (resLen > MAXBUFFLEN || resLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			int actual;
			// Sends the IEEE bit pattern of the float as hex, not its decimal text: 1.0f is sent
			// as "03F800000L".
			uint btemp = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
			string request = code + "=0" + btemp.ToString("X8") + 'L' + (char)CR;
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(request), 0, txBuff, 1, resLen - 1);
			// count starts at 1, so the request is sent at most twice. A second try happens only
			// when status byte 0x32 comes back, after a 3 second wait.
			for (int count = 1; ; )
			{
				//Send And Receive
				retCode = PutGet(txBuff, resLen, rxBuff, 4, out actual);
				if (retCode != 0)
					break;
				retCode = (rxBuff.Length != actual) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
				// Tests the raw status byte, so the retry fires even when the nibble mapping above
				// has already produced an error code.
				if (0x32 != rxBuff[2] || count <= 0)
					break;
				Thread.Sleep(3000);
				count--;
			}
			return retCode;
		}
		/// <summary>
		/// SET コマンドの実行
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Set(string code, int value)
		{
			// The int is sent as a float bit pattern. Integers above 2^24 in magnitude can lose
			// precision in the cast.
			return Set(code, (float)value);
		}
		/// <summary>
		/// SET コマンドの実行（整数型）
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int SetInt(string code, int value)
		{
			int retCode;
			byte[] txBuff = new byte[MAXBUFFLEN];
			byte[] rxBuff = new byte[4];
			//Make Request
			txBuff[0] = (byte)'K';
			// The request adds 9 bytes to the code: 'K', '=', '0', four hex digits, 'H' and CR.
			int resLen = System.Text.Encoding.ASCII.GetByteCount(code) + 9;
			if (resLen > MAXBUFFLEN || resLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			int actual;
			// The cast keeps only the low 16 bits: -1 is sent as FFFF and 70000 as 1170.
			UInt16 btemp = (UInt16)value;
			string tValue = code + "=0" + btemp.ToString("X4") + 'H' + (char)CR;
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(tValue), 0, txBuff, 1, resLen - 1);
			for (int count = 1; ; )
			{
				//Send And Receive
				retCode = PutGet(txBuff, resLen, rxBuff, 4, out actual);
				if (retCode != 0)
					break;
				retCode = (rxBuff.Length != actual) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
				if (0x32 != rxBuff[2] || count <= 0)
					break;
				Thread.Sleep(3000);
				count--;
			}
			return retCode;
		}
		/// <summary>
		/// SET コマンドの実行（文字型）
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Set(string code, string value)
		{
			int retCode;
			byte[] txBuff = new byte[MAXBUFFLEN];
			byte[] rxBuff = new byte[4];
			//Make Request
			txBuff[0] = (byte)'K';
			// The request adds 5 bytes: 'K', '=', two quotes and CR. The value must not contain a
			// quote, because the reply framing is defined by quotes.
			int resLen = System.Text.Encoding.ASCII.GetByteCount(code) + System.Text.Encoding.ASCII.GetByteCount(value) + 5;	//'K' + "code" + '=' + '"' + 'value' + '"' + CR
			if (resLen > MAXBUFFLEN || resLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			int actual;
			string tValue = code + "=\"" + value + '\"' + (char)CR;
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(tValue), 0, txBuff, 1, resLen - 1);
			for (int count = 1; ; )
			{
				//Send And Receive
				retCode = PutGet(txBuff, resLen, rxBuff, 4, out actual);
				if (retCode != 0)
					break;
				retCode = (rxBuff.Length != actual) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
				if (0x32 != rxBuff[2] || count <= 0)
					break;
				Thread.Sleep(3000);
				count--;
			}
			return retCode;
		}

		/// <summary>
		/// GET コマンドの実行（浮動小数点値取得）
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Get(string code, out float value)
		{
			value = 0.0F;
			int retCode, actual, reqLen;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];
			//Make Request
			reqLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;	//'G' + 'code' + CR
			if (reqLen > 64 || reqLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			txBuff[0] = (byte)'G';
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, reqLen - 2);
			txBuff[reqLen - 1] = CR;
			//Send And Receive
			retCode = PutGet(txBuff, reqLen, rxBuff, MAXBUFFLEN - 1, out actual);
			if (retCode == 0)
			{
				retCode = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (retCode != ELSUCCESS)
				return retCode;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			rxBuff[actual] = 0x00;
			// A float reply ends in 'L' once the CR is removed. The 'L' is overwritten with zero
			// so that AtoL stops in front of it.
			if (rxBuff[actual - 1] != (byte)'L')
				return ELCOMMUNICATIONERR;
			rxBuff[actual - 1] = 0x00;
			//Convert To Float Value
			int temp;
			if (!CBMCommand.AtoL(rxBuff, 3, out temp))
				return ELCOMMUNICATIONERR;
			// Reinterprets the parsed bits as a float, which mirrors the encoding in Set(string,
			// float).
			value = BitConverter.ToSingle(BitConverter.GetBytes(temp), 0);
			return ELSUCCESS;
		}
		/// <summary>
		/// Overload of Get(string code, out float value)
		/// </summary>
		/// <param name="code">CBM command</param>
		/// <param name="value">Response value</param>
		/// <returns>The Error code of SS layer</returns>
		public int Get(string code, out int value)
		{
			value = 0;
			float temp;
			int retCode = Get(code, out temp);
			if (retCode == ELSUCCESS)
			{
				// The cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2.
				value = (int)temp;
			}
			return retCode;
		}
		/// <summary>
		/// GET コマンドの実行（整数値取得）
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int GetInt(string code, out int value)
		{
			value = 0;
			int retCode, actual, reqLen;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];
			//Make Request
			reqLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;	//'G' + 'code' + CR
			if (reqLen > 64 || reqLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			txBuff[0] = (byte)'G';
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, reqLen - 2);
			txBuff[reqLen - 1] = CR;
			//Send And Receive
			retCode = PutGet(txBuff, reqLen, rxBuff, MAXBUFFLEN - 1, out actual);
			if (retCode == 0)
			{
				retCode = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (retCode != ELSUCCESS)
				return retCode;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			rxBuff[actual] = 0x00;
			// An integer reply must end in 'H', which is the form SetInt sends.
			if (rxBuff[actual - 1] != (byte)'H')
				return ELCOMMUNICATIONERR;
			rxBuff[actual - 1] = 0x00;
			//Convert To Integer Value
			int temp;
			if (!CBMCommand.AtoL(rxBuff, 3, out temp))
				return ELCOMMUNICATIONERR;
			value = temp;
			return ELSUCCESS;
		}
		/// <summary>
		/// GET コマンドの実行（文字列取得）
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Get(string code, out string value)
		{
			value = null;
			int retCode, actual, reqLen;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];
			//Make Request
			reqLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;	//'G' + 'code' + CR
			if (reqLen > 64 || reqLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			txBuff[0] = (byte)'G';
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, reqLen - 2);
			txBuff[reqLen - 1] = CR;
			//Send And Receive
			retCode = PutGet(txBuff, reqLen, rxBuff, MAXBUFFLEN - 1, out actual);
			if (retCode == 0)
			{
				retCode = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (retCode != ELSUCCESS)
				return retCode;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			rxBuff[actual] = 0x00;
			// A string reply must be quoted from index 3 to its last byte. Only the text between
			// the quotes is returned.
			if (rxBuff[actual - 1] != (byte)'"' || rxBuff[3] != (byte)'"')
				return ELCOMMUNICATIONERR;
			rxBuff[actual - 1] = 0x00;
			value = System.Text.Encoding.ASCII.GetString(rxBuff, 4, actual - 5);
			return ELSUCCESS;
		}
		/// <summary>
		/// TEXTコマンド
		/// </summary>
		/// <param name="code"></param>
		/// <param name="text"></param>
		/// <returns></returns>
		public int GetText(string code, out string text)
		{
			text = null;
			int retCode, actual, reqLen;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];
			//Make Request
			reqLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;	//'G' + 'code' + CR
			if (reqLen > 64 || reqLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			txBuff[0] = (byte)'G';
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, reqLen - 2);
			txBuff[reqLen - 1] = CR;
			//Send And Receive
			retCode = PutGet(txBuff, reqLen, rxBuff, MAXBUFFLEN - 1, out actual);
			if (retCode == 0)
			{
				retCode = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (retCode != ELSUCCESS)
				return retCode;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			rxBuff[actual] = 0x00;
			// Returns everything after the status bytes as it stands, with no framing check.
			text = System.Text.Encoding.ASCII.GetString(rxBuff, 3, actual - 3);
			return ELSUCCESS;
		}
		/// <summary>
		/// MONITOR コマンドの実行（浮動小数点値取得）
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Monit(string code, out float value)
		{
			value = 0.0F;
			int retCode, actual, reqLen;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];
			//Make Request
			reqLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;	//'M' + 'code' + CR
			if (reqLen > 64 || reqLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			txBuff[0] = (byte)'M';
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, reqLen - 2);
			txBuff[reqLen - 1] = CR;
			//Send And Receive
			retCode = PutGet(txBuff, reqLen, rxBuff, MAXBUFFLEN - 1, out actual);
			if (retCode == 0)
			{
				retCode = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (retCode != ELSUCCESS)
				return retCode;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			rxBuff[actual] = 0x00;
			if (rxBuff[actual - 1] != (byte)'L')
				return ELCOMMUNICATIONERR;
			rxBuff[actual - 1] = 0x00;
			//Convert To Float Value
			int temp;
			if (!CBMCommand.AtoL(rxBuff, 3, out temp))
				return ELCOMMUNICATIONERR;
			value = BitConverter.ToSingle(BitConverter.GetBytes(temp), 0);
			return ELSUCCESS;
		}
		/// <summary>
		/// Overload of Monit(string code, out float value)
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Monit(string code, out int value)
		{
			float temp;
			int retCode = Monit(code, out temp);
			// Assigned even on failure. In that case temp is 0, so value is 0.
			value = (int)temp;
			return retCode;
		}
		/// <summary>
		/// MONITOR コマンドの実行（整数値取得）
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int MonitInt(string code, out int value)
		{
			value = 0;
			int retCode, actual, reqLen;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];
			//Make Request
			reqLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;	//'M' + 'code' + CR
			if (reqLen > 64 || reqLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			txBuff[0] = (byte)'M';
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, reqLen - 2);
			txBuff[reqLen - 1] = CR;
			//Send And Receive
			retCode = PutGet(txBuff, reqLen, rxBuff, MAXBUFFLEN - 1, out actual);
			if (retCode == 0)
			{
				retCode = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (retCode != ELSUCCESS)
				return retCode;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			rxBuff[actual] = 0x00;
			if (rxBuff[actual - 1] != (byte)'H')
				return ELCOMMUNICATIONERR;
			rxBuff[actual - 1] = 0x00;
			//Convert To Integer Value
			int temp;
			if (!CBMCommand.AtoL(rxBuff, 3, out temp))
				return ELCOMMUNICATIONERR;
			value = temp;
			return ELSUCCESS;
		}
		/// <summary>
		/// MONITOR コマンドの実行（文字列取得）
		/// </summary>
		/// <param name="code"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public int Monit(string code, out string value)
		{
			value = null;
			int retCode, actual, reqLen;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];
			//Make Request
			reqLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;	//'M' + 'code' + CR
			if (reqLen > 64 || reqLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			txBuff[0] = (byte)'M';
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, reqLen - 2);
			txBuff[reqLen - 1] = CR;
			//Send And Receive
			retCode = PutGet(txBuff, reqLen, rxBuff, MAXBUFFLEN - 1, out actual);
			if (retCode == 0)
			{
				retCode = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (retCode != ELSUCCESS)
				return retCode;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			rxBuff[actual] = 0x00;
			if (rxBuff[actual - 1] != (byte)'"' || rxBuff[3] != (byte)'"')
				return ELCOMMUNICATIONERR;
			rxBuff[actual - 1] = 0x00;
			value = System.Text.Encoding.ASCII.GetString(rxBuff, 4, actual - 5);
			return ELSUCCESS;
		}
		/// <summary>
		/// MONTEXTコマンド
		/// </summary>
		/// <param name="code"></param>
		/// <param name="text"></param>
		/// <returns></returns>
		public int MonitText(string code, out string text)
		{
			text = null;
			int retCode, actual, reqLen;
			byte[] txBuff = new byte[64];
			byte[] rxBuff = new byte[MAXBUFFLEN];
			//Make Request
			reqLen = System.Text.Encoding.ASCII.GetByteCount(code) + 2;	//'M' + 'code' + CR
			if (reqLen > 64 || reqLen > _device.MaxPacketSize)
				return ELPARAMINVALID;
			txBuff[0] = (byte)'M';
			Array.Copy(System.Text.Encoding.ASCII.GetBytes(code), 0, txBuff, 1, reqLen - 2);
			txBuff[reqLen - 1] = CR;
			//Send And Receive
			retCode = PutGet(txBuff, reqLen, rxBuff, MAXBUFFLEN - 1, out actual);
			if (retCode == 0)
			{
				retCode = (actual < 4) ? ELCOMMUNICATIONERR : GetBSERR(rxBuff[2]);
			}
			if (retCode != ELSUCCESS)
				return retCode;
			//Make string From Receive Data
			if (rxBuff[actual - 1] == CR)
			{
				actual--;
			}
			rxBuff[actual] = 0x00;
			text = System.Text.Encoding.ASCII.GetString(rxBuff, 3, actual - 3);
			return ELSUCCESS;
		}

		//Common Method
		/// <summary>
		/// PARSE 文字列から数値を取得する（浮動小数点型）
		/// </summary>
		/// <param name="text"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static int ParseText(string text, out float value)
		{
			value = 0.0F;
			//Make string From Receive Data
			byte[] rxBuffer = System.Text.Encoding.ASCII.GetBytes(text);
			// Accepts only the exact form produced by MakeValueText: a '0', eight hex digits and a
			// final 'L', 10 bytes in all.
			if (rxBuffer.Length != 10 || rxBuffer[0] != (byte)'0' || rxBuffer[9] != (byte)'L')
				return ELPARAMINVALID;
			rxBuffer[9] = 0x00;
			//Convert To Float Value
			int temp;
			if (!CBMCommand.AtoL(rxBuffer, 1, out temp))
				return ELCOMMUNICATIONERR;
			value = BitConverter.ToSingle(BitConverter.GetBytes(temp), 0);
			return ELSUCCESS;
		}
		/// <summary>
		/// SET コマンドで使用する文字列を作成する
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public static string MakeValueText(float value)
		{
			// Inverse of ParseText: 1.0f gives "03F800000L".
			uint btemp = BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
			return "0" + btemp.ToString("X8") + 'L';
		}
	}
}
