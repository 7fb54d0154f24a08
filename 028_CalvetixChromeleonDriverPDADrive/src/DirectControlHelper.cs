/*
 * Talks to the device through a string-based request/response call, using XML documents nested
 * inside each other. A command is serialized as a ControlRequest. The reply's "Data" element holds
 * a second XML document, which is deserialized into the result type. SetProperty wraps a single
 * typed property value in a ResourceRequest, embeds that XML as the command data, and turns the
 * first returned result into an IUCResourceResult.
 */
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using System.Xml.Linq;
using System.IO;
using System.Xml.Serialization;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    class DirectControlHelper
    {
        /// <summary>
        /// Sends a bare command with no Data and returns the ResultData carried in the response.
        /// </summary>
        public static ResultData DoRequestResponse(IUCControlIFBase control, string commandName)
        {
            ControlRequest request = new ControlRequest();

            request.Command = commandName;

            XmlSerializer xmlRequestSerializer = new XmlSerializer(typeof(ControlRequest));
            StringWriter writer = new StringWriter();
            xmlRequestSerializer.Serialize(writer, request);
            // Callers must pass a control that implements IUCControlDeviceControl, because the
            // cast result is called without a check.
            IUCControlDeviceControl deviceRequest = control as IUCControlDeviceControl;

            string responseString;

            deviceRequest.DoRequestResponse(writer.ToString(), out responseString);

            // The response must be XML with a "Data" child element. The text of that element is
            // itself serialized ResultData.
            XElement responseXml = XElement.Parse(responseString);

            XmlSerializer xmlResponseSerializer = new XmlSerializer(typeof(ResultData));
            return xmlResponseSerializer.Deserialize(new StringReader(responseXml.Element("Data").Value)) as ResultData;
        }
        public static IUCResourceResult SetProperty(IUCControlIFBase control, RCResourceIdentifier resourceID, IUCKeyValue value)
        {
            ResourceRequest request = new ResourceRequest();

            request.ResourceID = resourceID.ToStringExt();

            // These are parallel one-element arrays. PropertyTypes[0] tells the
            // XmlChoiceIdentifier which element name to write for PropertyValue[0].
            request.PropertyValue = new PropertyBase[1];

            request.PropertyTypes = new EnumPropertyType[1];
            if (value is IUCKeyValueInt)
            {
                IUCKeyValueInt valueInt = (IUCKeyValueInt)value;

                PropertyInt propertyValue = new PropertyInt();
                propertyValue.ID = valueInt.ID;
                propertyValue.Value = valueInt.Value;

                request.PropertyValue[0] = propertyValue;
                request.PropertyTypes[0] = EnumPropertyType.PropertyInt;
            }
            else if (value is IUCKeyValueDouble)
            {
                IUCKeyValueDouble valueDouble = (IUCKeyValueDouble)value;

                PropertyDouble propertyValueDouble = new PropertyDouble();
                propertyValueDouble.ID = valueDouble.ID;
                propertyValueDouble.Value = valueDouble.Value;

                request.PropertyValue[0] = propertyValueDouble;
                request.PropertyTypes[0] = EnumPropertyType.PropertyDouble;
            }
            else if (value is IUCKeyValueString)
            {
                IUCKeyValueString valueString = (IUCKeyValueString)value;

                PropertyString propertyValueString = new PropertyString();
                propertyValueString.ID = valueString.ID;
                propertyValueString.Value = valueString.Value;

                request.PropertyValue[0] = propertyValueString;
                request.PropertyTypes[0] = EnumPropertyType.PropertyString;

            }
            else
            {
                // Any other key-value type, such as a bool, returns InvalidArgument without
                // contacting the device.
                return RCResourceResult.InvalidArgument;
            }


            XmlSerializer xmlRequestSerializer = new XmlSerializer(typeof(ResourceRequest));
            StringWriter contentWriter = new StringWriter();
            xmlRequestSerializer.Serialize(contentWriter, request);

            ControlRequest commandRequest = new ControlRequest();

            commandRequest.Command = "SetProperty";
            // The ResourceRequest XML is carried as a string inside the command's Data, so it gets
            // escaped within the outer document.
            commandRequest.Data = contentWriter.ToString();

            XmlSerializer xmlCommandSerializer = new XmlSerializer(typeof(ControlRequest));
            StringWriter writer = new StringWriter();
            xmlCommandSerializer.Serialize(writer, commandRequest);

            IUCControlDeviceControl deviceRequest = control as IUCControlDeviceControl;

            string responseString;

            deviceRequest.DoRequestResponse(writer.ToString(), out responseString);

            XElement responseXml = XElement.Parse(responseString);

            XmlSerializer xmlResponseSerializer = new XmlSerializer(typeof(ResourceResponse));


            ResourceResponse resourceResponse = xmlResponseSerializer.Deserialize(new StringReader(responseXml.Element("Data").Value)) as ResourceResponse;


            // Only the first result entry is used, and its code and text are converted through
            // RCResourceResult.Create.
            ResultData resultData = resourceResponse.Result[0];

            return RCResourceResult.Create(resultData.ResourceResult, resultData.ResultString);
        }
    }
}
