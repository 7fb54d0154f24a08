/*
 * Creates the system-check status struct on the Chromeleon device and keeps its values current.
 * The constructor builds all the child properties at once: a named-value message code from 0 to 5,
 * total and remaining time in minutes, progress in percent, and a writable Panel preparing flag.
 * After that, Update copies a whole HS20SystemCheckStatusData, UpdateFinishState marks completion,
 * and UpdateInitialize returns the four status values to zero.
 */
using System;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.CMDriver;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.ChromeleonGCDriver.HS20.Driver.Resources;
namespace Calvetix.ChromeleonGCDriver.HS20.Driver.SystemCheck
{
    /// <summary>
    /// SystemCheckステータスのDDKプロパティを作成し、更新する
    /// </summary>
    internal class HS20SystemCheckStatus
    {
        #region private

        /// <summary>
        /// Struct ID; through KeyFormat it also prefixes the help-text keys of the child
        /// properties.
        /// </summary>
        private static readonly string StatusID = "SystemCheckStatus";            // ステータスオブジェクトのID
        private static readonly string MessageID = "Message";                     // メインメッセージのID
        private static readonly string TotalTimeID = "TotalTime";                 // 総実行時間のID
        private static readonly string RemainTimeID = "RemainTime";               // 残り時間のID
        private static readonly string TotalProgressID = "Progress";              // 進捗状況のID
        private static readonly string IsPreparingInPanelID = "Panel_IsPreparing";// Panel実行中かのフラグのID
        /// <summary>
        /// Composes a child help key: StatusID with "Message" gives "SystemCheckStatus_Message".
        /// </summary>
        private static readonly string KeyFormat = "{0}_{1}";                     // プロパティにつくキー

        private readonly IDDK _ddk;
        private readonly ICMDevice _device;
        private readonly DriverLogger _logger;

        /// <summary>
        /// Assigned by CreateProperty during construction and never replaced; the public update
        /// methods write through these fields.
        /// </summary>
        private IIntProperty _message;
        private IDoubleProperty _totalTime;
        private IDoubleProperty _remainTime;
        private IIntProperty _totalProgress;

        /// <summary>
        /// DDKのプロパティ作成
        /// </summary>
        private void CreateProperty()
        {
            IDevice device = _device.AsIDevice();
            IStruct status = device.CreateStruct(StatusID, PropertyHelp.ResourceManager.GetString(StatusID));

            //Mainメッセージ
            ITypeInt typeMessage = _ddk.CreateInt(0, 5);
            typeMessage.AddNamedValue(SystemCheckMessage.NotExec.ToString(), 0);
            typeMessage.AddNamedValue(SystemCheckMessage.Executing.ToString(), 1);
            typeMessage.AddNamedValue(SystemCheckMessage.Finished.ToString(), 2);
            typeMessage.AddNamedValue(SystemCheckMessage.Aborted.ToString(), 3);
            typeMessage.AddNamedValue(SystemCheckMessage.Stopping.ToString(), 4);
            typeMessage.AddNamedValue(SystemCheckMessage.Stopped.ToString(), 5);
            typeMessage.NamedValuesOnly = true;
            _message = status.CreateProperty(MessageID, this.GetChildHelpText(MessageID), typeMessage);
            _message.Update(0);

            //総実行時間
            ITypeDouble typeTotalTime = _ddk.CreateDouble(0, Single.MaxValue, 1);
            typeTotalTime.Unit = CMDriver.Properties.Resources.UnitMin;
            _totalTime = status.CreateProperty(TotalTimeID, this.GetChildHelpText(TotalTimeID), typeTotalTime);
            _totalTime.Update(0);

            //残り時間
            ITypeDouble typeRemainTime = _ddk.CreateDouble(0, Single.MaxValue, 1);
            typeRemainTime.Unit = CMDriver.Properties.Resources.UnitMin;
            _remainTime = status.CreateProperty(RemainTimeID, this.GetChildHelpText(RemainTimeID), typeRemainTime);
            _remainTime.Update(0);

            //進捗状況
            ITypeInt typeProgress = _ddk.CreateInt(0, 100);
            typeProgress.Unit = CMDriver.Properties.Resources.UnitPersent;
            _totalProgress = status.CreateProperty(TotalProgressID, this.GetChildHelpText(TotalProgressID), typeProgress);
            _totalProgress.Update(0);

            //Panel実行中かのフラグ
            string enumDescription = this.GetChildHelpText(IsPreparingInPanelID);
            // The only writable property here: a No/Yes flag whose writes go to
            // panel_isRunning_OnSetProperty, starting at 0.
            IIntProperty isAnalyzeInPanelProperty = status.CreateBooleanProperty(IsPreparingInPanelID, enumDescription, "No", "Yes");
            isAnalyzeInPanelProperty.Writeable = true;
            isAnalyzeInPanelProperty.Update(0);
            isAnalyzeInPanelProperty.OnSetProperty += new SetPropertyEventHandler(this.panel_isRunning_OnSetProperty);
        }

        /// <summary>
        /// panelのSetPropertyイベント
        /// </summary>
        /// <param name="args">プロパティイベント</param>
        private void panel_isRunning_OnSetProperty(SetPropertyEventArgs args)
        {
            // Ignores events that are not integer writes or that target something other than an
            // integer property. Otherwise it copies the requested value into the property.
            SetIntPropertyEventArgs intArgs = args as SetIntPropertyEventArgs;
            if (intArgs == null)
            {
                return;
            }
            IIntProperty intProperty = args.Property as IIntProperty;
            if (intProperty == null)
            {
                return;
            }
            intProperty.Update(intArgs.NewValue);
        }

        private String GetChildHelpText(String id)
        {
            // Returns whatever the resource manager finds for the composed key; a key that is not
            // found gives null help text.
            return PropertyHelp.ResourceManager.GetString(string.Format(KeyFormat, StatusID, id));
        }
        #endregion private

        #region public

        public HS20SystemCheckStatus(IDDK ddk, ICMDevice device)
        {
            _ddk = ddk;
            _device = device;
            // The device must implement ICMDeviceLoggingService; otherwise the as-cast gives null
            // and reading Logger throws.
            _logger = (device as ICMDeviceLoggingService).Logger;

            // Properties are built here so that the update methods can rely on non-null fields.
            this.CreateProperty();
        }

        /// <summary>
        /// ステータスの更新
        /// </summary>
        /// <param name="status">ステータスの値</param>
        public void Update(HS20SystemCheckStatusData status)
        {
            // The message is written as the raw integer from the status data and is expected to
            // fall within the 0 to 5 named values created above.
            _message.Update(status.Message);
            _totalTime.Update(status.TotalTime);
            _remainTime.Update(status.RemainTime);
            _totalProgress.Update(status.Progress);
        }

        /// <summary>
        /// 終了状態のステータスに更新
        /// </summary>
        public void UpdateFinishState()
        {
            // Leaves the message and total time as they were, and forces remaining time to 0 and
            // progress to 100 percent.
            _remainTime.Update(0);
            _totalProgress.Update(100);
        }

        /// <summary>
        /// ステータス初期化
        /// </summary>
        public void UpdateInitialize()
        {
            // Resets all four values to 0, the same values CreateProperty starts with; the Panel
            // flag is left unchanged.
            _message.Update(0);
            _totalTime.Update(0);
            _remainTime.Update(0);
            _totalProgress.Update(0);
        }

        #endregion public
    }
}
