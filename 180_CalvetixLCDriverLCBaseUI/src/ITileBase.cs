using System;

namespace Calvetix.LCDriver.LCBaseUI
{
    /// <summary>
    /// StatusUIBaseが切り替えて表示するタイル(Controlであること)
    /// </summary>
    public interface ITileBase : IDisposable
    {
    }
}
