/*
 * Carries out the command that forcibly resets the valve state on the HS20 valve controller; the
 * command takes no argument. A controller that was never supplied gives a not-configured failure.
 * Any exception from the reset gives an error failure, and a normal return gives success.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS20CtrlNET;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// バルブ状態リセットの実行クラス
    /// </summary>
    public class ValveResetPerformer : INoArgCommandPerformer
    {
        private IHSCtrlValve    _valveControl;
        private string          _id = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValveResetPerformer( string id, IHSCtrlValve valveControl )
        {
            this._id = id;
            this._valveControl = valveControl;
        }

        #region INoArgCommandPerformer implementation
        /// <summary>
        /// コマンドを実行します
        /// </summary>
        /// <param name="commandInfo">コマンドの情報</param>
        /// <returns>コマンド実行の結果</returns>
        public ICommandResult Perform( CommandInfo commandInfo )
        {
            ErrorResultFactory   errorFactory  = new ErrorResultFactory();

            // With no controller, the not-configured result is returned before any device call is
            // tried.
            if ( this._valveControl == null )
            {
                return errorFactory.CreateNotConfiguredResult( this._id , commandInfo );
            }

            try
            {
                // The reset is a single call with no argument; its return is the only sign that it
                // succeeded.
                this._valveControl.ValveForceReset();
            }
            catch
            {
                // Exception details are discarded; the result carries only the generic error
                // message for this performer's ID.
                return errorFactory.CreateErrorOccured( this._id, commandInfo );
            }

            return new DefaultCommandResult( this._id, commandInfo, true );
        }
        #endregion
    }
}
