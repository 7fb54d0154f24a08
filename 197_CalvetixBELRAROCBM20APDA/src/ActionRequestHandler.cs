/*
 * Routes an action command name to one of the private handlers and wraps the handler's ResultData
 * into a response string keyed by that same name. Commands are matched by exact string equality
 * against EnumActionCommand member names, and any name not matched gets an UnknownID result. Each
 * handler except KeepAlive first checks the shared control interface for a PDA connection and
 * reports Unavailable when there is none. Only after that check does the handler call into the
 * device. A false return from the control is turned into an InvalidArgument result carrying a
 * formatted message.
 */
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
    internal class ActionRequestHandler
    {
        /// <summary>
        /// Control interface shared by every handler. A null PdaConnection on it is the
        /// not-connected state that each handler tests first.
        /// </summary>
        private ControlIF _control;

        #region コンストラクタ
        /// <summary>
        /// ローカルレイヤの分析制御I/Fを使用するアクションに対するハンドラを作成する。
        /// </summary>
        /// <param name="controlIF">分析制御I/F</param>
        public ActionRequestHandler(ControlIF controlIF)
        {
            _control = controlIF;
        }
        #endregion

        #region メソッド

        #region 公開メソッド
        /// <summary>
        /// アクションを実行する
        /// </summary>
        /// <param name="command">実行するコマンド</param>
        /// <returns>実行結果</returns>
        public string ExecuteAction(string command)
        {
            // The comparison is ordinal and case-sensitive, so a name such as "clearerror" falls
            // through to the UnknownID branch.
            if (command == EnumActionCommand.ClearError.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, ClearError());
            }
            if (command == EnumActionCommand.Connect.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Connect());
            }
            if (command == EnumActionCommand.Disconnect.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, Disconnect());
            }
            if (command == EnumActionCommand.KeepAlive.ToString())
            {
                // KeepAlive never touches the control interface, so it answers OK even while no
                // PDA is connected.
                return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(RCResourceResult.OK));
            }
            if (command == EnumActionCommand.GetStatusType.ToString())
            {
                return ResponseStringCreator.CreateResultString(command, GetStatusType());
            }
            // Reached for any command name not matched above, including null, since null never
            // equals an enum name string.
            var result = ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID);
            return ResponseStringCreator.CreateResultString(command, result);
        }
        #endregion

        #region 非公開メソッド
        /// <summary>
        /// エラーをクリアする
        /// </summary>
        /// <returns>実行結果</returns>
        private ResultData ClearError()
        {
            //未接続の場合は何もしない
            if (_control.PdaConnection == null)
            {
                // The message takes the command name as its format argument. The control's
                // ClearError is not called while disconnected.
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ClearError.ToString());
                IUCResourceResult ircResult = RCResourceResult.Create(EResourceResult.Unavailable, message);
                return ResponseStringCreator.CreateResultData(ircResult);
            }

            // A false return is reported as InvalidArgument with the failed-to-execute message,
            // not as a device-specific error.
            if (_control.ClearError() == false)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ClearError.ToString());
                IUCResourceResult ircResult = RCResourceResult.Create(EResourceResult.InvalidArgument, message);
                return ResponseStringCreator.CreateResultData(ircResult);
            }
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// 装置に接続する
        /// </summary>
        /// <returns>実行結果</returns>
        private ResultData Connect()
        {
            //未接続の場合は何もしない
            if (_control.PdaConnection == null)
            {
                // Same not-connected handling as ClearError, with the message naming the Connect
                // command instead.
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Connect.ToString());
                IUCResourceResult ircResult = RCResourceResult.Create(EResourceResult.Unavailable, message);
                return ResponseStringCreator.CreateResultData(ircResult);
            }

            // 成功=true/失敗=false
            // 装置の場合、成功=false/失敗=BLRead2エラー"?0:07"とIF間で認識が違うので
            // falseの場合NGとする
            if (_control.Connect() != true)
            {
                // Reached whenever Connect does not return true. Per the comment above, that means
                // a false return is always treated as a failure here.
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Connect.ToString());
                IUCResourceResult ircResult = RCResourceResult.Create(EResourceResult.InvalidArgument, message);
                return ResponseStringCreator.CreateResultData(ircResult);
            }
            return ResponseStringCreator.CreateResultData(RCResourceResult.Unavailable);
        }

        /// <summary>
        /// 装置から切断する
        /// </summary>
        /// <returns>実行結果</returns>
        private ResultData Disconnect()
        {
            // 未接続の場合は何もしない
            if (_control.PdaConnection == null)
            {
                // Disconnect mirrors Connect: it returns Unavailable while disconnected and
                // InvalidArgument when the control reports false.
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Disconnect.ToString());
                IUCResourceResult ircResult = RCResourceResult.Create(EResourceResult.Unavailable, message);
                return ResponseStringCreator.CreateResultData(ircResult);
            }

            // 成功=true/失敗=false
            // 装置の場合、成功=false/失敗=BLRead2エラー"?0:07"とIF間で認識が違うので
            // falseの場合NGとする
            if (_control.Disconnect() != true)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Disconnect.ToString());
                IUCResourceResult ircResult = RCResourceResult.Create(EResourceResult.InvalidArgument, message);
                return ResponseStringCreator.CreateResultData(ircResult);
            }
            return ResponseStringCreator.CreateResultData(RCResourceResult.Unavailable);
        }

        /// <summary>
        /// PDAの動作状態を取得する
        /// </summary>
        /// <returns>実行結果</returns>
        private ResultData GetStatusType()
        {
            //未接続の場合は何もしない
            if (_control.PdaConnection == null)
            {
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.GetStatusType.ToString());
                IUCResourceResult ircResult = RCResourceResult.Create(EResourceResult.Unavailable, message);
                return ResponseStringCreator.CreateResultData(ircResult);
            }

            // The status is read only after the connection check, so GetStatusType is never called
            // on a missing connection.
            EnumPdaStatus status = _control.GetStatusType();
            // The enum is sent as its integer value in the result text. For example, a status
            // member whose value is 2 is returned as the string "2".
            return ResponseStringCreator.CreateResultData(RCResourceResult.Create(EResourceResult.OK, ((int)status).ToString()));
        }
        #endregion

        #endregion
    }
}
