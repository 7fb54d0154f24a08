/*
 * Turns direct and action commands into calls on the ControlIF object and its CbmConnection, and
 * reports each outcome as an XML result string. Handlers check that CbmConnection is non-null and
 * report Unavailable when it is missing. A device call that returns false, or a key lock at the
 * start of an auto-purge or system check, becomes InvalidValue. Direct-command methods build their
 * string with ResponseStringCreator, ExecuteAction chooses a private helper by comparing the
 * command string with EnumActionCommand names, and GetCBMName serializes its own nested response.
 * The only state is the ControlIF reference passed to the constructor.
 */
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    // ==============================================
    // クラス名： ActionRequestHandler
    // 説明： システム全体にかかわる直接コマンドの処理を扱うクラス
    // 作成日： 2013/09/18
    // 
    // 更新履歴
    //  日付       担当者     部署            内容
    // -------------------------------------------- 
    // ==============================================
    internal class ActionRequestHandler
    {
        /// <summary>
        /// 制御IFオブジェクト
        /// </summary>
        private ControlIF _control;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controlIF">制御ＩＦオブジェクト</param>
        public ActionRequestHandler(ControlIF controlIF)
        {
            // The connection is read from this object on every call instead of being cached here,
            // so each handler sees the connection that exists at that moment.
            _control = controlIF;
        }

        /// <summary>
        /// [DoAutoPurge] 指示をそのまま実行する
        /// </summary>
        /// <returns>コマンド結果を返す</returns>
        public string DoAutoPurge()
        {
            // The result starts as OK and is replaced by the first failing condition in the
            // if/else-if chain; whatever value it ends with is wrapped into the returned string.
            IUCResourceResult result = RCResourceResult.OK;

            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.DoAutoPurge.ToString());
                // With no connection, the else-if branch is skipped, so no auto-purge request is
                // sent.
                result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
            }
            // 直接コマンドのとおりにCommonDataの関数を呼ぶ
            else if( _control.CbmConnection.KeyLock || _control.CbmConnection.AutoPurge.DoAutoPurge(true) == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.DoAutoPurge.ToString());
                // Reached when the key lock is on, which short-circuits the || so that
                // DoAutoPurge(true) is not called, or when that call returns false; both cases
                // share one message. Example: connected, KeyLock false and DoAutoPurge returning
                // true leave the result at OK.
                result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
            }

            // 結果返却
            ResultData resultData = ResponseStringCreator.CreateResultData(result);
            // The command name in the response comes from the enum, not from caller input.
            return ResponseStringCreator.CreateResultString(EnumActionCommand.DoAutoPurge.ToString(), resultData);
        }

        /// <summary>
        /// [CancelAutoPurge] 指示をそのまま実行する
        /// </summary>
        /// <param name="request">[CancelAutoPurge]リクエスト</param>
        /// <returns>コマンド結果を返す</returns>
        public string CancelAutoPurge(CancelAutoPurgeRequest request)
        {
            // Unlike DoAutoPurge, this handler neither checks the key lock nor looks at a return
            // value, so a connected call that does not throw ends with OK. When connected, request
            // must be non-null because its CancelLine is read without a check.
            IUCResourceResult result = RCResourceResult.OK;

            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.CancelAutoPurge.ToString());
                // The request is read only in the else branch, so it is not touched when there is
                // no connection.
                result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
            }
            else
            {
                // 直接コマンドのとおりにCommonDataの関数を呼ぶ
                _control.CbmConnection.AutoPurge.CancelAutoPurge(request.CancelLine);
            }
            // 結果返却
            ResultData resultData = ResponseStringCreator.CreateResultData(result);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.CancelAutoPurge.ToString(), resultData);
        }


        /// <summary>
        /// [DoSystemCheck] 指示をそのまま実行する
        /// </summary>
        /// <param name="request">「SystemCheckRequest」のインスタンス</param>
        /// <returns>コマンド結果を返す</returns>
        public string DoSystemCheck(SystemCheckRequest request)
        {
            // Three checks run in order: connection, presence of the request, then key lock or a
            // refused start; the first one that fails sets the result.
            IUCResourceResult result = RCResourceResult.OK;

            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.DoSystemCheck.ToString());
                // This branch and the later checks are else-if branches, so only one failure is
                // reported.
                result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
            }
            // パラメータチェック
            else if (request == null)
            {
                // パラメータ不正
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.DoSystemCheck.ToString());
                // A null request is reported as Unavailable, not InvalidValue, but with the
                // failed-to-execute message; checking it here keeps GetCheckMode and GetReportType
                // from being called on null.
                result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
            }
            // 直接コマンドのとおりにCommonDataの関数を呼ぶ
            else if(_control.CbmConnection.KeyLock || _control.CbmConnection.SystemCheck.DoSystemCheck(request.GetCheckMode(), request.GetReportType()) == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.DoSystemCheck.ToString());
                // The check mode and report type come from the request; with the key lock on,
                // DoSystemCheck is not called because || stops at the first true operand.
                result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
            }

            // 結果返却
            ResultData resultData = ResponseStringCreator.CreateResultData(result);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.DoSystemCheck.ToString(), resultData);
        }

        /// <summary>
        /// [CancelSystemCheck] 指示をそのまま実行する
        /// </summary>
        /// <returns>コマンド結果を返す</returns>
        public string CancelSystemCheck()
        {
            // As with CancelAutoPurge, there is no key lock check and no return value to inspect,
            // so a connected call ends with OK.
            IUCResourceResult result = RCResourceResult.OK;

            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.CancelSystemCheck.ToString());
                result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
            }
            else
            {
                // 直接コマンドのとおりにCommonDataの関数を呼ぶ
                _control.CbmConnection.SystemCheck.CancelSystemCheck();
            }
            // 結果返却
            ResultData resultData = ResponseStringCreator.CreateResultData(result);
            return ResponseStringCreator.CreateResultString(EnumActionCommand.CancelSystemCheck.ToString(), resultData);
        }

        /// <summary>
        /// [GetCBMName] 指示をそのまま実行する
        /// </summary>
        /// <returns>XMLに変換された文字列の結果データを返す</returns>
        public string GetCBMName()
        {
            // Unlike the other handlers, a missing connection does not return early: the name
            // lookup below still runs and may overwrite the result.
            IUCResourceResult result = RCResourceResult.OK;

            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.GetCBMName.ToString());
                result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
            }

            // 結果取得
            string cbm = null;
            string pda = null;
            // A failed lookup replaces any earlier result with InvalidValue. Example: no
            // connection and a failed lookup give InvalidValue; no connection and a successful
            // lookup give Unavailable with both names filled in.
            if (_control.GetSystemName(out cbm, out pda) == false)
            {
                // 取得失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.GetCBMName.ToString());
                result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
            }

            // 返却用XMLデータ
            GetCBMNameResponse response = new GetCBMNameResponse
            {
                CBMName = cbm,
                PDAName = pda,
                Result = ResponseStringCreator.CreateResultData(result)
            };

            // 結果返却
            ControlResponse controlResponse = new ControlResponse();
            // The response is serialized twice. The GetCBMNameResponse goes to an XML string
            // stored in Data, then the ControlResponse holding that string is serialized into the
            // text that is returned.
            controlResponse.Command = EnumActionCommand.GetCBMName.ToString();
            System.IO.StringWriter dataWriter = new System.IO.StringWriter();
            // A StringWriter reports UTF-16 as its encoding, so the XML declaration that
            // XmlSerializer writes into each string names utf-16.
            GetCBMNameResponse.Serializer.Serialize(dataWriter, response);
            controlResponse.Data = dataWriter.ToString();
            System.IO.StringWriter responseWriter = new System.IO.StringWriter();
            ControlResponse.Serializer.Serialize(responseWriter, controlResponse);
            return responseWriter.ToString();
        }

        /// <summary>
        /// アクションコマンドの実行
        /// </summary>
        /// <param name="command">アクションコマンド</param>
        /// <returns>コマンド結果</returns>
        public string ExecuteAction(string command)
        {
            // Commands are matched with ordinal, case-sensitive string equality against the enum
            // member names; for example, "acton" matches nothing and falls through to UnknownID.
            if (command == EnumActionCommand.ClearError.ToString())
                return ResponseStringCreator.CreateResultString(command, ClearError());
            else if (command == EnumActionCommand.ActOn.ToString())
                return ResponseStringCreator.CreateResultString(command, ActOn());
            else if (command == EnumActionCommand.ActOff.ToString())
                return ResponseStringCreator.CreateResultString(command, ActOff());
            else if (command == EnumActionCommand.LCStop.ToString())
                return ResponseStringCreator.CreateResultString(command, LCStop());
            else if (command == EnumActionCommand.OvenOn.ToString())
                return ResponseStringCreator.CreateResultString(command, OvenOn());
            else if (command == EnumActionCommand.OvenOff.ToString())
                return ResponseStringCreator.CreateResultString(command, OvenOff());
            else if (command == EnumActionCommand.PumpOn.ToString())
                return ResponseStringCreator.CreateResultString(command, PumpOn());
            else if (command == EnumActionCommand.PumpOff.ToString())
                return ResponseStringCreator.CreateResultString(command, PumpOff());
            else if (command == EnumActionCommand.Connect.ToString())
                return ResponseStringCreator.CreateResultString(command, Connect());
            else if (command == EnumActionCommand.Disconnect.ToString())
                return ResponseStringCreator.CreateResultString(command, Disconnect());
            else if (command == EnumActionCommand.KeepAlive.ToString())
                // KeepAliveは何もしない
                return ResponseStringCreator.CreateResultString(command, ResponseStringCreator.CreateResultData(RCResourceResult.OK));
            else
            {
                // 未定義のアクションコマンド
                ResultData result = ResponseStringCreator.CreateResultData(RCResourceResult.UnknownID);
                // The unrecognized command string itself is echoed as the command name in the
                // response.
                return ResponseStringCreator.CreateResultString(command, result);
            }
        }

        /// <summary>
        /// ClearErrorの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData ClearError()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ClearError.ToString());
                // ClearError through PumpOff all follow this shape: no connection gives
                // Unavailable, a false return from the matching ControlIF method gives
                // InvalidValue, and a true return gives OK. Connect and Disconnect differ only in
                // their final result.
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.ClearError() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ClearError.ToString());
                // The two failure kinds let a caller tell a missing connection (Unavailable) apart
                // from a refused command (InvalidValue), since the message texts differ as well.
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果OK
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// ActOnの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData ActOn()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ActOn.ToString());
                // No key lock check happens in this helper, unlike DoAutoPurge and DoSystemCheck;
                // only the boolean from _control.ActOn decides between InvalidValue and OK.
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.ActOn() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ActOn.ToString());
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果OK
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// ActOffの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData ActOff()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.ActOff.ToString());
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.ActOff() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.ActOff.ToString());
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果OK
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// LCStopの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData LCStop()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.LCStop.ToString());
                // LCStop and the oven and pump helpers repeat the ActOn pattern, each with its own
                // ControlIF method and command name in the messages.
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.LCStop() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.LCStop.ToString());
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果OK
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// OvenOnの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData OvenOn()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.OvenOn.ToString());
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.OvenOn() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.OvenOn.ToString());
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果OK
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// OvenOffの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData OvenOff()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.OvenOff.ToString());
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.OvenOff() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.OvenOff.ToString());
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果OK
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// PumpOnの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData PumpOn()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.PumpOn.ToString());
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.PumpOn() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.PumpOn.ToString());
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果OK
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// PumpOffの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData PumpOff()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.PumpOff.ToString());
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.PumpOff() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.PumpOff.ToString());
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果OK
            return ResponseStringCreator.CreateResultData(RCResourceResult.OK);
        }

        /// <summary>
        /// Connectの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData Connect()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Connect.ToString());
                // Connect is attempted only when CbmConnection already exists; with none, this
                // returns Unavailable before any connection attempt.
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.Connect() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Connect.ToString());
                // None of the three paths in this method produces OK: no connection gives
                // Unavailable above, a false return gives InvalidValue here, and a true return
                // reaches the Unavailable result below.
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果NG
            return ResponseStringCreator.CreateResultData(RCResourceResult.Unavailable);
        }

        /// <summary>
        /// Disconnectの実行
        /// </summary>
        /// <returns>コマンド実行結果情報</returns>
        private ResultData Disconnect()
        {
            // CommonDataのConnectionチェック
            if (_control.CbmConnection == null)
            {
                // Connectされていない
                string errMesg = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.Disconnect.ToString());
                var result = RCResourceResult.Create(EResourceResult.Unavailable, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 関数実行
            if (_control.Disconnect() == false)
            {
                // 送信失敗
                string errMesg = string.Format(MessageString.DirectCommand_Failed_FailedToExecute, EnumActionCommand.Disconnect.ToString());
                // Disconnect follows the same three paths as Connect, so a successful
                // _control.Disconnect also ends with an Unavailable result.
                var result = RCResourceResult.Create(EResourceResult.InvalidValue, errMesg);
                return ResponseStringCreator.CreateResultData(result);
            }

            // 結果NG
            return ResponseStringCreator.CreateResultData(RCResourceResult.Unavailable);
        }
    }
}
