/*
 * Reads a ResourceResponse object from XML through the XmlSerializationReader base class.
 * Read10_ResourceResponse checks the root element and passes it to Read9_ResourceResponse. That
 * method fills ResourceID and the Result array, and it collects each property element into the
 * parallel PropertyValue and PropertyTypes arrays in document order. The property and ResultData
 * readers each build one object from its ID/Value or ResourceResult/ResultString children. Every
 * name test compares against strings that InitIDs stores in the reader's NameTable, so
 * initialization must run before any Read method.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CommonData.Serializers.ResourceResponse
{
    using ResultData = Calvetix.LCDriver.CommonData.ResultData;

    public class XmlSerializationReaderResourceResponse : XmlSerializationReader
    {
        /// <summary>
        /// These fields hold the element names that InitIDs adds to Reader.NameTable. They are null
        /// until then, so every name test depends on that call having run first.
        /// </summary>
        private string id4_Result;

        private string id10_ID;

        private string id6_PropertyInt;

        private string id1_ResourceResponse;

        private string id11_Value;

        private string id8_PropertyString;

        private string id13_ResultString;

        private string id5_ResultData;

        private string id9_PropertyBool;

        private string id12_ResourceResult;

        /// <summary>
        /// id2_Item is the namespace that every recognized element must carry; an element with a
        /// different namespace is treated as unknown.
        /// </summary>
        private string id2_Item;

        private string id3_ResourceID;

        private string id7_PropertyDouble;

        /// <summary>
        /// Top-level entry point. It returns the parsed ResourceResponse, or null when the document
        /// has no element at the current position or the root is marked nil.
        /// </summary>
        public object Read10_ResourceResponse()
        {
            object obj = null;
            Reader.MoveToContent();
            if (Reader.NodeType == XmlNodeType.Element)
            {
                // Any other root element is an error rather than being skipped, unlike unknown
                // children further down.
                if (Reader.LocalName == id1_ResourceResponse && Reader.NamespaceURI == id2_Item)
                {
                    obj = Read9_ResourceResponse(isNullable: true, checkType: true);
                }
                else
                {
                    throw CreateUnknownNodeException();
                }
            }
            else
            {
                // A non-element node, such as end of input, is reported to UnknownNode and the
                // method returns null.
                UnknownNode(null, ":ResourceResponse");
            }
            return obj;
        }

        /// <summary>
        /// Reads the current element into a new ResourceResponse. With isNullable set, an xsi:nil
        /// element yields null. With checkType set, an xsi:type other than ResourceResponse throws.
        /// </summary>
        private Calvetix.LCDriver.CommonData.ResourceResponse Read9_ResourceResponse(bool isNullable, bool checkType)
        {
            // The xsi:type check happens before the nil result is returned, so a nil element with
            // a foreign type still throws.
            XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (checkType && xsiType != null && (xsiType.Name != id1_ResourceResponse || xsiType.Namespace != id2_Item))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            Calvetix.LCDriver.CommonData.ResourceResponse resourceResponse = new Calvetix.LCDriver.CommonData.ResourceResponse();
            // These are growable buffers and fill counts for the two parallel property arrays.
            // They are trimmed only once all children have been read.
            PropertyBase[] array = null;
            int num = 0;
            EnumPropertyType[] array2 = null;
            int num2 = 0;
            // These are seen-once flags; only the first is used, for ResourceID.
            bool[] array3 = new bool[3];
            // Attributes other than namespace declarations are not mapped to any member and go to
            // UnknownNode.
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(resourceResponse);
                }
            }
            Reader.MoveToElement();
            // For an empty element, ShrinkArray with isNullable true turns the untouched null
            // buffers into null, so both property arrays are null and ResourceID keeps its
            // default.
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                resourceResponse.PropertyValue = (PropertyBase[])ShrinkArray(array, num, typeof(PropertyBase), isNullable: true);
                resourceResponse.PropertyTypes = (EnumPropertyType[])ShrinkArray(array2, num2, typeof(EnumPropertyType), isNullable: true);
                return resourceResponse;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            // CheckReaderCount guards this loop against running without the reader advancing.
            int readerCount = ReaderCount;
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
            {
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    // Only the first ResourceID is taken. A repeat fails this flag test and all
                    // later branches, and it ends up in UnknownNode.
                    if (!array3[0] && Reader.LocalName == id3_ResourceID && Reader.NamespaceURI == id2_Item)
                    {
                        resourceResponse.ResourceID = Reader.ReadElementString();
                        array3[0] = true;
                    }
                    else if (Reader.LocalName == id4_Result && Reader.NamespaceURI == id2_Item)
                    {
                        // Result has no seen-once flag, so a later Result element replaces the
                        // array read from an earlier one. A nil Result is consumed without
                        // touching the Result member.
                        if (!ReadNull())
                        {
                            ResultData[] array4 = null;
                            int num3 = 0;
                            if (Reader.IsEmptyElement)
                            {
                                // An empty Result element still reaches ShrinkArray below, and
                                // because isNullable is false there, it yields an empty array
                                // rather than null.
                                Reader.Skip();
                            }
                            else
                            {
                                Reader.ReadStartElement();
                                Reader.MoveToContent();
                                int whileIterations2 = 0;
                                int readerCount2 = ReaderCount;
                                while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
                                {
                                    if (Reader.NodeType == XmlNodeType.Element)
                                    {
                                        if (Reader.LocalName == id5_ResultData && Reader.NamespaceURI == id2_Item)
                                        {
                                            // EnsureArrayIndex grows the buffer so index num3 is
                                            // valid. ShrinkArray later trims the buffer to the
                                            // num3 items actually read.
                                            array4 = (ResultData[])EnsureArrayIndex(array4, num3, typeof(ResultData));
                                            // isNullable is true, so a nil ResultData element
                                            // becomes a null entry in the array.
                                            array4[num3++] = Read2_ResultData(isNullable: true, checkType: true);
                                        }
                                        else
                                        {
                                            // Children of Result other than ResultData are passed
                                            // to UnknownNode, and reading continues.
                                            UnknownNode(null, ":ResultData");
                                        }
                                    }
                                    else
                                    {
                                        UnknownNode(null, ":ResultData");
                                    }
                                    Reader.MoveToContent();
                                    CheckReaderCount(ref whileIterations2, ref readerCount2);
                                }
                                ReadEndElement();
                            }
                            resourceResponse.Result = (ResultData[])ShrinkArray(array4, num3, typeof(ResultData), isNullable: false);
                        }
                    }
                    else if (Reader.LocalName == id6_PropertyInt && Reader.NamespaceURI == id2_Item)
                    {
                        // Each property element appends to both buffers at the same index, which
                        // keeps PropertyTypes aligned with PropertyValue. For example,
                        // PropertyInt, PropertyBool, PropertyInt gives values [int, bool, int]
                        // with types [PropertyInt, PropertyBool, PropertyInt].
                        array = (PropertyBase[])EnsureArrayIndex(array, num, typeof(PropertyBase));
                        // isNullable is false here, so xsi:nil on a property element is not
                        // honored, and a property object is always created.
                        array[num++] = Read5_PropertyInt(isNullable: false, checkType: true);
                        array2 = (EnumPropertyType[])EnsureArrayIndex(array2, num2, typeof(EnumPropertyType));
                        array2[num2++] = EnumPropertyType.PropertyInt;
                    }
                    else if (Reader.LocalName == id7_PropertyDouble && Reader.NamespaceURI == id2_Item)
                    {
                        array = (PropertyBase[])EnsureArrayIndex(array, num, typeof(PropertyBase));
                        array[num++] = Read6_PropertyDouble(isNullable: false, checkType: true);
                        array2 = (EnumPropertyType[])EnsureArrayIndex(array2, num2, typeof(EnumPropertyType));
                        array2[num2++] = EnumPropertyType.PropertyDouble;
                    }
                    else if (Reader.LocalName == id8_PropertyString && Reader.NamespaceURI == id2_Item)
                    {
                        array = (PropertyBase[])EnsureArrayIndex(array, num, typeof(PropertyBase));
                        array[num++] = Read7_PropertyString(isNullable: false, checkType: true);
                        array2 = (EnumPropertyType[])EnsureArrayIndex(array2, num2, typeof(EnumPropertyType));
                        array2[num2++] = EnumPropertyType.PropertyString;
                    }
                    else if (Reader.LocalName == id9_PropertyBool && Reader.NamespaceURI == id2_Item)
                    {
                        array = (PropertyBase[])EnsureArrayIndex(array, num, typeof(PropertyBase));
                        array[num++] = Read8_PropertyBool(isNullable: false, checkType: true);
                        array2 = (EnumPropertyType[])EnsureArrayIndex(array2, num2, typeof(EnumPropertyType));
                        array2[num2++] = EnumPropertyType.PropertyBool;
                    }
                    else
                    {
                        // Unrecognized child elements and non-element nodes such as text are
                        // reported through UnknownNode instead of failing the read.
                        UnknownNode(resourceResponse, ":ResourceID, :Result, :PropertyInt, :PropertyDouble, :PropertyString, :PropertyBool");
                    }
                }
                else
                {
                    UnknownNode(resourceResponse, ":ResourceID, :Result, :PropertyInt, :PropertyDouble, :PropertyString, :PropertyBool");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            // When no property elements were present, both buffers are still null and isNullable
            // is true, so both members end up null rather than empty.
            resourceResponse.PropertyValue = (PropertyBase[])ShrinkArray(array, num, typeof(PropertyBase), isNullable: true);
            resourceResponse.PropertyTypes = (EnumPropertyType[])ShrinkArray(array2, num2, typeof(EnumPropertyType), isNullable: true);
            // Consumes the closing ResourceResponse tag, leaving the reader on the following node.
            ReadEndElement();
            return resourceResponse;
        }

        /// <summary>
        /// Reads a PropertyBool and takes only the first ID and first Value child. An empty element
        /// returns an object with default members.
        /// </summary>
        private PropertyBool Read8_PropertyBool(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (checkType && xsiType != null && (xsiType.Name != id9_PropertyBool || xsiType.Namespace != id2_Item))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            PropertyBool propertyBool = new PropertyBool();
            bool[] array = new bool[2];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(propertyBool);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return propertyBool;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
            {
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    if (!array[0] && Reader.LocalName == id10_ID && Reader.NamespaceURI == id2_Item)
                    {
                        propertyBool.ID = Reader.ReadElementString();
                        array[0] = true;
                    }
                    else if (!array[1] && Reader.LocalName == id11_Value && Reader.NamespaceURI == id2_Item)
                    {
                        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0", and any other
                        // text throws a FormatException.
                        propertyBool.Value = XmlConvert.ToBoolean(Reader.ReadElementString());
                        array[1] = true;
                    }
                    else
                    {
                        UnknownNode(propertyBool, ":ID, :Value");
                    }
                }
                else
                {
                    UnknownNode(propertyBool, ":ID, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return propertyBool;
        }

        /// <summary>
        /// Reads a PropertyString with the same first-occurrence rule for ID and Value as the other
        /// property readers.
        /// </summary>
        private PropertyString Read7_PropertyString(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (checkType && xsiType != null && (xsiType.Name != id8_PropertyString || xsiType.Namespace != id2_Item))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            PropertyString propertyString = new PropertyString();
            bool[] array = new bool[2];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(propertyString);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return propertyString;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
            {
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    if (!array[0] && Reader.LocalName == id10_ID && Reader.NamespaceURI == id2_Item)
                    {
                        propertyString.ID = Reader.ReadElementString();
                        array[0] = true;
                    }
                    else if (!array[1] && Reader.LocalName == id11_Value && Reader.NamespaceURI == id2_Item)
                    {
                        // Value is kept as raw text, so an empty Value element yields an empty
                        // string rather than null.
                        propertyString.Value = Reader.ReadElementString();
                        array[1] = true;
                    }
                    else
                    {
                        UnknownNode(propertyString, ":ID, :Value");
                    }
                }
                else
                {
                    UnknownNode(propertyString, ":ID, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return propertyString;
        }

        /// <summary>
        /// Reads a PropertyDouble with the same first-occurrence rule for ID and Value.
        /// </summary>
        private PropertyDouble Read6_PropertyDouble(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (checkType && xsiType != null && (xsiType.Name != id7_PropertyDouble || xsiType.Namespace != id2_Item))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            PropertyDouble propertyDouble = new PropertyDouble();
            bool[] array = new bool[2];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(propertyDouble);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return propertyDouble;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
            {
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    if (!array[0] && Reader.LocalName == id10_ID && Reader.NamespaceURI == id2_Item)
                    {
                        propertyDouble.ID = Reader.ReadElementString();
                        array[0] = true;
                    }
                    else if (!array[1] && Reader.LocalName == id11_Value && Reader.NamespaceURI == id2_Item)
                    {
                        propertyDouble.Value = XmlConvert.ToDouble(Reader.ReadElementString());
                        array[1] = true;
                    }
                    else
                    {
                        UnknownNode(propertyDouble, ":ID, :Value");
                    }
                }
                else
                {
                    UnknownNode(propertyDouble, ":ID, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return propertyDouble;
        }

        /// <summary>
        /// Reads a PropertyInt with the same first-occurrence rule for ID and Value.
        /// </summary>
        private PropertyInt Read5_PropertyInt(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (checkType && xsiType != null && (xsiType.Name != id6_PropertyInt || xsiType.Namespace != id2_Item))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            PropertyInt propertyInt = new PropertyInt();
            bool[] array = new bool[2];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(propertyInt);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return propertyInt;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
            {
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    if (!array[0] && Reader.LocalName == id10_ID && Reader.NamespaceURI == id2_Item)
                    {
                        propertyInt.ID = Reader.ReadElementString();
                        array[0] = true;
                    }
                    else if (!array[1] && Reader.LocalName == id11_Value && Reader.NamespaceURI == id2_Item)
                    {
                        // XmlConvert.ToInt32 throws an OverflowException for out-of-range text
                        // such as "3000000000", and a FormatException for non-numeric text.
                        propertyInt.Value = XmlConvert.ToInt32(Reader.ReadElementString());
                        array[1] = true;
                    }
                    else
                    {
                        UnknownNode(propertyInt, ":ID, :Value");
                    }
                }
                else
                {
                    UnknownNode(propertyInt, ":ID, :Value");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return propertyInt;
        }

        /// <summary>
        /// Reads one Result entry. With isNullable set, a nil element gives null, and only the
        /// first ResourceResult and first ResultString children are used.
        /// </summary>
        private ResultData Read2_ResultData(bool isNullable, bool checkType)
        {
            XmlQualifiedName xsiType = checkType ? GetXsiType() : null;
            bool isNull = false;
            if (isNullable)
            {
                isNull = ReadNull();
            }
            if (checkType && xsiType != null && (xsiType.Name != id5_ResultData || xsiType.Namespace != id2_Item))
            {
                throw CreateUnknownTypeException(xsiType);
            }
            if (isNull)
            {
                return null;
            }
            ResultData resultData = new ResultData();
            bool[] array = new bool[2];
            while (Reader.MoveToNextAttribute())
            {
                if (!IsXmlnsAttribute(Reader.Name))
                {
                    UnknownNode(resultData);
                }
            }
            Reader.MoveToElement();
            if (Reader.IsEmptyElement)
            {
                Reader.Skip();
                return resultData;
            }
            Reader.ReadStartElement();
            Reader.MoveToContent();
            int whileIterations = 0;
            int readerCount = ReaderCount;
            while (Reader.NodeType != XmlNodeType.EndElement && Reader.NodeType != XmlNodeType.None)
            {
                if (Reader.NodeType == XmlNodeType.Element)
                {
                    if (!array[0] && Reader.LocalName == id12_ResourceResult && Reader.NamespaceURI == id2_Item)
                    {
                        resultData.ResourceResult = Reader.ReadElementString();
                        array[0] = true;
                    }
                    else if (!array[1] && Reader.LocalName == id13_ResultString && Reader.NamespaceURI == id2_Item)
                    {
                        resultData.ResultString = Reader.ReadElementString();
                        array[1] = true;
                    }
                    else
                    {
                        UnknownNode(resultData, ":ResourceResult, :ResultString");
                    }
                }
                else
                {
                    UnknownNode(resultData, ":ResourceResult, :ResultString");
                }
                Reader.MoveToContent();
                CheckReaderCount(ref whileIterations, ref readerCount);
            }
            ReadEndElement();
            return resultData;
        }

        /// <summary>
        /// No callbacks are registered; the reader methods call one another directly.
        /// </summary>
        protected override void InitCallbacks()
        {
        }

        /// <summary>
        /// The base reader runs this during initialization. Each Add returns the table's shared
        /// instance of the name, and the id fields keep that instance for the element comparisons
        /// above.
        /// </summary>
        protected override void InitIDs()
        {
            id4_Result = Reader.NameTable.Add("Result");
            id10_ID = Reader.NameTable.Add("ID");
            id6_PropertyInt = Reader.NameTable.Add("PropertyInt");
            id1_ResourceResponse = Reader.NameTable.Add("ResourceResponse");
            id11_Value = Reader.NameTable.Add("Value");
            id8_PropertyString = Reader.NameTable.Add("PropertyString");
            id13_ResultString = Reader.NameTable.Add("ResultString");
            id5_ResultData = Reader.NameTable.Add("ResultData");
            id9_PropertyBool = Reader.NameTable.Add("PropertyBool");
            id12_ResourceResult = Reader.NameTable.Add("ResourceResult");
            id2_Item = Reader.NameTable.Add("");
            id3_ResourceID = Reader.NameTable.Add("ResourceID");
            id7_PropertyDouble = Reader.NameTable.Add("PropertyDouble");
        }
    }
}
