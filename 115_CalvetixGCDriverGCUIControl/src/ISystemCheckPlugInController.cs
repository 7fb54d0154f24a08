/*
 * Contract for a system-check plug-in controller: load and save settings, request results, reset a
 * counter, and per EDllID perform or cancel checks and build status and report objects from XML
 * strings.
 */
using System.Windows.Forms;

using Calvetix.GCGenericUI;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCDriver.GCDriverExtension;

namespace Calvetix.GCDriver.GCUIControl {
	public interface ISystemCheckPlugInController {
		string GetSystemName( );

    void RequestResult( );

    void LoadSettings( );

    void SaveSettings( );

    ExtSysCheckStatus CreateStatus(EDllID id, string statusXML);

    ExtSysCheckReport CreateReport( EDllID id, string xmlResponse);

    void Perform(EDllID id );

    void Cancel(EDllID id);

		void ResetCounter( );
  }
}
