/*
 * Turns action command strings into calls on the instrument control object and returns the outcome
 * as a serialized result string. Every command runs through the shared static Execute, which
 * refuses when there is no PDA connection and maps a false return to failure. The system check
 * handler reuses Execute with its own control object. GetPDAName wraps the name and result in a
 * nested response whose data is itself serialized XML.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// アクションのコマンド (要求応答) を ControlIF の操作に振り分ける。
    /// 未接続は Unavailable、操作の失敗は AccessDenied で返す。
    /// </summary>
    internal class ActionRequestHandler
    {
        private ControlIF _control;

        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }

        public string ExecuteAction(string command)
        {
            IUCResourceResult result;
            // Commands are matched by exact, case-sensitive comparison with enum names. Anything
            // else yields UnknownID, including other enum values such as DoSystemCheck.
            if (command == EnumActionCommand.ClearError.ToString())
            {
                result = Execute(command, _control.ClearError);
            }
            else if (command == EnumActionCommand.Connect.ToString())
            {
                result = Execute(command, _control.Connect);
            }
            else if (command == EnumActionCommand.Disconnect.ToString())
            {
                result = Execute(command, _control.Disconnect);
            }
            else if (command == EnumActionCommand.KeepAlive.ToString())
            {
                // KeepAlive answers OK without touching the connection, so it succeeds even when
                // disconnected.
                result = UCResourceResult.OK;
            }
            else
            {
                result = UCResourceResult.UnknownID;
            }
            return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(result));
        }

        /// <summary>接続がなければ実行せず、実行して false なら失敗を返す。</summary>
        internal static IUCResourceResult Execute(string command, Func<bool> operation, ControlIF control)
        {
            // The connection is checked before the operation runs, so operations may assume
            // PdaConnection is set; exceptions thrown by an operation are not caught here.
            if (control.PdaConnection == null)
            {
                return UCResourceResult.Create(EResourceResult.Unavailable, string.Format(MessageString.DirectCommand_Failed_NotConnected, command));
            }
            if (!operation())
            {
                return UCResourceResult.Create(EResourceResult.AccessDenied, string.Format(MessageString.DirectCommand_Failed_FailedToExecute, command));
            }
            return UCResourceResult.OK;
        }

        private IUCResourceResult Execute(string command, Func<bool> operation)
        {
            return Execute(command, operation, _control);
        }
    }

    /// <summary>
    /// スタンドアロンPDAのシステムチェックのコマンドを扱う。
    /// </summary>
    internal class ActionRequestHandlerSystemCheck
    {
        private CalvetixPDAControlIF _control;

        public ActionRequestHandlerSystemCheck(CalvetixPDAControlIF controlIF)
        {
            _control = controlIF;
        }

        /// <summary>
        /// 要求がない (オプション設定から作れなかった) 場合と操作ロック中は実行しない。
        /// </summary>
        public string DoSystemCheck(SystemCheckRequest request)
        {
            string command = EnumActionCommand.DoSystemCheck.ToString();
            // The lambda runs only after Execute has found a connection. A null request or an
            // active key lock returns false, which is reported as AccessDenied, and no check
            // starts. CheckMode must match an EnumSystemCheckMode name exactly or Enum.Parse
            // throws; ReportType is cast straight to the flags type.
            IUCResourceResult result = ActionRequestHandler.Execute(command, () =>
                request != null && !_control.PdaConnection.KeyLock
                && _control.PdaConnection.SystemCheck.DoSystemCheck(
                    (EnumSystemCheckMode)Enum.Parse(typeof(EnumSystemCheckMode), request.CheckMode),
                    (FlagSystemCheckReportType)request.ReportType), _control);
            return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(result));
        }

        public string CancelSystemCheck()
        {
            string command = EnumActionCommand.CancelSystemCheck.ToString();
            IUCResourceResult result = ActionRequestHandler.Execute(command, () =>
            {
                // This always returns true, so the result only tells whether a connection existed.
                _control.PdaConnection.SystemCheck.CancelSystemCheck();
                return true;
            }, _control);
            return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(result));
        }

        /// <summary>
        /// PDA名 (サーバ名) を GetPDANameResponse にして ControlResponse で返す。
        /// </summary>
        public string GetPDAName()
        {
            string command = EnumActionCommand.GetPDAName.ToString();
            string pdaName = null;
            // pdaName is filled through the out parameter only when the connection check passes;
            // when disconnected it stays null and is sent with the Unavailable result.
            IUCResourceResult result = ActionRequestHandler.Execute(command, () => _control.GetSystemName(out pdaName), _control);

            GetPDANameResponse response = new GetPDANameResponse();
            response.PDAName = pdaName;
            response.Result = ResponseStringCreator.CreateResultData(result);
            ControlResponse controlResponse = new ControlResponse();
            controlResponse.Command = command;
            // The inner response is serialized first and stored as a string in Data, then the
            // whole ControlResponse is serialized, so a reader has to deserialize twice.
            controlResponse.Data = XmlUtil.GetSerializedString(GetPDANameResponse.Serializer, response);
            return XmlUtil.GetSerializedString(ControlResponse.Serializer, controlResponse);
        }
    }
}
