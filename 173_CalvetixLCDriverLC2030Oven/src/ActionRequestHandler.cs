/*
 * Handles three device commands (oven temperature, maximum temperature and valve position) by
 * forwarding each request to the shared ControlIF and turning its result into a response string
 * through ResponseStringCreator. Each method first checks whether the control's CbmConnection is
 * null. If it is, the method does not call the control; it builds an InvalidArgument result from
 * the not-connected message, formatted with that command's name. Otherwise the control's result is
 * converted to ResultData and serialized under the same command name, so both the success and
 * failure responses are labelled identically.
 */
namespace Calvetix.LCDriver.LC2030.Oven
{
    using Calvetix.LCDriver.CommonData;
    using Calvetix.LCDriver.CommonData.Resources;
    using Calvetix.LCDriver.DataHelper;
    using Calvetix.LCDriver.LCBase;    

    /// <summary>
    /// ActionRequestHandlerクラス(機器固有コマンド処理クラス)
    /// </summary>
    internal class ActionRequestHandler
    {
       
        // 制御クラス
        private ControlIF _control;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controlIF">control IF</param>
        public ActionRequestHandler(ControlIF controlIF)
        {
            // The control object is stored as given and shared by all three commands; each method
            // reads its CbmConnection on every call, so whether a device is connected is decided
            // when a request arrives, not when the handler is built.
            this._control = controlIF;
        }
       
        /// <summary>
        /// OVEN昇温
        /// </summary>
        /// <param name="ovenTempRequest">コマンドリクエスト</param>
        /// <returns>結果XML文字列</returns>
        internal string SetOvenTemperature(SetOvenTempRequest ovenTempRequest)
        {
            // 昇温動作
            if (this._control.CbmConnection == null)
            {
                // メッセージ
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetOvenTemperature.ToString());

                // データ作成
                ResultData resultData = ResponseStringCreator.CreateResultData(UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.InvalidArgument, message));

                // 返却用の文字列
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetOvenTemperature.ToString(), resultData);
            }

            // データ作成
            ResultData result = ResponseStringCreator.CreateResultData(this._control.SetOvenTempeature(ovenTempRequest));

            // 返却用の文字列
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetOvenTemperature.ToString(), result);
        }

        /// <summary>
        /// 最高温度設定
        /// </summary>
        /// <param name="maxTempRequest">コマンドリクエスト</param>
        /// <returns>結果XML文字列</returns>
        internal string SetMaxTemperature(SetMaxTempRequest maxTempRequest)
        {
            // Same guard as the other commands: with no connection, SetMaxTemp is never reached
            // and the response carries InvalidArgument under the SetMaximumTemperature name. Only
            // the request's MaxTemp value is passed on, whereas SetOvenTemperature hands the whole
            // request object to the control.
            if (this._control.CbmConnection == null)
            {
                // メッセージ
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetMaximumTemperature.ToString());

                // データ作成
                ResultData resultData = ResponseStringCreator.CreateResultData(UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.InvalidArgument, message));

                // 返却用の文字列
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetMaximumTemperature.ToString(), resultData);
            }

            // データ作成
            ResultData result = ResponseStringCreator.CreateResultData(this._control.SetMaxTemp(maxTempRequest.MaxTemp));

            // 返却用の文字列
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetMaximumTemperature.ToString(), result);
        }

        /// <summary>
        /// カラムスイッチバルブ動作
        /// </summary>
        /// <param name="valvePositionRequest">コマンドリクエスト</param>
        /// <returns>結果XML文字列</returns>
        internal string SetValvePosition(SetValvePositionRequest valvePositionRequest)
        {
            // スイッチング動作
            if (this._control.CbmConnection == null)
            {
                // メッセージ
                string message = string.Format(MessageString.DirectCommand_Failed_NotConnected, EnumActionCommand.SetValvePosition.ToString());

                // データ作成
                ResultData resultData = ResponseStringCreator.CreateResultData(UCResourceResult.Create(Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.InvalidArgument, message));

                // 返却用の文字列
                return ResponseStringCreator.CreateResultString(EnumActionCommand.SetValvePosition.ToString(), resultData);
            }

            // データ作成
            ResultData result = ResponseStringCreator.CreateResultData(this._control.SetValvePosition(valvePositionRequest.ValvePosition));

            // 返却用の文字列
            return ResponseStringCreator.CreateResultString(EnumActionCommand.SetValvePosition.ToString(), result);
        }
    }
}
