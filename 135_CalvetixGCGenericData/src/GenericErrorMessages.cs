/*
 * Supplies the invalid-type text and the range text; unlike DoubleData.GetRangeInformation, the
 * caller passes the decimal places used for min and max instead of deriving them from the
 * increment.
 */
namespace Calvetix.GCGenericData
{
	public class GenericErrorMessages
	{
		public string GetInvalidTypeMessage()
		{
			return GenericDataResource.ValidationError_InvalidType;
		}

		public string GetValueRangeMessage(double min, double max, int decimalPlaces, double increment)
		{
			string minvalueString = min.ToString("f" + decimalPlaces.ToString());
			string maxvalueString = max.ToString("f" + decimalPlaces.ToString());

			return string.Format(GenericDataResource.Range_MinMaxIncrement, minvalueString, maxvalueString, increment);
		}
	}
}
