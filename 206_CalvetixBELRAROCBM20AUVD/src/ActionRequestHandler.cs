/*
 * Executes direct action commands for the UV detector and returns the outcome as a result string
 * built by ResponseStringCreator. ExecuteAction compares the command text with the enum member
 * names, so only the exact, case-sensitive text Zero runs the zero adjustment; any other text
 * yields an UnknownID result. Zero checks the connection and the key lock through the ControlIF
 * passed to the constructor before asking it to zero the detector.
 */
using System.Globalization;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.UVD
{
    /// <summary>
    /// Actionリクエストを処理する (UVD: zero adjustment)
    /// </summary>
    internal class ActionRequestHandler
    {
        /// <summary>UVD action commands.</summary>
        internal enum EnumActionCommand
        {
            Zero
        }

        private ControlIF _control;

        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }

        /// <summary>
        /// 指定した制御命令を実行する
        /// </summary>
        public string ExecuteAction(string command)
        {
            if (command == EnumActionCommand.Zero.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Zero());
            }
            return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID));
        }

        private ResultData Zero()
        {
            IUCResourceResult result = RCResourceResult.OK;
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
                result = RCResourceResult.Create(EResourceResult.AccessDenied, message);
            }
            return ResponseStringCreator.CreateResultData(result);
        }
    }
}
