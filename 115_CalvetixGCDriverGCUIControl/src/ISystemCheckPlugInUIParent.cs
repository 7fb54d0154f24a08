/*
 * Callbacks a parent offers for closing and for showing help.
 */
using System.Windows.Forms;

using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GCUIControl {
	public interface ISystemCheckPlugInUIParent {
		void DoClose( );
    void ShowHelp( );
  }
}
