/*
 * Turns XML request strings into calls on two delegates and wraps the outcome as XML response
 * text. SetPropertyAction and GetPropertyAction each check that the text can be read as a
 * ResourceRequest, deserialize it, and then walk its PropertyValue array in order. For a set, each
 * typed property becomes an IUCKeyValue that is passed to the set delegate. For a get, each
 * property ID is passed to the get delegate, which returns the value through an out parameter.
 * Each delegate result becomes a ResultData through ResponseStringCreator, and the
 * ResourceResponse built from those results is serialized under the SetProperty or GetProperty
 * command name.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.UniversalControl.KeyValueInterfaces;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// Holds no state beyond the two delegates supplied at construction, so one instance can serve
    /// any number of requests. The delegates are what actually read and change the resources.
    /// </summary>
    public class ResourceRequestHandler
    {
        /// <summary>
        /// Called once per property with the request's ResourceID and one key/value. Each
        /// IUCResourceResult it returns becomes one ResultData entry.
        /// </summary>
        private UCDirectControlSetValueDelegate _setValueHandle;
        /// <summary>
        /// Called once per requested ID. It returns a result and sets an out IUCKeyValue holding
        /// the current value; a null out value leaves that property as it arrived.
        /// </summary>
        private UCDirectControlGetValueDelegate _getValueHandle;

        /// <summary>
        /// Being private, this leaves the two-argument constructor as the only way for other
        /// classes to create an instance.
        /// </summary>
        private ResourceRequestHandler()
        {
        }

        public ResourceRequestHandler(UCDirectControlSetValueDelegate setValueHandle, UCDirectControlGetValueDelegate getValueHandle)
        {
            _setValueHandle = setValueHandle;
            _getValueHandle = getValueHandle;
        }

        /// <summary>
        /// 指定したリソースの指定されたプロパティの値を変更する
        /// </summary>
        /// <param name="resourceRequest">指定先のプロパティとその値を文字列化したもの</param>
        /// <returns>プロパティ値の変更結果を文字列化したもの</returns>
        public string SetPropertyAction(string resourceRequest)
        {
            XmlSerializer ResourceRequestSerializer = ResourceRequest.Serializer;
            // CanDeserialize reads from its own StringReader and only tests whether the root
            // element fits ResourceRequest. The Deserialize call below therefore opens a fresh
            // reader over the same text.
            XmlReader xmlReader = XmlReader.Create(new StringReader(resourceRequest));
            if (!ResourceRequestSerializer.CanDeserialize(xmlReader))
            {
                // InvalidXMLのExceptionを返す
                throw Calvetix.LCDriver.DataHelper.ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            //デシリアライズし、ResourceRequest構造体を得る。
            ResourceRequest request = ResourceRequestSerializer.Deserialize(new StringReader(resourceRequest)) as ResourceRequest;

            // resourceRequest内のPropertyをIUCKeyValueに変換
            IUCKeyValue[] argValues;
            // The literal ResourceID "method" picks this branch. The ID is still passed unchanged
            // to the set delegate, which receives "method" as the resource and tells the arguments
            // apart by their IDs.
            if (request.ResourceID == "method")
            {
                // メソッドの場合は専用の引数としてKeyValueで渡す。
                argValues = new IUCKeyValue[request.PropertyValue.Length];
                // Each element maps by its runtime subclass to the matching KeyValue type at the
                // same index. For example, a PropertyDouble with ID "Rate" and Value 1.5 becomes a
                // KeyValueDouble with ID "Rate" and Value 1.5 at argValues[i]. A subclass outside
                // the four handled here leaves argValues[i] null, and that null is what the
                // delegate receives.
                for (int i = 0; i < request.PropertyValue.Length; i++ )
                {
                    PropertyBase propertyValue = request.PropertyValue[i];
                    if (propertyValue is PropertyInt)
                    {
                        PropertyInt integerValue = (PropertyInt)propertyValue;
                        KeyValueInt pairInt = new KeyValueInt(propertyValue.ID, integerValue.Value);
                        argValues[i] = pairInt;
                    }
                    else if (propertyValue is PropertyDouble)
                    {
                        PropertyDouble doubleValue = (PropertyDouble)propertyValue;
                        KeyValueDouble pairDouble = new KeyValueDouble();
                        pairDouble.ID = propertyValue.ID;
                        pairDouble.Value = doubleValue.Value;
                        argValues[i] = pairDouble;
                    }
                    else if (propertyValue is PropertyString)
                    {
                        PropertyString stringValue = (PropertyString)propertyValue;
                        KeyValueString pairString = new KeyValueString();
                        pairString.ID = propertyValue.ID;
                        pairString.Value = stringValue.Value;
                        argValues[i] = pairString;
                    }
                    else if (propertyValue is PropertyBool)
                    {
                        PropertyBool boolValue = (PropertyBool)propertyValue;
                        KeyValueBool pairBool = new KeyValueBool();
                        pairBool.ID = propertyValue.ID;
                        pairBool.Value = boolValue.Value;
                        argValues[i] = pairBool;
                    }
                }
                // PropertyMethod更新の要求を返す
                ResultData[] methodResults = new ResultData[request.PropertyValue.Length];
                // Results stay in request order, so methodResults[i] answers PropertyValue[i].
                // Three arguments give three delegate calls and three ResultData entries.
                for (int i = 0; i < request.PropertyValue.Length; i++)
                {
                    methodResults[i] = ResponseStringCreator.CreateResultData(_setValueHandle(request.ResourceID, argValues[i]));
                }
                ResourceResponse methodResponse = new ResourceResponse();
                methodResponse.ResourceID = request.ResourceID;
                methodResponse.Result = methodResults;
                // In this branch too, the response carries the SetProperty command name.
                return ResponseStringCreator.CreateResourceResponseString(EnumCommonActionCommand.SetProperty.ToString(), methodResponse);
            }

            //メソッド以外の場合
            argValues = new IUCKeyValue[request.PropertyValue.Length];
            // The conversion here matches the method branch index for index. An empty
            // PropertyValue array makes no delegate calls and yields an empty Result array.
            for (int i = 0; i < request.PropertyValue.Length; i++)
            {
                PropertyBase propertyValue = request.PropertyValue[i];
                if (propertyValue is PropertyInt)
                {
                    PropertyInt integerValue = (PropertyInt)propertyValue;
                    KeyValueInt pairInt = new KeyValueInt(propertyValue.ID, integerValue.Value);
                    argValues[i] = pairInt;
                }
                else if (propertyValue is PropertyDouble)
                {
                    PropertyDouble doubleValue = (PropertyDouble)propertyValue;
                    KeyValueDouble pairDouble = new KeyValueDouble();
                    pairDouble.ID = propertyValue.ID;
                    pairDouble.Value = doubleValue.Value;
                    argValues[i] = pairDouble;
                }
                else if (propertyValue is PropertyString)
                {
                    PropertyString stringValue = (PropertyString)propertyValue;
                    KeyValueString pairString = new KeyValueString();
                    pairString.ID = propertyValue.ID;
                    pairString.Value = stringValue.Value;
                    argValues[i] = pairString;
                }
                else if (propertyValue is PropertyBool)
                {
                    PropertyBool boolValue = (PropertyBool)propertyValue;
                    KeyValueBool pairBool = new KeyValueBool();
                    pairBool.ID = propertyValue.ID;
                    pairBool.Value = boolValue.Value;
                    argValues[i] = pairBool;
                }
            }
            // デリゲートを使用してプロパティの変更要求を返す
            ResultData[] results = new ResultData[request.PropertyValue.Length];
            // Each property is set by its own delegate call. An outcome reported for one property
            // appears only in its own ResultData, and the remaining properties are still sent.
            for (int i = 0; i < request.PropertyValue.Length; i++)
            {
                results[i] = ResponseStringCreator.CreateResultData(_setValueHandle(request.ResourceID, argValues[i]));
            }
            ResourceResponse response = new ResourceResponse();
            response.ResourceID = request.ResourceID;
            response.Result = results;
            return ResponseStringCreator.CreateResourceResponseString(EnumCommonActionCommand.SetProperty.ToString(), response);
        }

        /// <summary>
        /// 指定したリソースの指定されたプロパティの現在値を返す
        /// </summary>
        /// <param name="resourceRequest">値を取得するプロパティを文字列化したもの</param>
        /// <returns>プロパティの現在値を文字列化したもの</returns>
        public string GetPropertyAction(string resourceRequest)
        {
            XmlSerializer ResourceRequestSerializer = ResourceRequest.Serializer;
            XmlReader xmlReader = XmlReader.Create(new StringReader(resourceRequest));
            if (!ResourceRequestSerializer.CanDeserialize(xmlReader))
            {
                // InvalidXMLのExceptionを返す
                throw Calvetix.LCDriver.DataHelper.ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }
            //デシリアライズし、ResourceRequest構造体を得る。
            ResourceRequest request = ResourceRequestSerializer.Deserialize(new StringReader(resourceRequest)) as ResourceRequest;

            // resourceRequest内のPropertyのIDのリストを作成
            List<string> idList = request.PropertyValue.Select(property => { return property.ID; }).ToList();
            // idListをIUCKeyValueに変換して引数として渡す
            IUCKeyValue[] argValues = new IUCKeyValue[idList.Count];//結果を受けるためのポインタ配列
            // argValues and results are indexed like PropertyValue and idList, so index k names
            // the same property in all four arrays.
            ResultData[] results = new ResultData[request.PropertyValue.Length];//ResourceResponseのResultに入れるResultDataの配列
            for (int index = 0; index < request.PropertyValue.Length; index++)
            {
                IUCKeyValue resultValue;
                // The delegate fills resultValue through the out parameter. Its status goes into
                // results, and the value is kept in argValues for the write-back loop below.
                results[index] = ResponseStringCreator.CreateResultData(_getValueHandle(request.ResourceID, idList[index], out resultValue));
                argValues[index] = resultValue;
            }

            // Get後の値を同じIDの値に設定
            PropertyBase[] propertyValues = request.PropertyValue;
            // propertyValuesにargValuesの中身をIDごとに当て嵌める
            for (int index = 0; index < idList.Count; index++)
            {
                // A null value leaves the request's property untouched, so the response echoes the
                // value that was sent for that ID.
                if (argValues[index] != null)
                {
                    // The request's own PropertyBase objects are updated in place by subclass, and
                    // those same objects are returned. For example, a PropertyInt "Count" sent
                    // with 0 comes back holding whatever int the delegate reported.
                    if (propertyValues[index] is PropertyInt)
                    {
                        PropertyInt propertyInt = (PropertyInt)propertyValues[index];
                        IUCKeyValueInt keyValueInt = argValues[index] as IUCKeyValueInt;
                        propertyInt.Value = keyValueInt.Value;
                    }
                    else if (propertyValues[index] is PropertyDouble)
                    {
                        PropertyDouble propertyDouble = (PropertyDouble)propertyValues[index];
                        IUCKeyValueDouble keyValueDouble = argValues[index] as IUCKeyValueDouble;
                        propertyDouble.Value = keyValueDouble.Value;
                    }
                    else if (propertyValues[index] is PropertyString)
                    {
                        PropertyString propertyString = (PropertyString)propertyValues[index];
                        IUCKeyValueString keyValueString = argValues[index] as IUCKeyValueString;
                        propertyString.Value = keyValueString.Value;
                    }
                    else if (propertyValues[index] is PropertyBool)
                    {
                        PropertyBool propertyBool = (PropertyBool)propertyValues[index];
                        IUCKeyValueBool keyValueBool = argValues[index] as IUCKeyValueBool;
                        propertyBool.Value = keyValueBool.Value;
                    }
                }
            }

            // Unlike the set path, this response also carries PropertyValue and the request's
            // PropertyTypes, so values and their type tags keep the order in which they were
            // received.
            ResourceResponse response = new ResourceResponse();
            response.ResourceID = request.ResourceID;
            response.Result = results;
            response.PropertyValue = propertyValues;
            response.PropertyTypes = request.PropertyTypes;
            return ResponseStringCreator.CreateResourceResponseString(EnumCommonActionCommand.GetProperty.ToString(), response);
        }
    }
}
