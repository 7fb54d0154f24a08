/*
 * Turns an action command string into a result string. Only the Zero command is acted on; any
 * other command gets an UnknownID result. Zero first checks that the controller has a connection,
 * then checks the key lock, and only then asks the controller to zero the detector. Each outcome
 * is wrapped by ResponseStringCreator, first as ResultData and then as the response string.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.UVD.Properties;


namespace Calvetix.LCDriver.CBM20A.UVD
{
    /// <summary>
    /// Action系ハンドラ。<para/>
    /// ControlIFから処理が移譲される。
    /// </summary>
    internal class ActionRequestHandler
    {
        /// <summary>
        /// 動作モデルの参照。
        /// </summary>
        private ControlIF _control;

        /// <summary>
        /// ハンドラのコンストラクタ。
        /// </summary>
        /// <param name="controlIF">制御IF。</param>
        public ActionRequestHandler(ControlIF controlIF)
        {
            // Zero reads the connection and calls DetZero through this reference, so the handler
            // acts on whatever controller state ControlIF holds at call time.
            _control = controlIF;
        }

        /// <summary>
        /// Action要求の実行。
        /// </summary>
        /// <param name="command">コマンド文字列。</param>
        /// <returns>実行結果文字列。</returns>
        public string ExecuteAction(string command)
        {
            // The match is an exact, case-sensitive comparison with the enum name, so "zero" or
            // "Zero " falls through to the UnknownID branch.
            if (command == EnumActionCommand.Zero.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Zero());
            }
            else
            {
                // Unrecognised commands are still answered with a formatted result string instead
                // of an exception, with the original command echoed back.
                ResultData ret = ResponseStringCreator.CreateResultData(Calvetix.LCDriver.DataHelper.UCResourceResult.UnknownID);
                return ResponseStringCreator.CreateResultString(command, ret);
            }
        }

        /// <summary>
        /// Zeroコマンドの発行。
        /// </summary>
        /// <returns>実行結果。</returns>
        private ResultData Zero()
        {
            // The result starts as OK and stays that way unless one of the failure branches below
            // replaces it.
            Calvetix.UniversalControl.ResourceInterfaces.IUCResourceResult ret
                = Calvetix.LCDriver.DataHelper.UCResourceResult.OK;

            // With no connection the command is reported as Unavailable, and DetZero is never
            // attempted.
            if (_control.CbmConnection == null)
            {
                string message = string.Format(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_NotConnected,
                    EnumActionCommand.Zero.ToString());
                ret
                    = Calvetix.LCDriver.DataHelper.UCResourceResult.Create(
                        Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.Unavailable,
                        message);
            }
            else if (_control.CbmConnection.KeyLock || (_control.DetZero() == false))
            {
                // Because || short-circuits, DetZero is only sent when the unit is not key-locked.
                // A key lock and a failed DetZero both give AccessDenied with the same message.
                string message = string.Format(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.DirectCommand_Failed_FailedToExecute,
                    EnumActionCommand.Zero.ToString());
                ret
                    = Calvetix.LCDriver.DataHelper.UCResourceResult.Create(
                        Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.AccessDenied,
                        message);
            }

            // Both OK and failure results go through the same conversion, so callers always
            // receive a ResultData.
            return ResponseStringCreator.CreateResultData(ret);
        }
    }
}
