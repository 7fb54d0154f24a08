using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Table control a collection view model redraws and marks cell errors on.
    /// </summary>
    public interface IUpdatableUI
    {
        void UpdateDisplay();
        void UpdateCellsError(IValidationResultCollection result);
        void ClearCellsError();
    }
}
