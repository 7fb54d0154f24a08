/*
 * View model of a row-indexed collection. Rows can be counted, inserted, removed and cleared, and
 * read or written by index. The whole collection can be validated, and one entry metadata
 * describes every row.
 */
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI
{
    /// <summary>
    /// Table setting edited row by row.
    /// </summary>
    public interface IViewModelCollection : IViewModelWritableCollection, IViewModelDependent
    {
        int Count();
        void InsertNewAt(int rowIndex);
        void RemoveAt(int rowIndex);
        void Clear();
        IValueAbstruct GetViewElement(int rowIndex);
        void SetViewValue(int rowIndex, IValueAbstruct value);
        void ValidateCollection();
        IIDMetaData GetEntryMetaData();
        void SetUpdatableUI(IUpdatableUI ui);
    }
}
