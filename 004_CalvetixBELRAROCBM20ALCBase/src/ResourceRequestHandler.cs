/*
 * Turns XML resource requests into calls on two delegates supplied at construction, and turns what
 * they return back into XML response strings. Both actions first check the text with
 * ResourceRequest.Serializer and throw an argument exception when it cannot be read.
 * SetPropertyAction forwards values only when the request's ResourceID is "method". For any other
 * ID it answers InvalidArgument for every property and never calls the setter. GetPropertyAction
 * calls the getter once per property, writes each returned value into the request's own property
 * objects, and sends those back together with the per-property results.
 */
using System.IO;
using System.Linq;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.LCBase
{
    public class ResourceRequestHandler
    {
        /// <summary>
        /// Called once per property with the ResourceID and a key-value object; its return code
        /// becomes that property's entry in the response's Result array.
        /// </summary>
        RCDirectControlSetValueDelegate _setValueHandle;
        /// <summary>
        /// Called once per property ID with the ResourceID; it hands the read value back through
        /// its out parameter and returns the result code for that property.
        /// </summary>
        RCDirectControlGetValueDelegate _getValueHandle;

        /// <summary>
        /// Private, so a handler can only be built through the constructor that takes both
        /// delegates.
        /// </summary>
        ResourceRequestHandler()
        {
        }

        public ResourceRequestHandler(RCDirectControlSetValueDelegate setValueHandle, RCDirectControlGetValueDelegate getValueHandle)
        {
            _setValueHandle = setValueHandle;
            _getValueHandle = getValueHandle;
        }

        public string SetPropertyAction(string resourceRequest)
        {
            var serializer = ResourceRequest.Serializer;
            // This reader is used only by CanDeserialize. Deserialize below gets a fresh
            // StringReader over the same text, because the check moves this reader forward.
            var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(resourceRequest));
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(
                        MessageString.Exception_InvalidRequestXml, true);
            }

            var request = serializer.Deserialize(new StringReader(resourceRequest)) as ResourceRequest;
            // Example: a request with ResourceID "x" and three properties gets back three
            // InvalidArgument results, and no delegate is called.
            if (request.ResourceID != "method")
            {
                var resultDataWithHrdHV = new ResultData[request.PropertyValue.Length];
                for (int i = 0; i < request.PropertyValue.Length; i++)
                {
                    resultDataWithHrdHV[i] = ResponseStringCreator.CreateResultData(RCResourceResult.InvalidArgument);
                }
                ResourceResponse responseBase = new ResourceResponse();
                responseBase.ResourceID = request.ResourceID;
                responseBase.Result = resultDataWithHrdHV;
                return ResponseStringCreator.CreateResourceResponseString(EnumCommonActionCommand.SetProperty.ToString(), responseBase);
            }
            // values[i] mirrors PropertyValue[i]: each of the four property kinds becomes the
            // matching key-value object carrying the same ID and value.
            var values = new Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[request.PropertyValue.Length];
            for (var i=0; i < request.PropertyValue.Length; i++)
            {
                var property = request.PropertyValue[i];
                if (property is PropertyInt)
                {
                    var p = (PropertyInt)property;
                    var kvp = new KeyValueInt(property.ID, p.Value);
                    values[i] = kvp;
                }
                else if(property is PropertyDouble)
                {
                    var p = (PropertyDouble)property;
                    var kvp = new KeyValueDouble() {
                        ID = property.ID,
                        Value  = p.Value,
                    };
                    values[i] = kvp;
                }
                else if(property is PropertyString)
                {
                    var p = (PropertyString)property;
                    var kvp = new KeyValueString() {
                        ID = property.ID,
                        Value  = p.Value,
                    };
                    values[i] = kvp;
                }
                else if (property is PropertyBool)
                {
                    var p = (PropertyBool)property;
                    var kvp = new KeyValueBool() {
                        ID = property.ID,
                        Value  = p.Value,
                    };
                    values[i] = kvp;
                }
            }

            // Each value is set with its own delegate call, so a failing result code for one
            // property does not stop the rest. Results keep the request's order.
            var results = new ResultData[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                results[i] = ResponseStringCreator.CreateResultData(
                    _setValueHandle(request.ResourceID, values[i]));
            }
            ResourceResponse response = new ResourceResponse();
            response.ResourceID = request.ResourceID;
            response.Result = results;

            return ResponseStringCreator.CreateResourceResponseString(
                EnumCommonActionCommand.SetProperty.ToString(), response);
        }

        public string GetPropertyAction(string resourceRequest)
        {
            var serializer = ResourceRequest.Serializer;
            var reader = System.Xml.XmlReader.Create(new System.IO.StringReader(resourceRequest));
            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(
                        MessageString.Exception_InvalidRequestXml, true);
            }

            var request = serializer.Deserialize(new StringReader(resourceRequest)) as ResourceRequest;
            // keys, values and results all follow the request's property order, so index i refers
            // to the same property in each of them.
            var keys = request.PropertyValue.Select(property =>
            {
                return property.ID;
            }).ToList();

            var values = new Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue[keys.Count];
            var results = new ResultData[request.PropertyValue.Length];

            for (var i=0; i < request.PropertyValue.Length; i++)
            {
                Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue value;
                // The getter's result code is recorded even when the getter leaves value null.
                results[i] = ResponseStringCreator.CreateResultData(_getValueHandle(request.ResourceID, keys[i], out value));
                values[i] = value;
            }

            // properties is the request's own array, so the assignments below update the
            // deserialized objects in place, and those same objects are returned.
            var properties = request.PropertyValue;
            for (var i = 0; i < keys.Count; i++)
            {
                // This test is false when the getter left value null. In that case the property
                // keeps the value it arrived with, while its result still reports the getter's
                // code.
                if (values[i] is Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue)
                {
                    if (properties[i] is PropertyInt)
                    {
                        var property = (PropertyInt)properties[i];
                        var value = values[i] as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueInt;
                        property.Value = value.Value;
                    }
                    else if (properties[i] is PropertyDouble)
                    {
                        var property = (PropertyDouble)properties[i];
                        var value = values[i] as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueDouble;
                        property.Value = value.Value;
                    }
                    else if (properties[i] is PropertyString)
                    {
                        var property = (PropertyString)properties[i];
                        var value = values[i] as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueString;
                        property.Value = value.Value;
                    }
                    else if (properties[i] is PropertyBool)
                    {
                        var property = (PropertyBool)properties[i];
                        var value = values[i] as Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValueBool;
                        property.Value = value.Value;
                    }
                }
            }
            // PropertyTypes is copied from the request unchanged, so it still lines up entry for
            // entry with the returned PropertyValue array.
            var response = new ResourceResponse {
                ResourceID     = request.ResourceID,
                Result         = results,
                PropertyValue  = properties,
                PropertyTypes  = request.PropertyTypes,
            };

            return ResponseStringCreator.CreateResourceResponseString(
                EnumCommonActionCommand.GetProperty.ToString(),
                response);
        }
    }
}
