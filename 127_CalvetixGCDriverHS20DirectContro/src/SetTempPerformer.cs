/*
 * Carries out the heater target-temperature command, sending the double argument to the HS20
 * heater controller for the heater chosen at construction. A missing controller gives a
 * not-configured failure, and any exception during the call gives an error failure. Otherwise the
 * result is success under the performer's ID.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCGenericData;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// ヒーター目標温度設定コマンド実行クラス
    /// </summary>
    public class SetTempPerformer : IGenericCommandPerformer<DoubleValue>
    {
        private string              _id;
        private IHSCtrlHeater       _hsHeaterCtrl;
        /// <summary>
        /// The heater is fixed per performer, so each heater needs its own instance even when the
        /// controller is shared.
        /// </summary>
        private HeaterID            _heaterID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetTempPerformer( string id, IHSCtrlHeater hsHeaterCtrl, HeaterID heaterID )
        {
            this._id = id;
            this._hsHeaterCtrl = hsHeaterCtrl;
            this._heaterID = heaterID;
        }

        #region IGenericCommandPerformer implementation
        /// <summary>
        /// コマンドを実行します
        /// </summary>
        /// <param name="commandInfo">コマンドの情報</param>
        /// <param name="argument">引数</param>
        /// <returns>コマンド実行の結果</returns>
        public ICommandResult Perform( CommandInfo commandInfo, DoubleValue argument )
        {
            ErrorResultFactory   errorFactory  = new ErrorResultFactory();

            // This is checked first, so a performer built without a controller never reads its
            // argument.
            if ( this._hsHeaterCtrl == null )
            {
                return errorFactory.CreateNotConfiguredResult( this._id, commandInfo );
            }

            try
            {
                // The value is passed through unchanged; no range or unit check happens here.
                double   targetTemp  = argument.GetValue();

                this._hsHeaterCtrl.SetHeaterTargetValue( this._heaterID, targetTemp );
            }
            catch
            {
                // Every failure, from a null argument to an error in the controller, maps to the
                // same error result, and the exception itself is discarded.
                return errorFactory.CreateErrorOccured( this._id, commandInfo );
            }

            return new DefaultCommandResult( this._id, commandInfo, true );
        }
        #endregion
    }
}
