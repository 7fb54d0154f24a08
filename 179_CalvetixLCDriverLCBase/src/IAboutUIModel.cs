/*
 * Contract for a model that exposes read-only config and status data, both reference types, along
 * with a close request and a status-change event.
 */
using System;
namespace Calvetix.LCDriver.LCBase
{
    public interface IAboutUIModel<TConfigData, TStatusData>
        where TConfigData : class
        where TStatusData : class
    {
        TConfigData ConfigData{get;}
        TStatusData StatusData{get;}
        void RequestClose();
        event EventHandler StatusDataChanged;
    }
}
