/*
 * Input validation for doubles plus input decimal places, increment and range text.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataInputExpressionDouble : IMetaDataInputValidate
    {
        int GetInputDecimalPlaces();

        double GetInputIncrement();

        string GetDisplayRangeInformation();
    }
}
