using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calvetix.BELRARO.CBM20A.CommonUI
{
    /// <summary>
    /// Base of the PDA method panels (BELRARO counterpart of the CBM20A common UI's
    /// MethodUIChildControlBaseUI): holds the read-only flag and the error provider, and raises
    /// DirtyEvent / AddErrorEvent for the method UI that hosts the panel.
    /// </summary>
    public class MethodUIChildControlBaseUI : UserControl
    {
        protected bool _isReadOnly = false;
        protected ErrorProvider _errorProvider;
        private IContainer components;

        public event DirtyEventHandler DirtyEvent;
        public event AddErrorInformationEventHandler AddErrorEvent;

        public MethodUIChildControlBaseUI()
        {
            this.components = new Container();
            this._errorProvider = new ErrorProvider(this.components);
            this._errorProvider.ContainerControl = this;
        }

        /// <summary>
        /// Stores the flag; overrides apply it to their own controls.
        /// </summary>
        public virtual void SetReadOnlyMode(bool isReadOnly)
        {
            this._isReadOnly = isReadOnly;
        }

        protected void FireDirtyEvent()
        {
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        public void control_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        protected void FireAddErrorEvent(object sender, AddErrorInformationEventArgs e)
        {
            if (this.AddErrorEvent != null)
            {
                this.AddErrorEvent(sender, e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
