/*
 * Keeps a status value shown in Chromeleon in step with the instrument. When Update is called, it
 * reads the value stored under the UC key from the device control and hands it to the updater,
 * which writes it into the wrapped property. A ramp action, if one is supplied, is attached to the
 * property when the object is built.
 */
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMDriver.Resources;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// プロパティクラス ステータス用
    /// </summary>
    public class CMStatusProperty : CMProperty, ICMMonitoringPropery
    {
        private readonly IDeviceControl _control;
        private readonly IPropertyUpdator _updater;
        private DriverLogger _logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="type">プロパティの型区分</param>
        /// <param name="ddkKey">DDKのキー名</param>
        /// <param name="property">プロパティ</param>
        /// <param name="ucKey">UCキャッシュのキー名</param>
        /// <param name="control">デバイスコントロール</param>
        /// <param name="updator">プロパティ更新クラス</param>
        /// <param name="logger">Chromeleonに通知するロガー</param>
        /// <param name="setRampAction">勾配処理</param>
        public CMStatusProperty(PropertyType type, string ddkKey, IProperty property, string ucKey, IDeviceControl control, IPropertyUpdator updator, DriverLogger logger, ISetRampAction setRampAction)
            : base(type, ddkKey, property, ucKey, new SetDemoPropertyAction(property))
        {
            _control = control;
            _logger = new DriverLogger(this, "");
            _updater = updator;
            // The logger passed in replaces the one created two lines above, so every message from
            // Update goes through the caller's logger.
            _logger = logger;

            // A ramp handler is attached only when an action is given; without one, a ramp request
            // on this property reaches no handler here.
            if (setRampAction != null)
            {
                property.OnSetRamp += new SetRampEventHandler(setRampAction.Execute);
            }
        }

        #region ICMMonitoringPropery メンバ

        /// <summary>
        /// プロパティの更新
        /// </summary>
        public void Update()
        {
            // Update does nothing when no updater was supplied or the property has no UC key, so
            // such properties are never polled.
            if ((_updater == null) || (string.IsNullOrEmpty(UCKey))) { return; }

            //測定値情報の取得
            var stat = _control.GetStatusKeyValue(UCKey);
            // A missing value is logged with the DDK key and the property keeps its previous value
            // instead of being cleared.
            if (stat == null)
            {
                _logger.LogMessage(EAuditLevel.Message, string.Format(Message.ERROR_FailedToGetProperty, DDKKey));
                return;
            }
            _updater.UpdateProperty(_property, stat);
        }

        #endregion
    }
}
