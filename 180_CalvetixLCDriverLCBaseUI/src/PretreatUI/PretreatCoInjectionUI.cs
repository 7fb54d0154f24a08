/*
 * A user control that edits one PretreatCoInjectionUIData object. The setter hands that object to
 * the binding source and both child settings controls, then listens to its PropertyChanged event.
 * Changes to UseAdvancedSetting and CoInjectionTiming pick the illustration and which child
 * control shows. Changes to MixingVolumeText pick the mixing-volume input mask.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Calvetix.LCDriver.LCBaseUI.UIData;

namespace Calvetix.LCDriver.LCBaseUI.PretreatUI
{
    /// <summary>
    /// Pretreat Coinjection Form
    /// </summary>
    public partial class PretreatCoInjectionUI : UserControl
    {
        private PretreatCoInjectionUIData _uiData = new PretreatCoInjectionUIData();

        /// <summary>
        /// Sets the data to UI.
        /// </summary>
        public PretreatCoInjectionUIData PretreatCoInjectionUIData
        {
            set
            {
                // A null assignment is ignored, so the current data object and its bindings stay
                // in place.
                if (value == null)
                {
                    return;
                }

                _uiData = value;
                _uiData.PropertyChanged += _uiData_PropertyChanged;
                _bindingSource.DataSource = _uiData;
                _coInjectionSettingsUI.PretreatCoInjectionUIData = value;
                _aspirationSettingsUI.PretreatCoInjectionUIData = value;
                // Refreshed here because a newly assigned object raises no PropertyChanged for
                // values it already holds.
                updateCoInjectionImage();
                updateInjectionLayout();
            }
        }

        public void Commit()
        {
            // Only the aspiration child control is asked to commit.
            _aspirationSettingsUI.Commit();
        }

        void _uiData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "MixingVolumeText")
            {
                // A value of 1 gives one decimal place ("n.n"); 0 or any other value gives
                // integers only ("n"). The text is set again after the mask changes.
                if (_uiData.MixingVolumeMaskDecimalPoint == 1)
                {
                    _ultraNumericMixingVolume.MaskInput = "n.n";
                }
                else
                {
                    _ultraNumericMixingVolume.MaskInput = "n";
                }

                _ultraNumericMixingVolume.Text = _uiData.MixingVolumeText;
            }

            // A null property name means every property may have changed, so it gets the full
            // refresh.
            if (e.PropertyName == "UseAdvancedSetting"||
                e.PropertyName == null)
            {
                updateCoInjectionImage();
                updateInjectionLayout();
            }
            if (e.PropertyName == "CoInjectionTiming")
            {
                updateCoInjectionImage();
            }
        }

        private void updateCoInjectionImage()
        {
            // Advanced mode shows the order image whatever the timing; a timing outside the three
            // cases below leaves the image unchanged.
            if (_uiData.UseAdvancedSetting)
            {
                _ultraPictureBoxCoinjectionImage.Image = Properties.Resources.CoInjection_Order;
                return;
            }

            switch (_uiData.CoInjectionTiming)
            {
                case CoInjectionTiming.BeforeSample:
                    _ultraPictureBoxCoinjectionImage.Image = Properties.Resources.CoInjection_BeforeSample;
                    break;
                case CoInjectionTiming.AfterSample:
                    _ultraPictureBoxCoinjectionImage.Image = Properties.Resources.CoInjection_AfterSample;
                    break;
                case CoInjectionTiming.BeforeAfterSample:
                    _ultraPictureBoxCoinjectionImage.Image = Properties.Resources.CoInjection_BeforeAndAfterSample;
                    break;
            }
        }

        private void updateInjectionLayout()
        {
            // Exactly one of the two child controls is visible at a time.
            _aspirationSettingsUI.Visible = _uiData.UseAdvancedSetting;
            _coInjectionSettingsUI.Visible = !_uiData.UseAdvancedSetting;
        }

        /// <summary>
        /// PretreatCoInjectionForm constructor
        /// </summary>
        public PretreatCoInjectionUI()
        {
            InitializeComponent();
            // Applies the layout for the default data object before any caller assigns one.
            updateInjectionLayout();
        }

    }
}
