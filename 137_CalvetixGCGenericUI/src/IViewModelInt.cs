/*
 * View model exposing a single writable int value.
 */
namespace Calvetix.GCGenericUI
{
    public interface IViewModelInt : IViewModelWritable
    {
        int Value { get; set; }
    }
}
