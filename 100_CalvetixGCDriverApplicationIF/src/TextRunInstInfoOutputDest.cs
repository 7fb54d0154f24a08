/*
 * Collects module install records and renders them as text, one tab-separated line per module.
 * Records arrive through WriteElement, so pass this object to RunInstInfo.Output before calling
 * either renderer. ToStringOutput prints the raw values including the device. ToDisplayOutPut
 * leaves out the device and shows the module name as a provider's display string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.GCDriver.ApplicationIF{
    public class TextRunInstInfoOutputDest:IRunInstInfoOutputDest{
        public void WriteElement(string module, string device, string romVersion, bool hasSerialNo, string serialNo){
            // The flag is stored as the text "True" or "False" so that each record fits in one
            // string array, and records keep accumulating because nothing clears the list.
            _elements.Add(new string[] { module, device, romVersion, hasSerialNo.ToString(), serialNo });
        }
        public string ToStringOutput() {
            StringBuilder build = new StringBuilder();
            foreach(string [] oneElement in _elements){
                build.Append("Module: ");
                build.Append(oneElement[0]);
                build.Append("\t");
                build.Append("Device: ");
                build.Append(oneElement[1]);
                build.Append("\t");
                build.Append("ROM Version: ");
                build.Append(oneElement[2]);
                bool tmpBool;
                // The serial column appears only when the stored flag parses back as true; for
                // example, module M, device D, ROM 1.0 and serial S give "Module: M\tDevice:
                // D\tROM Version: 1.0\tSerial number: S".
                if (bool.TryParse(oneElement[3], out tmpBool))
                {
                    if(tmpBool){
                        build.Append("\t");
                        build.Append("Serial number: ");
                        build.Append(oneElement[4]);
                    }
                }
                build.AppendLine();
            }
            return build.ToString();
        }
        /// <summary>
        /// Falls back to the raw id when no provider matched or the provider returns null, so the
        /// module name is never blank.
        /// </summary>
        private string GetDisplayString(string id, IRunInstInfoDisplayProvider resProvider){
            if (resProvider == null)
            {
                return id;
             }
            string res = resProvider.GetDisplayResource(id);
             if( res != null){
                return res;
             }
            return id;
        }

        public string ToDisplayOutPut(List<IRunInstInfoDisplayProvider> providers)
        {
            StringBuilder build = new StringBuilder();
            foreach (string[] oneElement in _elements)
            {
                // The first provider that accepts the device name is used, and null means none
                // matched; providers itself must not be null.
                IRunInstInfoDisplayProvider provider = providers.FirstOrDefault(oneProvider => oneProvider.IsThis(oneElement[1]));
                build.Append("Module: ");
                build.Append(GetDisplayString(oneElement[0],provider));
                build.Append("\t");
                build.Append("ROM Version: ");
                build.Append(oneElement[2]);
                bool tmpBool;
                if (bool.TryParse(oneElement[3], out tmpBool))
                {
                    if (tmpBool)
                    {
                        build.Append("\t");
                        build.Append("Serial number: ");
                        build.Append(oneElement[4]);
                    }
                }
                build.AppendLine();
            }
            return build.ToString();
        }

        private StringBuilder _builder = new StringBuilder();
        /// <summary>
        /// Field order: module, device, ROM version, serial flag, serial number.
        /// </summary>
        private List<string[]> _elements = new List<string[]>();

    }
}
