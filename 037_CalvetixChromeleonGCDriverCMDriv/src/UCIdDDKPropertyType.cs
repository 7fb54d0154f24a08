/*
 * Pairs a Universal Control key with the DDK property type built for it, so the key can be matched
 * later. Both CreateCMProeprty overloads pass straight through to the stored type, one for a DDK
 * device and one for a DDK struct. DDKPropertyTypeFactory only builds these with a non-null type.
 */
using System;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    /// <summary>
    /// This connects the UC key with the IDDKPropertyType for the creation of the cm symbols.
    /// </summary>
    public class UCIdDDKPropertyType
    {
        private string _ucID = string.Empty;
        private IDDKPropertyType _ddkPropertyType = null;

        public UCIdDDKPropertyType(string ucID, IDDKPropertyType ddkPropertyType)
        {
            _ucID = ucID;
            _ddkPropertyType = ddkPropertyType;
        }

        public string UCKey
        {
            get
            {
                return _ucID;
            }
        }

        /// <summary>
        /// Both overloads use the same CM property ID and help text, and differ only in whether the
        /// symbol belongs to a device or a struct.
        /// </summary>
        public ICMSymbol CreateCMProeprty(IDevice targetDDKDevice, CMPropertyId id, String helpText)
        {
            return (_ddkPropertyType.CreateCMProeprty(targetDDKDevice, id, helpText));
        }

        public ICMSymbol CreateCMProeprty(IStruct targetStruct, CMPropertyId id, String helpText)
        {
            return (_ddkPropertyType.CreateCMProeprty(targetStruct, id, helpText));
        }
    }
}
