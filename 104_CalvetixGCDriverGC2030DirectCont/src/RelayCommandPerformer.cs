/*
 * Switches one relay, fixed at construction, on or off through the GCZ controller object, using
 * the command's RelayStatus argument as the state. Any exception from the controller becomes an
 * error-occurred result; otherwise a successful result carrying the id is returned.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    internal class RelayCommandPerformer : IEnumCommandPerformer<RelayStatus>
    {
        private string _id = string.Empty;
        private RelayEventNo _relayNo;
        private CBMObjZ _gczCtrl;

        public RelayCommandPerformer(string id, RelayEventNo relayNo, CBMObjZ gczCtrl)
        {
            _id = id;
            _relayNo = relayNo;
            _gczCtrl = gczCtrl;
        }

        #region IEnumCommandPerformer<RelayStatus> メンバ

        public ICommandResult Perform(CommandInfo commandInfo, RelayStatus argument)
        {
            GCZErrorResultFactory errorFactory = new GCZErrorResultFactory();
            try
            {
                _gczCtrl.RelayOnOff(_relayNo, argument);
            }
            catch
            {
                return errorFactory.CreateErrorOccured(_id, commandInfo);
            }
            return new DefaultCommandResult(_id, commandInfo, true);
        }

        #endregion
    }
}
