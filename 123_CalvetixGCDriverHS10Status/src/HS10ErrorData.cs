/*
 * Wraps one HS10 error report (GUID, message ID, level) as generic data items with a countdown
 * lifetime, and converts it into an ExtErrorData. The lifetime starts from the ErrorTTL of a
 * default HS10OptionalSettings. Callers lower it with DecrimentTTL, and IsAlive stays true while
 * it is above zero. Create looks up the message text by ID and reports Level4 as a warning.
 */
using System;

using Calvetix.GCDriver.HS10CtrlNET;
using Calvetix.GCDriver.HS10Definitions;

using Calvetix.GCGenericData;

using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.HS10Status{
	public interface IHS10ErrorData{
		void DecrimentTTL();
		bool IsAlive();
		ExtErrorData Create();
	}
	public class HS10ErrorData:StructDataBase<HS10ErrorData>, IHS10ErrorData{
		/// <summary> エラーのＧＵＩＤ</summary>
		public StringData ErrorGUID { get; private set; }
		/// <summary> エラーメッセージＩＤ</summary>
		public IntData MessageID { get; private set; }
		/// <summary> エラーのレベル</summary>
		public EnumDataSimple<ErrorLevel> Level { get; private set; }

		/// <summary>
		/// The initial 10 is replaced in Initialize by the settings default.
		/// </summary>
		private int _errorTTL = 10;
		public HS10ErrorData():base("HS10Error", StatusResource.HS10Error, true, true){
			Initialize();
		}
		private void Initialize(){
			var defaultValue = new HS10OptionalSettings();
			_errorTTL = defaultValue.ErrorTTL;

			ErrorGUID = new StringData("ErrorGUID", StatusResource.ErrorGUID, string.Empty, true, true);
			MessageID = new IntData("ErrorMessageID", StatusResource.MessageID, 0, string.Empty, int.MinValue, int.MaxValue, 1, true, true);

			var provider = new DefaultEnumResourceProvider(StatusResource.ResourceManager);
			Level = new EnumDataSimple<ErrorLevel>("ErrorLevel", StatusResource.ErrorLevel, default(ErrorLevel), provider, true, true);
		}
		/// <summary>
		/// TTLを１下げます。
		/// </summary>
		public void DecrimentTTL(){
			// Clamps at zero so the TTL never goes negative: starting at 2, two calls reach 0 and
			// IsAlive turns false, and further calls leave it at 0.
			if (_errorTTL <= 0){
				return;
			}
			--_errorTTL;
		}
		public bool IsAlive(){
			return 0 < _errorTTL;
		}
		/// <summary>
		/// メッセージ文字列を生成する
		/// </summary>
		/// <returns>メッセージIDの10進表記</returns>
		private string CreateErrorMessageID(){
			var id = MessageID.GetIntValue();
			return id.ToString();
		}
		public ExtErrorData Create(){
			var res = new HS10HwErrorResourceProvider();
			var intID = MessageID.GetIntValue();
			// MessageID accepts any int, but Convert.ToUInt16 throws OverflowException for IDs
			// outside 0 to 65535.
			UInt16 uint16 = Convert.ToUInt16(intID);
			var message = res.Get(uint16);

			// Any level other than Level4 (the instrument's warning level) is reported as an error, in both the caption and the
			// error type.
			string type = Level.GetEnumValue() == ErrorLevel.Level4 ? StatusResource.HS10Warning : StatusResource.HS10Error;
			ExtErrorData.ExtErrorType errorType = Level.GetEnumValue() == ErrorLevel.Level4 ? ExtErrorData.ExtErrorType.Warning : ExtErrorData.ExtErrorType.Error;

			// The result carries the ID both as an int and as its decimal string.
			return new ExtErrorData(SupportedDevices.EDllID.HS10, this.ErrorGUID.GetStringValue(), errorType, type, true, intID, message, CreateErrorMessageID());
		}
	}
}
