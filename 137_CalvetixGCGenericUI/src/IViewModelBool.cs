/*
 * View model exposing a writable bool plus the texts shown for true and false.
 */
namespace Calvetix.GCGenericUI
{
    public interface IViewModelBool : IViewModelWritable
    {
        bool Value { get; set; }
        string TrueDisplayValue { get; }
        string FalseDisplayValue { get; }
    }
}
