/*
 * Carries out the heater on/off command by passing the boolean argument to the HS20 heater
 * controller. Results come in three cases: a controller that was never supplied gives a
 * not-configured failure; any exception from the call gives an error failure; otherwise the result
 * is success under the performer's ID.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// ヒーターON/OFFコマンド実行クラス
    /// </summary>
    public class HeaterOnOffPerformer : IGenericCommandPerformer<BoolValue>
    {
        private IHSCtrlHeater  _hsHeaterCtrl;
        private string             _id     = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HeaterOnOffPerformer( string id, IHSCtrlHeater hsHeaterCtrl )
        {
            this._id = id;
            this._hsHeaterCtrl = hsHeaterCtrl;
        }

        #region IGenericCommandPerformer implementation
        /// <summary>
        /// コマンドを実行します
        /// </summary>
        /// <param name="commandInfo">コマンドの情報</param>
        /// <param name="argument">引数</param>
        /// <returns>コマンド実行の結果</returns>
        public ICommandResult Perform( CommandInfo commandInfo, BoolValue argument )
        {
            ErrorResultFactory   errorFactory  = new ErrorResultFactory();

            // A null controller is checked before the argument is touched, so a null argument
            // still gives the not-configured result in this case.
            if ( this._hsHeaterCtrl == null )
            {
                return errorFactory.CreateNotConfiguredResult( this._id, commandInfo );
            }

            try
            {
                // The argument is read inside the try, so a null argument ends in the error result
                // instead of escaping.
                bool   targetSwitch  = argument.GetValue();

                this._hsHeaterCtrl.HeaterOnOff( targetSwitch );
            }
            catch
            {
                // The catch-all drops the exception details; the caller sees only the generic
                // message for this command ID.
                return errorFactory.CreateErrorOccured( this._id, commandInfo );
            }

            return new DefaultCommandResult( this._id, commandInfo, true );
        }
        #endregion
    }
}
