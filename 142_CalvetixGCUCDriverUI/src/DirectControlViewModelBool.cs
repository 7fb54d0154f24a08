/*
 * Holds a boolean argument for one command and sends it as XML. The constructor takes the
 * command's default argument as the starting value. Value replaces that argument through
 * CreateChanged and raises PropertyChanged. TakeSnapShot keeps a copy that ResetToSnapShot later
 * writes back through Value, and SendXML builds the command with the current value and hands its
 * XML to the sender. When the default argument is not an IValueBool, _value stays null, reads of
 * Value give false, and writing, snapshotting and sending do nothing.
 */
using System.ComponentModel;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCUCDriverUI
{
    /// ブール値を入力するコマンド用の画面のビューモデル
    public class DirectControlViewModelBool : IDirectControlViewModelBool 
    {
        /// <summary>
        /// Current argument; null when the command's default argument is not an IValueBool.
        /// </summary>
        private IValueBool _value;
        /// <summary>
        /// Stays null until TakeSnapShot runs, so ResetToSnapShot does nothing before the first
        /// snapshot.
        /// </summary>
        private IValueBool _snapShot;
        private ICommandWithArg _command;
        private bool _inError;
        private IDirectControlXMLSender _sender;
        private bool _enabled = true;

        public bool Enabled
        {
            get
            {
                return _enabled;
            }

            set
            {
                _enabled = value;
                NotifyPropertyChanged("Enabled");
            }
        }

        public bool InErrorState
        {
            get
            {
                // error check can be disabled by enabled flag.
                if(! _enabled){ return false;}
                return _inError;
            }

            set
            {
                _inError = value;
                NotifyPropertyChanged("InErrorState");
            }
        }

        public DirectControlViewModelBool(ICommandWithArg command, IDirectControlXMLSender sender)
        {
            _command = command;
            _value = command.GetDefaultArg() as IValueBool;
            _sender = sender;
        }
        public void SendXML()
        {     
            if(_value == null) {return ;}  
            // The stored command is left as it is; a new command carrying the current value
            // produces the XML.
            var cmdWithArg = _command.CreateChangedByArg(_value);
            string xml = cmdWithArg.CreateXML();
            // Commands that implement ICommandResponseProvider are sent as request-response, and
            // all others as direct control; only one of the two calls is made.
            var isRequestResponseComand  = _command as ICommandResponseProvider;
            if(isRequestResponseComand != null)
            {
                _sender.SendAsRequestResponse(xml);
                return;
            }
            _sender.SendAsDirectControl(xml);
        }

        public virtual void ReceiveXML(string response)
        {
        }

        public string ID
        {
            get
            {
                return _command.GetID();
            }

        }

        public string DeviceID
        {
            get
            {
                return _command.GetDeviceID();
            }
        }

        public string DisplayName
        {
            get
            {
                return _command.GetDisplayName();
            }
        }

        public string GetRangeDisplayInfo()
        {
            return string.Empty;
        }
        
        public void TakeSnapShot()
        {
            if(_value == null) {return ;}  
            // Later writes through Value reassign _value, not this field, so the snapshot keeps
            // the value read here.
            _snapShot = _value.CreateChanged(_value.GetValue() );
        }

        public void ResetToSnapShot()
        {
            if(_snapShot == null) {return ;}  
            // Goes through the Value setter, so listeners get a PropertyChanged for Value and the
            // stored error is cleared as for any entry.
            this.Value = _snapShot.GetValue();
        }

        public bool Value
        {
            get
            {
                if(_value == null) {return false;}  
                return _value.GetValue();
            }

            set
            {
                if(_value == null) {return ;}  
                _value = _value.CreateChanged(value);
                // A value that was read clears the error an earlier unreadable entry left, which
                // the form's binding only sets while no error is stored.
                _inError = false;
                NotifyPropertyChanged("Value");
            }

        }
        #region INotifyPropertyChangedの実装部
        public event PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
