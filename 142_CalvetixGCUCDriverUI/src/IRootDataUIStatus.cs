/*
 * Root status UI whose display is set by contents and size mode.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCGenericUI;

namespace Calvetix.GCUCDriverUI
{
    public interface IRootDataUIStatus
    {
        void SetUIMode(EUIContentsMode contentsMode, EUISizeMode sizeMode);
    }
}
