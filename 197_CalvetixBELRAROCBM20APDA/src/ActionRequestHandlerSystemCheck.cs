/*
 * Handles the system-check commands and the PDA-name query against the CalvetixPDAControlIF
 * connection. Each method starts from an OK result and replaces it with an error result as each
 * check fails, so the last failing check decides the reported result. DoSystemCheck and
 * CancelSystemCheck wrap that result into a response string keyed by the command name. GetPDAName
 * puts the result together with the name into a GetPDANameResponse and serializes it to XML. That
 * XML becomes the Data of a ControlResponse, which is serialized again and returned. The
 * connection's SystemCheck object runs and cancels the checks, and this class only turns their
 * outcome into result codes.
 */
using System.Xml.Serialization;
using System.IO;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// 分析、装置に対するアクションコマンドを個別に処理するクラス
    /// </summary>
    internal class ActionRequestHandlerSystemCheck
    {
        /// <summary>
        /// Supplies PdaConnection. A null value there is treated as not connected by every method
        /// below.
        /// </summary>
        private CalvetixPDAControlIF _control;

        #region コンストラクタ
        /// <summary>
        /// ローカルレイヤの分析制御I/Fを使用するアクションに対するハンドラを作成する。
        /// </summary>
        /// <param name="controlIF">分析制御I/F</param>
        public ActionRequestHandlerSystemCheck(CalvetixPDAControlIF controlIF)
        {
            _control = controlIF;
        }
        #endregion

        #region メソッド

        #region 公開メソッド

        /// <summary>
        /// Runs a system check using the mode and report type taken from the request. If both the
        /// connection and the request are missing, the null-request message is the one returned,
        /// because it is assigned last.
        /// </summary>
        public string DoSystemCheck(SystemCheckRequest request)
        {
            //パラメータ設定結果のデフォルト値（OK）を生成
            IUCResourceResult ircResult = RCResourceResult.OK;
            string message;
            if (_control.PdaConnection == null)
            {
                message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.DoSystemCheck.ToString());
                ircResult = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            if (request == null)
            {
                message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.DoSystemCheck.ToString());
                ircResult = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            // The check is attempted only when both the connection and the request are present, so
            // the dereferences inside cannot hit a null connection or request.
            if (_control.PdaConnection != null && request != null &&
                (_control.PdaConnection.KeyLock ||
                !_control.PdaConnection.SystemCheck.DoSystemCheck(request.GetCheckMode(), request.GetReportType())))
            {
                if (!_control.PdaConnection.SystemCheck.DoSystemCheck(request.GetCheckMode(), request.GetReportType()))
                {
                    message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.DoSystemCheck.ToString());
                    ircResult = RCResourceResult.Create(EResourceResult.InvalidArgument, message);
                }
            }

            // Whatever result survived the checks above is wrapped here, so OK is returned only
            // when no branch replaced the default.
            ResultData resultData = ResponseStringCreator.CreateResultData(ircResult);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.DoSystemCheck.ToString(), resultData);
        }

        /// <summary>
        /// Cancels a running system check on the connection. The cancel call returns nothing to
        /// inspect, so a connected PDA is answered with OK.
        /// </summary>
        public string CancelSystemCheck()
        {
            IUCResourceResult ircResult = RCResourceResult.OK;
            string message;
            if (_control.PdaConnection == null)
            {
                message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.CancelSystemCheck.ToString());
                ircResult = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }
            else
            {
                _control.PdaConnection.SystemCheck.CancelSystemCheck();
            }
            ResultData resultData = ResponseStringCreator.CreateResultData(ircResult);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.CancelSystemCheck.ToString(), resultData);
        }


        /// <summary>
        /// Fetches the system name through the control interface and returns it inside a nested XML
        /// response rather than a plain result string.
        /// </summary>
        public string GetPDAName()
        {
            //パラメータ設定結果のデフォルト値（OK）を生成
            IUCResourceResult ircResult = RCResourceResult.OK;
            string message;
            if (_control.PdaConnection == null)
            {
                message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.GetPDAName.ToString());
                ircResult = RCResourceResult.Create(EResourceResult.Unavailable, message);
            }

            string pdaName = null;
            // A false return replaces any earlier not-connected result with InvalidArgument. The
            // name written to pdaName is still placed in the response in that case.
            if (_control.GetSystemName(out pdaName) == false)
            {
                message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.GetPDAName.ToString());
                ircResult = RCResourceResult.Create(EResourceResult.InvalidArgument, message);
            }

            // The inner response is serialized first so that its XML text can become the Data
            // string of the outer ControlResponse.
            GetPDANameResponse response = new GetPDANameResponse();
            response.PDAName = pdaName;
            response.Result = ResponseStringCreator.CreateResultData(ircResult);
            ControlResponse controlResponse = new ControlResponse();
            controlResponse.Command = EnumActionCommand.GetPDAName.ToString();

            XmlSerializer serializer = GetPDANameResponse.Serializer;
            using (StringWriter sWriter = new StringWriter())
            {
                serializer.Serialize(sWriter, response);
                controlResponse.Data = sWriter.ToString();
            }
            XmlSerializer respnseSerializer = ControlResponse.Serializer;
            using (StringWriter sWriter = new StringWriter())
            {
                // The outer XML text is the method's return value. The writer is disposed only
                // after ToString has produced the text.
                respnseSerializer.Serialize(sWriter, controlResponse);
                return sWriter.ToString();
            }
        }

        #endregion
        #endregion
    }
}
