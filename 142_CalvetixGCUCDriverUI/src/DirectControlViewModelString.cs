/*
 * Holds a string argument for one command and sends it as XML. The command's default argument
 * seeds Value, and each edit replaces it through CreateChanged and raises PropertyChanged.
 * TakeSnapShot keeps a copy of the current text that ResetToSnapShot later writes back. SendXML
 * builds a command carrying the current text and passes its XML to the sender. When the default
 * argument is not an IValueString, _value stays null, Value reads as an empty string, and writing,
 * snapshotting and sending do nothing.
 */
using System.ComponentModel;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCKeyValueMetaData;


namespace Calvetix.GCUCDriverUI
{
    /// <summary>
    /// 文字列を入力するコマンド用の画面ビューモデル
    /// </summary>
    public class DirectControlViewModelString : IDirectControlViewModelString 
    {
        /// <summary>
        /// Current argument; null when the command's default argument is not an IValueString.
        /// </summary>
        private IValueString _value;
        /// <summary>
        /// Stays null until TakeSnapShot runs, so an earlier ResetToSnapShot returns without
        /// changes.
        /// </summary>
        private IValueString _snapShot;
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

        public DirectControlViewModelString(ICommandWithArg command, IDirectControlXMLSender sender)
        {
            _command = command;
            _value = command.GetDefaultArg() as IValueString;
            _sender = sender;
        }
        public void SendXML()
        {    
            if(_value == null) {return ;}  
            // Builds a new command with the current text; _command itself keeps its default
            // argument.
            var cmdWithArg = _command.CreateChangedByArg(_value);
            string xml = cmdWithArg.CreateXML();
            // A command that implements ICommandResponseProvider goes out as request-response, and
            // any other command goes out as direct control, never both.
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
            // No range text is given for string arguments.
            return string.Empty;
        }
        
        public void TakeSnapShot()
        {
            if(_value == null) {return ;}  
            // Later edits reassign _value rather than this field, so the snapshot keeps the text
            // read here.
            _snapShot = _value.CreateChanged(_value.GetValue() );
        }

        public void ResetToSnapShot()
        {
            if(_snapShot == null) {return ;}  
            // Goes through the Value setter, so a PropertyChanged for Value is raised; that setter
            // leaves _inError unchanged.
            this.Value = _snapShot.GetValue();
        }

        public string Value
        {
            get
            {
                // A null argument reads as an empty string instead of null.
                if(_value == null) {return string.Empty;}  
                return _value.GetValue();
            }

            set
            {
                if(_value == null) {return ;}  
                _value = _value.CreateChanged(value);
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
