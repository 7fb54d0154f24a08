/*
 * Picture button for an on/off state. BindMonitor binds a property named OnOffState, which a
 * subclass must declare, to the monitored item's Value; the subclass's IsOn decides which of the
 * on and off pictures is shown. A click sends the bool command with the opposite of the current
 * state.
 */
using System.Drawing;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// Picture button showing an on/off state: the picture follows the state and a click sends the
    /// opposite state with the on/off command.
    /// </summary>
    public abstract class OnOffStateButtonBase : ImageCommandButtonBase
    {
        private Image _imageOn;
        private Image _imageOnLarge;
        private Image _imageOff;
        private Image _imageOffLarge;

        public Image Image_On { get { return _imageOn; } set { _imageOn = value; UpdateImage(); } }
        public Image Image_On_Large { get { return _imageOnLarge; } set { _imageOnLarge = value; UpdateImage(); } }
        public Image Image_Off { get { return _imageOff; } set { _imageOff = value; UpdateImage(); } }
        public Image Image_Off_Large { get { return _imageOffLarge; } set { _imageOffLarge = value; UpdateImage(); } }

        protected abstract bool IsOn();

        protected override void BindMonitor(IViewModel monitor)
        {
            // Removed first because UpdateUI calls this again, and a second binding to OnOffState
            // would be refused.
            if (this.DataBindings["OnOffState"] != null)
            {
                this.DataBindings.Remove(this.DataBindings["OnOffState"]);
            }
            if (monitor != null)
            {
                this.DataBindings.Add("OnOffState", monitor, "Value");
            }
        }

        protected override Image GetImage(bool isLarge)
        {
            if (IsOn())
            {
                return isLarge ? _imageOnLarge : _imageOn;
            }
            return isLarge ? _imageOffLarge : _imageOff;
        }

        protected override void OnButtonClick()
        {
            // Only a bool command can carry the state; any other command type, or none, sends
            // nothing.
            var command = CommandViewModel as IDirectControlViewModelBool;
            if (command == null)
            {
                return;
            }
            // The opposite of the current state is sent: a button showing on sends false.
            command.Value = !IsOn();
            command.SendXML();
        }
    }
}
