/*
 * Accepts any collection: Validate ignores its argument and returns a successful result every
 * time.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericData
{
    public class NullCollectionDataValidator : ICollectionDataValidator
    {
        public IValidationResult Validate(IValueCollection value)
        {
            return (new ValidationResult(true));
        }
    }
}
