/*
 * Contract for a view part: it receives its page view model and visibility by setters, and raises
 * Next-click and UI-refresh events.
 */
using System;
using System.ComponentModel;

namespace Calvetix.DriverDeployment.Interfaces
{
    /// <summary>
    /// View すべてのパーツが実装するインターフェースです。
    /// </summary>
    public interface ILauncherUI
    {
        IPageViewModel PageViewModel { set; }
        bool ShowPage { set; }
        event EventHandler<EventArgs> NotifyClickNext;
        event EventHandler<PropertyChangedEventArgs> NotifyUpdateUI;
    }
}
