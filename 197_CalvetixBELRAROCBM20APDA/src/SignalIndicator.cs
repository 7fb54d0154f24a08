/*
 * Shows one channel's value on a single row, followed either by an acquisition-settings text or by
 * a second channel and its value. ShowSubSignal chooses which of the two panels appears. Channel
 * numbers outside 1 to MethodData.Max2DChannel hide their parts.
 */
using System;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonData.Properties;
using Calvetix.BELRARO.CBM20A.PDA.Properties;


namespace Calvetix.BELRARO.CBM20A.PDA
{
    public partial class SignalIndicator : UserControl
    {
        /// <summary>
        /// Both numbers start at 1, but the labels keep the designer text (Ch1, Ch5) until
        /// ChannelNumber or SubChannelNumber is assigned.
        /// </summary>
        private int _channel = 1;
        private int _subChannel = 1;
        private bool _showSubSignal;

        public SignalIndicator()
        {
            InitializeComponent();

            // Runs UpadateSubChannelPanel, so the settings panel starts visible and the
            // sub-channel panel hidden.
            this.ShowSubSignal = false;

            // The designer puts the sub-channel panel at y 20, below the 20-pixel-high control. At
            // row 0 it takes the settings panel's place, and UpadateSubChannelPanel never shows
            // both.
            this._ultraPanelSubChannel.Top = 0;
        }

        public string AcquisitionSetting
        {
            get
            {
                return this._ultraLabelWavelength.Text;
            }
            set
            {
                this._ultraLabelWavelength.Text = value; ;
            }
        }
        public bool ShowSubSignal
        {
            get
            {
                return this._showSubSignal;
            }
            set
            {
                this._showSubSignal = value;
                this.UpadateSubChannelPanel();                
            }
        }

        public int ChannelNumber
        {
            get
            {
                return this._channel;
            }
            set
            {
                this._channel = value;
                this._ultraLabelChannel.Text = String.Format(Properties.Resources.ChannelFormat, this._channel);
                // With 0, for example, the label still reads the formatted 0, but label, signal
                // and separator hide. The separator sits in the settings panel, so the wavelength
                // text can stay alone.
                this._ultraLabelChannel.Visible = this._channel >= 1 && this._channel <= MethodData.Max2DChannel;
                this._ultraLabelSignal.Visible = this._channel >= 1 && this._channel <= MethodData.Max2DChannel;
                this._ultraLabelSepareter.Visible = this._channel >= 1 && this._channel <= MethodData.Max2DChannel;
            }
        }

        public int SubChannelNumber
        {
            get
            {
                return this._subChannel;
            }
            set
            {
                this._subChannel = value;
                this._ultraLabelSubChannel.Text = String.Format(Properties.Resources.ChannelFormat, this._subChannel);
                // While ShowSubSignal is false, a new number changes only the label text.
                this.UpadateSubChannelPanel();
            }
        }

        public string Signal
        {
            get
            {
                return this._ultraLabelSignal.Text;
            }
            set
            {
                this._ultraLabelSignal.Text = value;
            }
        }
        public string SubSignal
        {
            get
            {
                return this._ultraLabelSubSignal.Text;
            }
            set
            {
                this._ultraLabelSubSignal.Text = value;
            }
        }

        private void UpadateSubChannelPanel()
        {
            if (this._showSubSignal)
            {
                this._ultraPanelSettings.Visible = !this._showSubSignal;

                // An out-of-range sub-channel leaves this area empty, because the settings panel
                // is hidden either way.
                this._ultraPanelSubChannel.Visible = this._subChannel >= 1 && this._subChannel <= MethodData.Max2DChannel;
            }
            else
            {
                this._ultraPanelSubChannel.Visible = this._showSubSignal;
                this._ultraPanelSettings.Visible = !this._showSubSignal;
            }
        }
    }
}
