using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using System.Windows.Forms;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.ConfigUI
{
    /// <summary>
    /// Represents a creator for creating ConfigViewPageEditable objects.
    /// </summary>
    /// <typeparam name="T">The instrument module API.</typeparam>
    public interface IConfigViewFactory<T> where T : IConfiguration
    {
        /// <summary>
        /// A user interface that let Chromeleon create a configuration file of an instrument.
        /// </summary>
        /// <param name="configToBeUpdated">A configuration to which a configuration UI writes back the result of a configuration process.</param>
        /// <param name="sendReceiveService">A service which let a configuration view communicate with instrument server web service.
        /// </param>
        Form Create(T configToBeUpdated, ISendReceiveService sendReceiveService, Dictionary<int, string> map);
    }
}
