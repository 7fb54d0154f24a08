/*
 * A user control with five check boxes (power-on and event channels 1 to 4) that converts between
 * an AdvancedData record and the boxes' checked states. The event channels are packed into one
 * decimal integer whose digits name the checked channels: UpdateUI reads the digits into the
 * boxes, and GetData rebuilds the digits from the boxes. The Model setter disables power-on and
 * channels 3 and 4 for the lite model. Any check change sets IsDirty and raises DirtyEvent, while
 * read-only mode makes user clicks leave the boxes as they are.
 */
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.SystemController
{
    public partial class ExternalOutputUI : UserControl
    {
        /// <summary>
        /// Power and Event are the values exchanged with callers; the four internal channel flags
        /// are only filled in by UpdateUI from the digits of Event.
        /// </summary>
        public class AdvancedData
        {
            public bool Power { get; set; }
            public int Event { get; set; }
            internal bool Event_1Ch { get; set; }
            internal bool Event_2Ch { get; set; }
            internal bool Event_3Ch { get; set; }
            internal bool Event_4Ch { get; set; }
        }

        /// <summary>被制御器種別</summary>
        private EnumSysconType _model = EnumSysconType.CBM20A;
        public EnumSysconType Model
        {
            get { return this._model; }
            // Setting the model switches which boxes the user can change; it does not restore
            // checked states, so UpdateUI applies the values afterwards.
            set
            {
                this._model = value;

                switch (this._model)
                {
                    case EnumSysconType.CBM20A:
                        {
                            this._ultraCheckPowerOn.Enabled = true;
                            this._ultraCheckEvent3.Enabled = true;
                            this._ultraCheckEvent4.Enabled = true;
                        }
                        break;
                    // Unchecking power-on here raises the dirty event through CheckedValueChanged;
                    // channels 3 and 4 are only disabled, and UpdateUI clears them.
                    case EnumSysconType.CBM20Alite:
                        {
                            this._ultraCheckPowerOn.Enabled = false;
                            this._ultraCheckPowerOn.Checked = false;
                            this._ultraCheckEvent3.Enabled = false;
                            this._ultraCheckEvent4.Enabled = false;
                        }
                        break;
                    // Other models leave every box's enabled state as it was.
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Read only by Check_ValidateCheckState to refuse user toggles.
        /// </summary>
        bool isReadOnly = false;

        #region Properties

        /// <summary>
        /// Set by FireDirtyEvent on any check change and cleared at the end of UpdateUI.
        /// </summary>
        public bool IsDirty { get; set; }
        
        #endregion
        #region Constructors

        public ExternalOutputUI()
        {
            InitializeComponent();
        }

        #endregion
        #region Events

        /// <summary>
        /// Occurs when something value is changed.
        /// </summary>
#pragma warning disable 67
        public event DirtyEventHandler DirtyEvent;
#pragma warning restore 67

        /// <summary>
        /// Occurs when an error is to be added.
        /// </summary>
#pragma warning disable 67
        public event AddErrorInformationEventHandler AddErrorEvent;
#pragma warning restore 67
        #endregion
        #region Methods
        /// <summary>
        /// UIの設定
        /// </summary>
        /// <param name="data">External_Output_UIのパラメータデータ</param>
        public void UpdateUI(AdvancedData data)
        {
            // Each decimal digit 1 to 4 selects one channel, so 13 checks channels 1 and 3, and 0
            // checks none; a digit that repeats still selects only its one channel.
            string tmpValue = data.Event.ToString();

            data.Event_1Ch = (tmpValue.IndexOf('1') != -1);
            data.Event_2Ch = (tmpValue.IndexOf('2') != -1);
            data.Event_3Ch = (tmpValue.IndexOf('3') != -1);
            data.Event_4Ch = (tmpValue.IndexOf('4') != -1);

            // Assigning Checked fires CheckedValueChanged, which marks the control dirty during
            // this load.
            this._ultraCheckEvent1.Checked = data.Event_1Ch;
            this._ultraCheckEvent2.Checked = data.Event_2Ch;

            // LC20R対応
            if (this.Model == EnumSysconType.CBM20A)
            {
                this._ultraCheckPowerOn.Checked = data.Power;
                this._ultraCheckEvent3.Checked = data.Event_3Ch;
                this._ultraCheckEvent4.Checked = data.Event_4Ch;
            }
            else
            {
                this._ultraCheckPowerOn.Checked = false;
                this._ultraCheckEvent3.Checked = false;
                this._ultraCheckEvent4.Checked = false;
            }

            // Must come after all the assignments above, because each of them can set IsDirty
            // through the dirty event.
            this.IsDirty = false;
        }

        /// <summary>
        /// Get Data
        /// </summary>
        /// <param name="data"></param>
        public void GetData(out AdvancedData data)
        {
            data = new AdvancedData();
            // Digits are appended in channel order, so channels 1, 2 and 4 give "124".
            string tmpValue = string.Empty;

            if (this._ultraCheckEvent1.Checked)
            {
                tmpValue = tmpValue + '1';
            }
            if (this._ultraCheckEvent2.Checked)
            {
                tmpValue = tmpValue + '2';
            }
            if (this._ultraCheckEvent3.Checked)
            {
                tmpValue = tmpValue + '3';
            }
            if (this._ultraCheckEvent4.Checked)
            {
                tmpValue = tmpValue + '4';
            }

            // With no box checked the string is empty, TryParse fails and Event falls back to 0,
            // which UpdateUI reads back as no channels.
            int Event = 0;
            bool result = int.TryParse(tmpValue, out Event);
            Event = result ? Event : 0;

            // On the lite model this box is disabled and unchecked, so Power comes back false.
            data.Power = this._ultraCheckPowerOn.Checked;
            data.Event = Event;
        }

        /// <summary>
        /// Set UI as readonly.
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this.isReadOnly = readOnly;
        }

        /// <summary>
        /// Validates the data.
        /// </summary>
        /// <returns>True if the data is OK, otherwise false.</returns>
        public bool ValidateData()
        {
            // No checks are made; the method returns true.
            bool result = true;

            #region Check return value
            return result;
            #endregion
        }

        /// <summary>
        /// Fires the dirty event.
        /// </summary>
        private void FireDirtyEvent()
        {
            // The flag is set before the handlers run, so they already see IsDirty as true.
            this.IsDirty = true;

            // raise an event
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the Check control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Check_CheckedChanged(object sender, System.EventArgs e)
        {
            FireDirtyEvent();
        }

        /// <summary>
        /// Checks the validate check state.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Infragistics.Win.ValidateCheckStateEventArgs"/> instance containing the event data.</param>
        private void Check_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            var editor = sender as UltraCheckEditor;
            // Only checked in read-only mode; otherwise the requested state goes through
            // unchanged.
            if (editor != null && this.isReadOnly)
            {
                // Replacing the new state with the current one cancels the click, so the box does
                // not toggle.
                e.NewCheckState = editor.CheckState;
            }
        }

        /// <summary>
        /// Fires the add error event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="parent">The parent.</param>
        private void FireAddErrorEvent(object sender, Control parent)
        {
            // raise an event
            if (this.AddErrorEvent != null)
            {
                // Wraps the parent control in the event arguments; nothing is raised when no
                // handler is attached.
                this.AddErrorEvent(sender, new AddErrorInformationEventArgs(parent));
            }
        }

        #endregion

    }
}
