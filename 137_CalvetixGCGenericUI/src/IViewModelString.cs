/*
 * View model exposing a single writable string value.
 */
namespace Calvetix.GCGenericUI
{
    public interface IViewModelString : IViewModelWritable
    {
        string Value { get; set; }
    }
}
