/*
 * Converts a page's values and stores them into the destination method, told whether the wizard is
 * running.
 */
using Dionex.Chromeleon.DDK.V2.InstrumentMethodEditor;
using Calvetix.ChromeleonGCDriver.DataConverter;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
     public interface IUCtoDDKPostConverter
    {
         void ConvertAndStore(IEditMethod distMethod, IPage page, bool isInWizard);
    }
}
