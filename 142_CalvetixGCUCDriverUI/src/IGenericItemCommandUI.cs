/*
 * Lets callers close a command item's UI; DefaultGenericItemCommandUI raises Close.
 */
namespace Calvetix.GCUCDriverUI
{
    public interface IGenericItemCommandUI
    {
        void CloseUI();
    }
}
