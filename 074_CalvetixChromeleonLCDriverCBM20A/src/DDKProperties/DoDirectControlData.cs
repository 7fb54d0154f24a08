using System;
using System.IO;
using System.Xml;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using CommonData = Calvetix.LCDriver.CommonData;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Texts of the direct-control requests the driver sends to a module's control interface
    /// (ControlRequest / ResourceRequest) and reading of its ControlResponse.
    /// </summary>
    public static class DoDirectControlData
    {
        /// <summary>
        /// How a DDK value is turned into the module value: as is, as 0/1 for a bool, shifted by
        /// one (DDK 0-based, module 1-based), or through the property's possible values.
        /// </summary>
        public enum EnumSetPropertyType
        {
            Normal,
            Boolean,
            OffsetOne,
            UsePossibleValues
        }

        /// <summary>
        /// Actions of the system controller; the names are the command strings it accepts.
        /// </summary>
        public enum EnumSysconCommand
        {
            ClearError,
            ActOn,
            ActOff,
            LCStop,
            OvenOn,
            OvenOff,
            PumpOn,
            PumpOff,
            InstrumentOn,
            InstrumentOff
        }

        /// <summary>
        /// The command ID the system controller understands for the action.
        /// </summary>
        public static string CreateSysconCommandID(EnumSysconCommand command)
        {
            return command.ToString();
        }

        /// <summary>
        /// A SetProperty request for one method value of the module.
        /// </summary>
        public static string CreateSetPropertyRequestXml(string ucID, string value)
        {
            return CreateSetPropertyRequestXml(new CommonData.PropertyString() { ID = ucID, Value = value }, CommonData.EnumPropertyType.PropertyString);
        }

        /// <summary>
        /// A SetProperty request for one method value of the module, in the value's own type.
        /// </summary>
        public static string CreateSetPropertyRequestXml(IUCKeyValue value)
        {
            if (value is IUCKeyValueBool)
            {
                return CreateSetPropertyRequestXml(new CommonData.PropertyBool() { ID = value.ID, Value = ((IUCKeyValueBool)value).Value }, CommonData.EnumPropertyType.PropertyBool);
            }
            if (value is IUCKeyValueInt)
            {
                return CreateSetPropertyRequestXml(new CommonData.PropertyInt() { ID = value.ID, Value = ((IUCKeyValueInt)value).Value }, CommonData.EnumPropertyType.PropertyInt);
            }
            if (value is IUCKeyValueDouble)
            {
                return CreateSetPropertyRequestXml(new CommonData.PropertyDouble() { ID = value.ID, Value = ((IUCKeyValueDouble)value).Value }, CommonData.EnumPropertyType.PropertyDouble);
            }
            return CreateSetPropertyRequestXml(value.ID, ((IUCKeyValueString)value).Value);
        }

        private static string CreateSetPropertyRequestXml(CommonData.PropertyBase property, CommonData.EnumPropertyType type)
        {
            var request = new CommonData.ResourceRequest();
            request.ResourceID = PropertyFactory.GetUCIdentifierString(PropertyCategory.Method);
            request.PropertyValue = new CommonData.PropertyBase[] { property };
            request.PropertyTypes = new CommonData.EnumPropertyType[] { type };
            return CreateControlRequestXml(CommonData.EnumCommonActionCommand.SetProperty.ToString(), Serialize(CommonData.ResourceRequest.Serializer, request));
        }

        /// <summary>
        /// A request that runs a module command with its argument.
        /// </summary>
        public static string CreateControlRequestXml(string command, string data)
        {
            var control = new CommonData.ControlRequest();
            control.Command = command;
            control.Data = data;
            return Serialize(CommonData.ControlRequest.Serializer, control);
        }

        /// <summary>
        /// True when the module answered a SetProperty request and every value was set; a failure
        /// is logged with the module's own text.
        /// </summary>
        public static bool ParseSetResponse(string responseXml, DriverLogger logger)
        {
            if (string.IsNullOrEmpty(responseXml))
            {
                logger.Trace("No response to the set request.");
                return false;
            }
            try
            {
                var control = CommonData.ControlResponse.Serializer.Deserialize(new StringReader(responseXml)) as CommonData.ControlResponse;
                if (control == null || string.IsNullOrEmpty(control.Data))
                {
                    return false;
                }
                var response = CommonData.ResourceResponse.Serializer.Deserialize(new StringReader(control.Data)) as CommonData.ResourceResponse;
                if (response == null || response.Result == null)
                {
                    return false;
                }
                foreach (var result in response.Result)
                {
                    if (result == null || result.ResourceResult != EResourceResult.OK.ToString())
                    {
                        logger.Trace(string.Format("Set request failed: {0} {1}", result == null ? "" : result.ResourceResult, result == null ? "" : result.ResultString));
                        return false;
                    }
                }
                return true;
            }
            catch (InvalidOperationException ex)
            {
                logger.Trace("Invalid response to the set request: " + ex.Message);
                return false;
            }
            catch (XmlException ex)
            {
                logger.Trace("Invalid response to the set request: " + ex.Message);
                return false;
            }
        }

        private static string Serialize(System.Xml.Serialization.XmlSerializer serializer, object data)
        {
            var writer = new StringWriter();
            serializer.Serialize(writer, data);
            return writer.ToString();
        }
    }
}
