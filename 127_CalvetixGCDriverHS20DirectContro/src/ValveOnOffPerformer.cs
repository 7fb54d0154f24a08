/*
 * Switches one valve on or off from a boolean command argument. The valve is fixed at
 * construction, so the provider builds one instance per valve, and failures come back as error
 * results rather than exceptions.
 */
using Calvetix.GCDriver.HS20CtrlNET;
using Calvetix.GCGenericData;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCDriver.HS20DirectControl
{
    /// <summary>
    /// バルブON/OFF要求コマンド実行クラス
    /// </summary>
    public class ValveOnOffPerformer : IGenericCommandPerformer<BoolValue>
    {

        private ValveID _valveID;
        private IHSCtrlValve _valveControl;
        private string _id = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValveOnOffPerformer(string id, IHSCtrlValve valveControl,ValveID valveID)
        {
            _id = id;
            _valveControl = valveControl;
            _valveID = valveID;
        }

        #region IGenericCommandPerformer<BoolValue> メンバ

        /// <summary>
        /// <para>コマンドを実行します</para>
        /// <para>コマンド固有のパラメータは、GenericDataクラスのargumentにアップキャスト
        /// して渡されますので、コマンド実行クラス固有の型にダウンキャストして参照するように
        /// して下さい。</para>
        /// <para>commandInfoは管理情報が格納されているので、こちらが必要な場合は、参照して下さい。</para>
        /// </summary>
        /// <param name="commandInfo">CommandクラスのGetCommandInfoメソッドの戻り値が、そのまま
        /// 渡されるので、特に変更などは行う必要はありません</param>
        /// <param name="argument">コマンド固有のパラメータ</param>
        /// <returns>実行結果</returns>
        public ICommandResult Perform(CommandInfo commandInfo, BoolValue argument)
        {
            ErrorResultFactory errorResultFactory = new ErrorResultFactory();

            // The check comes before the try block, so a missing control yields the not-configured
            // result rather than the generic error.
            if (_valveControl == null)
            {
                return errorResultFactory.CreateNotConfiguredResult(_id, commandInfo);
            }

            try
            {
                // argument.GetValue() is read inside the try, so a null argument throws
                // NullReferenceException here and ends in the error result, just like any
                // exception from ValveOnOff.
                _valveControl.ValveOnOff(_valveID, argument.GetValue());
            }
            catch
            {
                return errorResultFactory.CreateErrorOccured(_id, commandInfo);
            }
            return new DefaultCommandResult(_id, commandInfo, true);
        }

        #endregion
    }
}
