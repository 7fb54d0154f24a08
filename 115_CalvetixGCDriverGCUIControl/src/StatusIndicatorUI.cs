/*
 * Lays out a horizontal row of ExternalStatusIndicator controls, one per device DLL ID, with the
 * GC indicator kept first. Every indicator gets the same width rate, 1/count, and ArrangeIndicator
 * places them left to right and centres them vertically after each add, resize or reset. No
 * indicator exists until SetGCArea or ClearExtStatusArea is called. SetDeviceStatus hands a status
 * summary to the first indicator whose ID matches.
 */
using System.Collections.Generic; //List
using System.Linq; //Linq
using System.Windows.Forms;
using System.Drawing; //Size

using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCUCDriverUI;

namespace Calvetix.GCDriver.GCUIControl
{
    public partial class StatusIndicatorUI : UserControl
    {
        #region private members

        private EDllID _gcID = EDllID.GCZ;

        private List<ExternalStatusIndicator> _extIndicatorUIs = new List<ExternalStatusIndicator>();

        /// <summary>
        /// Static, so the DPI lookup runs once for all instances.
        /// </summary>
        private static float _pointToPixel = -1f;
        #endregion

        #region Constructor & Destructor
        public StatusIndicatorUI()
        {
            InitializeComponent();
            if (_pointToPixel < 0)
            {
                using (var graphics = this.CreateGraphics())
                {
                    // At 120 DPI this gives 0.8; a DPI of zero or less falls back to 1.
                    _pointToPixel = 0 < graphics.DpiX ? (96 / graphics.DpiX) : 1;    // 1 pointの横幅をpixelに変換する値
                }
            }
        }
        #endregion

        #region API
        public void SetDeviceStatus(EDllID dllID, IExtensionStatusSummary extSummary)
        {
            // An ID with no indicator is ignored.
            var ext = _extIndicatorUIs.FirstOrDefault(one => one.GetDllID() == dllID);
            if (ext == null) return;
            ext.Update(extSummary);
        }

        public void SetSize(EUISizeMode size)
        {
            // Any mode other than Large takes MinimumSize.
            Size = size == EUISizeMode.Large ? MaximumSize : MinimumSize;
            // With no indicators, only the control's own size changes.
            if (_extIndicatorUIs.Count > 0)
            {
                _extIndicatorUIs.ForEach(one => one.SetSize(size));
                ArrangeIndicator();
            }
        }

        public void AddStatusArea(EDllID dllID)
        {
            var extIndicator = new ExternalStatusIndicator(dllID);
            _extIndicatorUIs.Add(extIndicator);
            Controls.Add(extIndicator);

            //consider padding
            var count = _extIndicatorUIs.Count();
            // With three indicators, each gets a rate of 1/3.
            var rate = 0 < count ? 1d / (count) : 0d;
            _extIndicatorUIs.ForEach(one => one.SetWidthRate(rate));

            ArrangeIndicator();
        }

        public void ClearExtStatusArea()
        {
            _extIndicatorUIs.Clear();
            // Removes every indicator control; SetGCArea then rebuilds the row with the GC
            // indicator alone.
            Controls.Clear();
            SetGCArea(_gcID);
        }

        void ArrangeIndicator()
        {
            int left = 0;
            foreach (var one in _extIndicatorUIs)
            {
                // With a Height of 40 and an indicator 30 high, Top is 5.
                one.Top = (Height - one.Height) / 2;
                one.Left = left;
                left += one.Width;
            }
        }

        public void SetGCArea(EDllID gcID)
        {
            // Removes every entry with the old GC ID before the new GC indicator is inserted at
            // index 0.
            _extIndicatorUIs.RemoveAll(one => one.GetDllID() == _gcID);
            _gcID = gcID;
            var gcIndicator = new ExternalStatusIndicator(gcID);
            _extIndicatorUIs.Insert(0, gcIndicator);
            Controls.Clear();

            //consider padding
            var count = _extIndicatorUIs.Count();
            var rate = 1d / count;
            _extIndicatorUIs.ForEach(one => one.SetWidthRate(rate));
            // Controls are re-added in list order, so the GC indicator comes first.
            _extIndicatorUIs.ForEach(one => Controls.Add(one));

            ArrangeIndicator();
        }
        #endregion
    }
}
