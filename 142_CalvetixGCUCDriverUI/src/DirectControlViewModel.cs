using Calvetix.GCUCDriverDomain;
using System.ComponentModel;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">DirectControlViewModel.</para>
    /// <para lang="ja">即時制御ViewModel.</para>
    /// </summary>
    public class DirectControlViewModel : IDirectControlViewModel
    {
        #region field

        private ICommand _command;

        private IDirectControlXMLSender _sender;

        private bool _enabled = true;

        /// <summary>
        /// When true, the control is always usable, and Enabled ignores every value it is given.
        /// </summary>
        private bool _anytimeOK = false;
        #endregion

        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター.</para>
        /// </summary>
        /// <param name="command"><para lang="en">Command</para><para lang="ja">コマンド</para></param>
        /// <param name="sender"><para lang="en">XML sender</para><para lang="ja">XML送信機</para></param>
        public DirectControlViewModel(ICommand command, IDirectControlXMLSender sender)
        {
            this._command = command;
            this._sender = sender;

            // Public construction always yields a command that follows Enabled. Only subclasses
            // can make it usable at all times.
            this._anytimeOK = false;
        }

        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター.</para>
        /// </summary>
        /// <param name="command"><para lang="en">Command</para><para lang="ja">コマンド</para></param>
        /// <param name="sender"><para lang="en">XML sender</para><para lang="ja">XML送信機</para></param>
        /// <param name="anytimeOk"><para lang="en">Usable anytime.</para><para lang="ja">なんときでも使用可能かどうか。</para></param>
        protected DirectControlViewModel(ICommand command, IDirectControlXMLSender sender, bool anytimeOk)
        {
            this._command = command;
            this._sender = sender;
            this._anytimeOK = anytimeOk;
        }

        /// <summary>
        /// <para lang="en">ID.</para>
        /// <para lang="ja">ID.</para>
        /// </summary>
        public string ID
        { get { return this._command.GetID(); } }

        /// <summary>
        /// <para lang="en">DeviceID of the device that send command.</para>
        /// <para lang="ja">コマンド送信元のデバイスのID.</para>
        /// </summary>
        public string DeviceID
        { get { return this._command.GetDeviceID(); } }

        /// <summary>
        /// <para lang="en">Display name.</para>
        /// <para lang="ja">表示名</para>
        /// </summary>
        public string DisplayName
        { get { return this._command.GetDisplayName(); } }

        /// <summary>
        /// <para lang="en">Enabled or not.</para>
        /// <para lang="ja">有効かどうか</para>
        /// </summary>
        public bool Enabled
        {
            set
            { // always usable if true or not.
              // The change is dropped without a notification, so bound controls stay enabled.
              if (this._anytimeOK) { return; }
              this._enabled = value; NotifyPropertyChanged("Enabled"); 
            }
            get
            { // always usable if true or not.
              // Reads true whenever usable at all times, whatever was stored last.
              return this._anytimeOK ? true : this._enabled; 
            }
        }

        /// <summary>
        /// <para lang="en">In error state or not.</para>
        /// <para lang="ja">エラーステートかどうか</para>
        /// </summary>
        public bool InErrorState
        {
            // This view model has no value to check. It always reports no error and drops any
            // value assigned to it.
            set { }
            get { return false; }
        }

        /// <summary>
        /// <para lang="en">Get range display information.</para>
        /// <para lang="ja">範囲表示情報の取得</para>
        /// </summary>
        /// <returns><para lang="en">Range display information string.</para><para lang="ja">範囲表示情報文字列</para></returns>
        public string GetRangeDisplayInfo()
        {
            // No range applies, so the error text beside a field would be empty.
            return string.Empty;
        }

        /// <summary>
        /// <para lang="en">Take snapshot.</para>
        /// <para lang="ja">スナップショットを取る</para>
        /// </summary>
        public void TakeSnapShot()
        {
        }

        /// <summary>
        /// <para lang="en">Reset to snapshot.</para>
        /// <para lang="ja">スナップショットにリセット</para>
        /// </summary>
        public void ResetToSnapShot()
        {
        }

        /// <summary>
        /// <para lang="en">Send XML.</para>
        /// <para lang="ja">XML送信</para>
        /// </summary>
        public void SendXML()
        {
            // The XML comes from the command unchanged.
            string xml = this._command.CreateXML();

            // Commands that provide a response are sent as request/response. All others are sent
            // as direct control.
            if (this._command as ICommandResponseProvider != null)
            {
                this._sender.SendAsRequestResponse(xml);
            }
            else
            {
                this._sender.SendAsDirectControl(xml);
            }
        }

        /// <summary>
        /// <para lang="en">Receive response XML.</para>
        /// <para lang="ja">レスポンスXMLの受信</para>
        /// </summary>
        /// <param name="response"><para lang="en">Response XML.</para><para lang="ja">Response XML.</para></param>
        public virtual void ReceiveXML(string response)
        {
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// <para lang="en">Property change event handler.</para>
        /// <para lang="ja">プロパティー変更通知ハンドラー</para>
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// <para lang="en">Notify change.</para>
        /// <para lang="ja">変更通知</para>
        /// </summary>
        /// <param name="propertyName"><para lang="en">Property name.</para><para lang="ja">プロパティー名</para></param>
        protected void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers there is nothing to raise.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
