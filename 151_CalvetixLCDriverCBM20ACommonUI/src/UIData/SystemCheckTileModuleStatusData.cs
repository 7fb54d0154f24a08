namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData
{
    using Calvetix.LCDriver.LCBaseUI;

    /// <summary>
    /// One row of the system check list: a component name and its progress in percent
    /// </summary>
    public class SystemCheckTileModuleStatusData : ViewModelBase
    {
        /// <summary>
        /// Item Name
        /// </summary>
        private string _itemName;

        /// <summary>
        /// ProgressBar Value
        /// </summary>
        private int _progressBarValue = 0;

        /// <summary>
        /// Item Name
        /// </summary>
        public string ItemName
        {
            get
            {
                return this._itemName;
            }

            set
            {
                if (value == this._itemName)
                {
                    return;
                }

                this._itemName = value;
                this.NotifyPropertyChanged(nameof(ItemName));
            }
        }

        /// <summary>
        /// Progress Bar value
        /// </summary>
        public int ProgressBarValue
        {
            get
            {
                return this._progressBarValue;
            }

            set
            {
                if (value == this._progressBarValue)
                {
                    return;
                }

                this._progressBarValue = value;
                this.NotifyPropertyChanged(nameof(ProgressBarValue));
            }
        }
    }

    /// <summary>
    /// How the system check list scrolls to the selected item
    /// </summary>
    public enum ScrollType
    {
        OneScroll,
    }
}
