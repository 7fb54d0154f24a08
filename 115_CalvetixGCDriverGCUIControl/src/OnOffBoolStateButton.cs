namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// On/off picture button for a state kept as a bool.
    /// </summary>
    public class OnOffBoolStateButton : OnOffStateButtonBase
    {
        private bool _onOffState;

        public bool OnOffState
        {
            get { return _onOffState; }
            set
            {
                _onOffState = value;
                UpdateImage();
            }
        }

        protected override bool IsOn()
        {
            return _onOffState;
        }
    }
}
