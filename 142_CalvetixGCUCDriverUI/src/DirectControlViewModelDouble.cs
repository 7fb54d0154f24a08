using System.ComponentModel;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;

namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// <para lang="en">DirectControlViewModel for Double.</para>
    /// <para lang="ja">DoubleのDCV</para>
    /// </summary>
    public class DirectControlViewModelDouble : IDirectControlViewModelDouble, IDataErrorInfo
    {
        #region field

        private ICommandWithArg _command;

        private IDirectControlXMLSender _sender;

        private bool _enabled = true;

        private IValueDouble _value;

        private IValueDouble _snapShot;

        private string _errorMessage;

        private bool _inError;

        #endregion

        /// <summary>
        /// <para lang="en">Constructor.</para>
        /// <para lang="ja">コンストラクター</para>
        /// </summary>
        /// <param name="command"><para lang="en">Command.</para><para lang="ja">コマンド</para></param>
        /// <param name="sender"><para lang="en">XML sender.</para><para lang="ja">XML送信機</para></param>
        public DirectControlViewModelDouble(ICommandWithArg command, IDirectControlXMLSender sender)
        {
            this._command = command;
            // Null when the command's default argument is not a double value. The null checks
            // below handle that case.
            this._value = command.GetDefaultArg() as IValueDouble;
            this._sender = sender;
        }

        /// <summary>
        /// <para lang="en">Value.</para>
        /// <para lang="ja">値</para>
        /// </summary>
        public double Value
        {
            set
            {
                // Without a value there is nothing to change. The assignment is only marked as an
                // error, and no change is announced.
                if (this._value == null) { this._inError = true; return; }

                // A new value object is made instead of changing the old one, so a snapshot taken
                // earlier keeps its own number.
                IValueDouble changedValue = this._value.CreateChanged(value);

                ICommandDouble cmd = this._command as ICommandDouble;
                // Only double commands are validated. For any other command the error flag and
                // message keep whatever they held before.
                if (cmd != null)
                {
                    var result = cmd.Validate(changedValue);
                    // The message is cleared once the value passes, which removes the error beside
                    // the field.
                    this._inError = (result.GetResult() == false);
                    this._errorMessage = this._inError ? result.GetMessage() : null;
                }

                // The value is stored even when invalid, so the field keeps what the operator
                // typed while sending stays blocked.
                this._value = changedValue;
                NotifyPropertyChanged("Value");
            }
            get 
            {
                // Reads 0 when no value exists.
                return this._value == null ? 0 : this._value.GetValue(); 
            }
        }

        /// <summary>
        /// <para lang="en">Decimal places.</para>
        /// <para lang="ja">小数点以下の有効桁数.</para>
        /// </summary>
        public int DecimalPlaces
        { 
            get
            {
                ICommandDouble cmd = this._command as ICommandDouble;
                // Commands that are not double commands show no decimal places.
                return (cmd == null) ? 0 : cmd.GetDecimalPlaces();
            }
        }

        /// <summary>
        /// <para lang="en">Unit.</para>
        /// <para lang="ja">単位.</para>
        /// </summary>
        public string Unit
        {
            get
            {
                ICommandDouble cmd = this._command as ICommandDouble;
                return (cmd == null) ? string.Empty : cmd.GetUnit();
            }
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
            get { return this._enabled; }
            set
            {
                this._enabled = value;
                NotifyPropertyChanged("Enabled");
            }
        }

        /// <summary>
        /// <para lang="en">In error state or not.</para>
        /// <para lang="ja">エラーステートかどうか</para>
        /// </summary>
        public bool InErrorState
        {
            // A disabled command never reports an error, whatever the stored flag holds.
            get { return (this._enabled == false) ? false : this._inError; }
            set
            {
                this._inError = value;
                NotifyPropertyChanged("InErrorState");
            }
        }

        /// <summary>
        /// <para lang="en">Get range display information.</para>
        /// <para lang="ja">範囲表示情報の取得</para>
        /// </summary>
        /// <returns><para lang="en">Range display information string.</para><para lang="ja">範囲表示情報文字列</para></returns>
        public string GetRangeDisplayInfo()
        {
            ICommandDouble cmd = this._command as ICommandDouble;
            // Returns an empty string when the command is not a double command, so no range text
            // appears.
            return (cmd == null) ? string.Empty : cmd.GetRangeInformation();
        }

        /// <summary>
        /// <para lang="en">Take snapshot.</para>
        /// <para lang="ja">スナップショットを取る</para>
        /// </summary>
        public void TakeSnapShot()
        {
            // Nothing is saved when no value exists, and any earlier snapshot is kept.
            if (this._value == null) { return; }
            // Copied through CreateChanged so that later edits to the current value leave the
            // snapshot unchanged.
            this._snapShot = this._value.CreateChanged(this._value.GetValue());
        }

        /// <summary>
        /// <para lang="en">Reset to snapshot.</para>
        /// <para lang="ja">スナップショットにリセット</para>
        /// </summary>
        public void ResetToSnapShot()
        {
            // Without a snapshot, the current value stays as it is.
            if (this._snapShot == null) { return; }
            // Goes through the Value setter so the restored number is validated again and bound
            // controls are notified.
            this.Value = this._snapShot.GetValue();
        }

        /// <summary>
        /// <para lang="en">Send XML.</para>
        /// <para lang="ja">XML送信</para>
        /// </summary>
        public void SendXML()
        {
            // Nothing is sent when no value exists.
            if (this._value == null) { return; }

            // A command carrying the current value is built for this send. The stored command
            // keeps its default argument.
            ICommandWithArg cmdWithArg = this._command.CreateChangedByArg(this._value);
            string xml = cmdWithArg.CreateXML();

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
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region IDataErrorInfo Members

        /// <summary>
        /// <para lang="en">Error.</para>
        /// <para lang="ja">エラー</para>
        /// </summary>
        public string Error
        {
            // Null while the value is valid.
            get { return this._errorMessage; }
        }

        /// <summary>
        /// <para lang="en">Property indexer.</para>
        /// <para lang="ja">プロパティーインデクサー</para>
        /// </summary>
        /// <param name="columnName"><para lang="en">Property name.</para><para lang="ja">プロパティー名</para></param>
        /// <returns><para lang="en">Error message.</para><para lang="ja">エラーメッセージ</para></returns>
        public string this[string columnName]
        {
            get
            {
                // Only Value can carry an error. Every other property reports none.
                if (columnName != "Value") { return null; }
                return this._errorMessage;
            }
        }
        #endregion
    }
}
