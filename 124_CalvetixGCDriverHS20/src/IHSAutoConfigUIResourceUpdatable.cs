/*
 * Contract for objects that are updated with a list of serial number strings.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Calvetix.GCDriver.HS20
{
	public interface IHSAutoConfigUIResourceUpdatable
	{
        void Update(List<string> serialNo);
	}
}
