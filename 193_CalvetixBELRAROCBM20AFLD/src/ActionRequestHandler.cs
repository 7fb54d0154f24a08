/*
 * Turns action command strings into calls on the device control interface and wraps each outcome
 * as a response string. Only the Zero command is acted on. Any other string is answered with an
 * UnknownID result that still echoes the command. Zero reports OK unless there is no connection,
 * the key lock is on, or the zero adjustment fails.
 */
using System.Globalization;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.FLD
{
	/// <summary>
	/// Actionリクエストを処理する
	/// </summary>
	internal class ActionRequestHandler
	{
		/// <summary>
		/// A null CbmConnection on this object is how Zero detects that no device is connected.
		/// </summary>
		ControlIF _control;

		public ActionRequestHandler(ControlIF controlIF)
		{
			this._control = controlIF;
		}
		
		/// <summary>
		/// 指定した制御命令を実行する
		/// </summary>
		/// <param name="command">制御命令</param>
		/// <returns>プラグイン側から受け取った応答</returns>
		public string ExecuteAction(string command)
		{
            // This is an exact, case-sensitive string match against the enum name.
            if (command == EnumActionCommand.Zero.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Zero());
            }

            // Unknown commands are not rejected with an exception; they come back as a normal
            // response carrying the UnknownID result.
            ResultData result = ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID);
            return ResponseStringCreator.CreateResultString(command, result);
		}

        ResultData Zero()
        {
            // The result starts as OK and is only replaced when a check fails.
            IUCResourceResult result = RCResourceResult.OK;

            // The checks run in order: a missing connection stops here, and because ||
            // short-circuits in the next branch, DetZero is only attempted when a connection
            // exists and it is not key-locked.
            if (_control.CbmConnection == null)
            {
                // CBMと接続していないので、制御させない.
                string message = string.Format(CultureInfo.InvariantCulture, MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Zero.ToString());
                result = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }
            else if (_control.CbmConnection.KeyLock || _control.DetZero() == false)
            {
                // キーロック中、またはゼロ調整に失敗した
                string message = string.Format(CultureInfo.InvariantCulture, MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Zero.ToString());
                // A key lock and a failed zero both report Unavailable with the same message, so
                // callers cannot tell the two apart.
                result = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            // Success and failure both go through the same conversion, so the caller always gets a
            // ResultData.
            return ResponseStringCreator.CreateResultData(result);
        }
	}
}
