/*
 * Reads a run context once, in the constructor, and keeps two facts. The first is whether any
 * broadcast step broadcasts Inject. The second is the device name of the first "Inject" command
 * whose device, or that device's owner, has the given root name; neither is updated afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriverData
{
    /// <summary>
    /// インジェクト情報を取得するクラス
    /// </summary>
    public class ScriptInjectDevice
    {
        #region フィールド
        private bool _isNoInject;
        private string _samplerDeviceName;
        #endregion
        public ScriptInjectDevice(IRunContext ddkRunContext, string rootDeviceName)
        {
            IEnumerable<IBroadcastStep> broadcast;
            IEnumerable<ICommandStep> commands;

            broadcast = ddkRunContext.ProgramSteps.OfType<IBroadcastStep>();
            // True when no broadcast step is an Inject broadcast, including when there are no
            // broadcast steps at all.
            _isNoInject = !broadcast.Any(one => one.Broadcast == Broadcast.Inject);

            commands = ddkRunContext.ProgramSteps.OfType<ICommandStep>();
            var command = commands.FirstOrDefault(one => one.Command.Name == "Inject"
                && (one.Command.Device.Name == rootDeviceName || one.Command.Device.Owner.Name == rootDeviceName));
            // Empty when no matching Inject command exists; this does not depend on the broadcast
            // check above.
            _samplerDeviceName = command != null ? command.Command.Device.Name : string.Empty;
        }

        public bool IsNoInject()
        {
            return _isNoInject;
        }

        public string Name
        {
            get
            {
                return _samplerDeviceName;
            }
        }
    }
}
