/*
 * A page whose edits can either be stored or be cancelled.
 */
namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IPageCancelable
    {
        void Store();

        void Cancel();
    }
}
