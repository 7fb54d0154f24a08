/*
 * Sends APC pressure settings, given as XML, to the instrument through a CBMObjZ handed in by
 * SetNCBMZ. SetNCBMZ must be called before SendToGC, and Terminate drops the reference. Each
 * listed port gets its pressure written, and one download follows after all ports are done.
 */
using System.Xml.Linq;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class GCZAPCControlTable
    {
        private CBMObjZ _gczCtrl;
        public GCZAPCControlTable() 
        {
        }

        public void SetNCBMZ(CBMObjZ gczCtrl)
        {
            _gczCtrl= gczCtrl;
        }

        public void SendToGC(string settingsXML)
        {
            // XElement.Parse throws on malformed XML before any port is touched.
            ExtensionAPCPressureCollection apcPressureList =
                new ExtensionAPCPressureCollection(XElement.Parse(settingsXML));

            GCZAPCNoConverter portConv = new GCZAPCNoConverter();

            bool needDownload = false;
            foreach (ExtensionAPCPressure apcPresData in apcPressureList)
            {
                EExtAPCPort extPortNo = apcPresData.GetPortNo();
                // The external port number is mapped to the instrument's internal port. Ports
                // without a flow controller, where the lookup returns null, are skipped.
                FlowPort_General apcPortNo = portConv.GetInternalAPCPort(extPortNo);
                IGCZInstrumentAPCFlow apcCtrl = this._gczCtrl.GetIGCAPCFlow(apcPortNo);
                if (apcCtrl != null)
                {
                    // The direct mode is saved, cleared while the program and pressure are
                    // written, and restored afterwards, so a port that was in direct mode stays
                    // direct.
                    bool isDirectMode = apcCtrl.IsDirect();
                    apcCtrl.SetUndirect();

                    apcCtrl.SetProgramInitHoldTime(0);
                    apcCtrl.SetProgram(1, 0, 0, 0);
                    apcCtrl.SetPressure(apcPresData.GetPressure());

                    if (isDirectMode)
                    {
                        apcCtrl.SetDirect();
                    }

                    // The download runs only if at least one port was written.
                    needDownload = true;
                }
            }
            if (needDownload && _gczCtrl != null)
            {
                _gczCtrl.Download();
            }
        }

        public void Terminate()
        {
            _gczCtrl = null;
        }

    }
}
