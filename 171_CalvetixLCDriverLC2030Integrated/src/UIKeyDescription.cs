/*
 * Holds the minimum, maximum, initial value, decimal places and unit that describe one typed UI
 * input field.
 */
namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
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
            // Type is the generic parameter, so this constructor forces DecimalPoint to 0 for int:
            // arguments (0, 10, 5, 2) give 0, while a double description keeps 2.
            if (typeof(Type) == typeof(int))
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
