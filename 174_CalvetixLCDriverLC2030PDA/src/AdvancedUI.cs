/*
 * Lets the user pick lamp type, slit width and polarity for a method data object through three
 * drop-down lists. The designer code binds each list's Value to a property of the binding source,
 * updating it on every change, and an error provider reads the same source. The constructor fills
 * the lists before any data is bound, BindingData later swaps the instance in, and SetReadOnlyMode
 * locks the three lists together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.LCDriver.LC2030.IntegratedBaseData;

using Infragistics.Win;

namespace Calvetix.LCDriver.LC2030.PDA
{
    public partial class AdvancedUI : UserControl
    {
        private MethodUIData _data;

        internal MethodUIData BindingData
        {
            set
            {
                // Null and design-time assignments are ignored, so the data bound earlier stays in
                // place.
                if (this.DesignMode || value == null)
                {
                    return;
                }

                this._data = value;
                // Replacing the designer's type placeholder with this instance makes the bound
                // combos show and write its values.
                this._bindingSource.DataSource = this._data;
            }
        }

        public AdvancedUI()
        {
            InitializeComponent();

            // This runs while _data is still null, so the lamp list holds only Off until
            // CreateLampCombo is called again.
            this.CreateLampCombo();
            this.CreateSlitWidthCombo();
            this.CreatePoralityCombo();
        }

        internal void CreateLampCombo()
        {
            this._ultraComboLamp.Items.Clear();
            List<MethodUIData.EnumLampType> lampTypes = null;
            if (this._data != null)
            {
                // Lamp choices come from the data object, whereas slit width and polarity list
                // every value of their enums.
                lampTypes = this._data.GetLampItems();
            }
            else
            {
                lampTypes = new List<MethodUIData.EnumLampType>();
                lampTypes.Add(MethodUIData.EnumLampType.Off);
            }

            foreach (MethodUIData.EnumLampType lampType in lampTypes)
            {
                this._ultraComboLamp.Items.Add(lampType, MethodUIData.GetLampTypeText(lampType));
            }
        }

        private void CreateSlitWidthCombo()
        {
            this._ultraComboSlitWidth.Items.Clear();

            foreach (MethodData.EnumSlitWidthType slitWidthType
                in Enum.GetValues(typeof(MethodData.EnumSlitWidthType)))
            {
                this._ultraComboSlitWidth.Items.Add(
                    slitWidthType, MethodUIData.GetSlitWidthText(slitWidthType));
            }
        }

        private void CreatePoralityCombo()
        {
            this._ultraComboPorality.Items.Clear();

            foreach (MethodData.EnumPolarity polarityType
                in Enum.GetValues(typeof(MethodData.EnumPolarity)))
            {
                this._ultraComboPorality.Items.Add(
                    polarityType, MethodUIData.GetPolarityText(polarityType));
            }
        }

        public void SetReadOnlyMode(bool isReadOnly)
        {
            this._ultraComboLamp.ReadOnly = isReadOnly;
            this._ultraComboPorality.ReadOnly = isReadOnly;
            this._ultraComboSlitWidth.ReadOnly = isReadOnly;
        }
    }
}
