/*
 * Describes one input field's allowed range, initial value, decimal places and unit for a value
 * type. The full constructor forces integer descriptions to zero decimal places.
 */
using System;

namespace Calvetix.LCDriver.LCBaseUI.UIData
{
    public class UIKeyDescription<Type>
    {
        public Type Min { get; set; }
        public Type Max { get; set; }
        public Type Init { get; set; }
        public int DecimalPoint { get; set; }
        public string Unit { get; set; }

        public UIKeyDescription()
        {
        }

        public UIKeyDescription(Type min, Type max, Type init, int decimalPoint, string unit = "")
        {
            Min = min;
            Max = max;
            Init = init;
            // For int the decimalPoint argument is ignored: new UIKeyDescription<int>(0, 100, 1,
            // 2) gets DecimalPoint 0.
            if (typeof(Type) == typeof(Int32))
            {
                DecimalPoint = 0;
            }
            else
            {
                DecimalPoint = decimalPoint;

            }
            Unit = unit;
            
        }
    }
}
