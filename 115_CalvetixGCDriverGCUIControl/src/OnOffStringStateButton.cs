namespace Calvetix.GCDriver.GCUIControl
{
    /// <summary>
    /// On/off picture button for a state kept as text: it is off while the text is OffStateString.
    /// </summary>
    public class OnOffStringStateButton : OnOffStateButtonBase
    {
        private string _onOffState = string.Empty;

        public string OffStateString { get; set; }

        public string OnOffState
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
            return _onOffState != OffStateString;
        }
    }
}
