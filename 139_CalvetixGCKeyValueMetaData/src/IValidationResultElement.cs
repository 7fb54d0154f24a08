/*
 * Validation result tied to a row and an ID, which can be re-created for another row.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IValidationResultElement : IValidationResult
    {
        int Row { get; }
        string ID { get; }

        IValidationResultElement CreateRowChanged( int rowNo );
    }
}
