using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Def;

namespace Calvetix.TalleDex.DALTENIX.Tools
{
    /// <summary>
    /// Holds no fields, so each method's result depends only on its arguments.
    /// </summary>
    internal static class NCBMTools
    {
        /// <summary>
        /// Deep copy of an object
        /// </summary>
        /// <typeparam name="T">type of object</typeparam>
        /// <param name="target">target object</param>
        /// <returns>a copy of target object</returns>
        public static T DeepCopy<T>(T target)
        {
            T obj;
            // The copy is made by a full binary round trip: every object reachable from target is
            // written to memory and read back as new instances, so the copy shares no references
            // with the original. Every type in that object graph must be marked serializable, or
            // Serialize throws.
            BinaryFormatter bFormatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                bFormatter.Serialize(stream, target);
                // Serialize leaves the stream positioned at its end, so it must be rewound;
                // without this step Deserialize would start reading where no data remains and
                // fail.
                stream.Position = 0;
                // Deserialize returns object, and the cast back to T holds because the graph that
                // was written was a T.
                obj = (T)bFormatter.Deserialize(stream);
            }

            return obj;
        }

        /// <summary>
        /// Serialize a given object to a string.
        /// </summary>
        /// <typeparam name="T">type of object</typeparam>
        /// <param name="toSerialize">object to be serialized</param>
        /// <returns>xml string</returns>
        public static string SerializeObject<T>(T toSerialize)
        {
            // The serializer is built for the declared type T rather than for the runtime type of
            // toSerialize, so the XML shape follows T's public members.
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

            using (StringWriter textWriter = new StringWriter())
            {
                // Writing into a StringWriter makes the XML declaration report utf-16, because
                // that is the writer's encoding, even if the string is later stored in another
                // encoding.
                xmlSerializer.Serialize(textWriter, toSerialize);
                return textWriter.ToString();
            }
        }

        /// <summary>
        /// De-serialize a given string to a object
        /// </summary>
        /// <typeparam name="T">type of object</typeparam>
        /// <param name="str">xml string</param>
        /// <returns>object</returns>
        public static T DesirializeObject<T>(string str)
        {
            // Must be built for the same T that SerializeObject used, because element names and
            // structure are resolved from that type. A failure while constructing the serializer,
            // or a null str passed to StringReader, happens outside the try and is thrown as is.
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(typeof(T));

            using (StringReader textReader = new StringReader(str))
            {
                try
                {
                    // Malformed XML and a root element that does not match T both make Deserialize
                    // throw, and so do failures while reading the text.
                    object obj = xmlSerializer.Deserialize(textReader);
                    return (T)obj;
                }
                catch (System.Exception)
                {
                    // Every failure inside the try surfaces as a plain Exception with no message
                    // and no inner exception, so a caller can handle it only by catching
                    // System.Exception.
                    throw new System.Exception();
                }
            }
        }

        /// <summary>
        /// Convert list PlotData object to arrays.
        /// </summary>
        /// <param name="listPlotData">list object</param>
        /// <param name="rt">retention time array</param>
        /// <param name="intensity">intensity array</param>
        /// <param name="is1stData">is 1st data array</param>
        /// <param name="inAnalysis">is in analysis array</param>
        public static void ConvertPlotDataToArray(List<PlotData> listPlotData, out int[] rt, out double[] intensity, out bool[] is1stData, out bool[] inAnalysis)
        {
            // Builds four parallel arrays of equal length, where index i in each array holds the
            // matching property of listPlotData[i], so the arrays must be read together by index.
            // An empty list gives four zero-length arrays.
            int count = listPlotData.Count;
            rt = new int[count];
            intensity = new double[count];
            is1stData = new bool[count];
            inAnalysis = new bool[count];

            for (int i = 0; i < count; i++)
            {
                PlotData pData = listPlotData[i];

                // For a list of two points with RT 100 and 250, rt becomes {100, 250}, and the
                // other three arrays follow the same order.
                rt[i] = pData.RT;
                intensity[i] = pData.Intensity;
                is1stData[i] = pData.Is1stData;
                inAnalysis[i] = pData.InAnalysis;
            }
        }

        /// <summary>
        /// convert DetNo to DetNum
        /// </summary>
        /// <param name="detNo">DetNo of GC2Def</param>
        /// <returns>DetNum of DALTENIX</returns>
        public static DetNum DetNoToDetNum(Calvetix.TalleDex.GC2Def.DetNo detNo)
        {
            // Starts as None, so a DetNo with no case below, including GC2Def's None, maps to
            // DetNum.None.
            DetNum detNum = DetNum.None;

            // Det1 through Det4 map one to one onto DetS1 through DetS4, and DetNumToDetNo is the
            // inverse over these four values.
            switch (detNo)
            {
                case GC2Def.DetNo.Det1:
                    detNum = DetNum.DetS1;
                    break;
                case GC2Def.DetNo.Det2:
                    detNum = DetNum.DetS2;
                    break;
                case DetNo.Det3:
                    detNum = DetNum.DetS3;
                    break;
                case DetNo.Det4:
                    detNum = DetNum.DetS4;
                    break;
            }

            return detNum;
        }

        /// <summary>
        /// convert DetNo list to DetNum list
        /// </summary>
        /// <param name="listDetNo">DetNo list</param>
        /// <returns>DetNum list</returns>
        public static List<DetNum> DetNoListToDetNumList(List<DetNo> listDetNo)
        {
            // Keeps the input order and length: each element goes through DetNoToDetNum, so an
            // unmapped entry becomes DetNum.None in its place rather than being dropped. An empty
            // list gives an empty list.
            List<DetNum> listDetNum = new List<DetNum>();

            foreach (DetNo detNo in listDetNo)
            {
                listDetNum.Add(DetNoToDetNum(detNo));
            }

            return listDetNum;
        }

        /// <summary>
        /// convert DetNum to DetNo
        /// </summary>
        /// <param name="detNum">DetNum of DALTENIX</param>
        /// <returns>DetNo of GC2Def</returns>
        public static Calvetix.TalleDex.GC2Def.DetNo DetNumToDetNo(DetNum detNum)
        {
            // Unmatched DetNum values, DetNum.None included, fall back to GC2Def's None.
            Calvetix.TalleDex.GC2Def.DetNo detNo = GC2Def.DetNo.None;

            switch (detNum)
            {
                case DetNum.DetS1:
                    detNo = GC2Def.DetNo.Det1;
                    break;
                case DetNum.DetS2:
                    detNo = GC2Def.DetNo.Det2;
                    break;
                case DetNum.DetS3:
                    detNo = GC2Def.DetNo.Det3;
                    break;
                case DetNum.DetS4:
                    detNo = GC2Def.DetNo.Det4;
                    break;
            }

            return detNo;
        }

        /// <summary>
        /// convert DetNum list to DetNo list
        /// </summary>
        /// <param name="listDetNum">DetNum list</param>
        /// <returns>DetNo list</returns>
        public static List<DetNo> DetNumListToDetNoList(List<DetNum> listDetNum)
        {
            // Same order- and length-preserving loop as DetNoListToDetNumList, converting each
            // element through DetNumToDetNo.
            List<DetNo> listDetNo = new List<DetNo>();

            foreach (DetNum detnum in listDetNum)
            {
                listDetNo.Add(DetNumToDetNo(detnum));
            }

            return listDetNo;
        }

        /// <summary>
        /// convert string to byte[] with fixed length
        /// </summary>
        /// <param name="str">string target</param>
        /// <param name="bytesLength">fixed length</param>
        /// <returns>byte array</returns>
        public static byte[] StringToBytes(string str, int bytesLength)
        {
            // The array is allocated at full length first, so bytes not written below stay zero
            // and act as padding. A null or empty str returns bytesLength zero bytes.
            byte[] temp = new byte[bytesLength];

            if (string.IsNullOrEmpty(str))
            {
                return temp;
            }

            // Copies at most bytesLength bytes, so longer strings are cut and shorter ones are
            // zero-padded. For example, "ABCDEF" with length 4 gives the bytes of "ABCD", and "AB"
            // with length 4 gives 'A', 'B', 0, 0.
            int len = bytesLength < str.Length ? bytesLength : str.Length;

            // ASCII encodes one byte per character, so str.Length is also the length of the
            // encoded array; characters outside ASCII become '?' bytes.
            Buffer.BlockCopy(Encoding.ASCII.GetBytes(str), 0, temp, 0, len);

            return temp;
        }

        /// <summary>
        /// convert byte array to string
        /// </summary>
        /// <param name="bytes">byte array</param>
        /// <returns>string</returns>
        public static string BytesToString(byte[] bytes)
        {
            // A zero first byte is read as an empty string, which matches the all-zero buffer
            // StringToBytes returns for null or empty input.
            if (null == bytes || 0 == bytes.Length || 0 == bytes[0])
            {
                return string.Empty;
            }

            // Only trailing zero bytes are removed. For example, 'A', 'B', 0, 0 gives "AB", but a
            // zero inside the data stays in the result, so 'A', 0, 'B', 0 decodes to "A", a null
            // character, then "B".
            return Encoding.ASCII.GetString(bytes).TrimEnd('\0');
        }

        /// <summary>
        /// convert a HeaterPort to a HeaterPortFlg
        /// </summary>
        /// <param name="heaterPort">heater port</param>
        /// <returns>corresponding heater port flg</returns>
        public static HeaterPortFlgs HeaterPortToHeaterPortFlgs(HeaterPort heaterPort)
        {
            // Any port with no case below maps to None.
            Def.HeaterPortFlgs heaterPortFlags = Def.HeaterPortFlgs.None;
            // Each GC2Def HeaterPort listed has a flag of the same name in Def.HeaterPortFlgs, and
            // HeaterPortFlgsToHeaterPort below reverses this mapping.
            switch (heaterPort)
            {
                case Calvetix.TalleDex.GC2Def.HeaterPort.Oven:
                    heaterPortFlags = Def.HeaterPortFlgs.Oven;
                    break;
                case Calvetix.TalleDex.GC2Def.HeaterPort.INJ1:
                    heaterPortFlags = Def.HeaterPortFlgs.INJ1;
                    break;
                case Calvetix.TalleDex.GC2Def.HeaterPort.DET1:
                    heaterPortFlags = Def.HeaterPortFlgs.DET1;

                    break;
                case Calvetix.TalleDex.GC2Def.HeaterPort.INJ2:
                    heaterPortFlags = Def.HeaterPortFlgs.INJ2;

                    break;
                case Calvetix.TalleDex.GC2Def.HeaterPort.DET2:
                    heaterPortFlags = Def.HeaterPortFlgs.DET2;

                    break;
                case Calvetix.TalleDex.GC2Def.HeaterPort.AUX3:
                    heaterPortFlags = Def.HeaterPortFlgs.AUX3;

                    break;
                case Calvetix.TalleDex.GC2Def.HeaterPort.AUX4:
                    heaterPortFlags = Def.HeaterPortFlgs.AUX4;

                    break;
                case Calvetix.TalleDex.GC2Def.HeaterPort.AUX5:
                    heaterPortFlags = Def.HeaterPortFlgs.AUX5;

                    break;
                case Calvetix.TalleDex.GC2Def.HeaterPort.SatelliteOven:
                    heaterPortFlags = Def.HeaterPortFlgs.SatelliteOven;
                    break;

                default:
                    break;
            }
            return heaterPortFlags;
        }

        /// <summary>
        /// convert from HeaterPortFlgs to HeaterPort
        /// </summary>
        /// <param name="flgs">HeaterPortFlgs</param>
        /// <returns>HeaterPort</returns>
        public static HeaterPort HeaterPortFlgsToHeaterPort(HeaterPortFlgs flgs)
        {
            // Expects exactly one listed member or None; unlike the other converters here, it has
            // no fallback value.
            switch (flgs)
            {
                case HeaterPortFlgs.None:
                    return HeaterPort.None;
                case HeaterPortFlgs.Oven:
                    return HeaterPort.Oven;
                case HeaterPortFlgs.INJ1:
                    return HeaterPort.INJ1;
                case HeaterPortFlgs.DET1:
                    return HeaterPort.DET1;
                case HeaterPortFlgs.INJ2:
                    return HeaterPort.INJ2;
                case HeaterPortFlgs.DET2:
                    return HeaterPort.DET2;
                case HeaterPortFlgs.AUX3:
                    return HeaterPort.AUX3;
                case HeaterPortFlgs.AUX4:
                    return HeaterPort.AUX4;
                case HeaterPortFlgs.AUX5:
                    return HeaterPort.AUX5;
                case HeaterPortFlgs.SatelliteOven:
                    return HeaterPort.SatelliteOven;
            }
            // Reached by any value that matches no case, such as a value holding more than one
            // flag; HeaterPortFlgsToHeaterPorts avoids this by passing one enum member at a time.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// convert from HeaterPortFlgs to HeaterPort[]
        /// </summary>
        /// <param name="flgs">HeaterPortFlgs</param>
        /// <returns>HeaterPort[]</returns>
        public static HeaterPort[] HeaterPortFlgsToHeaterPorts(HeaterPortFlgs flgs)
        {
            // Splits a combined flag value into the separate heater ports it contains.
            List<HeaterPort> heaterPorts = new List<HeaterPort>();

            // Enum.GetValues lists every named member in ascending value order, so the returned
            // ports come out in that order, whatever order the caller combined the flags in.
            Array array = Enum.GetValues(typeof(HeaterPortFlgs));
            foreach (HeaterPortFlgs heaterPortFlg in array)
            {
                // None is skipped so that it never appears alongside real ports; it is added only
                // by the empty-result case below.
                if (HeaterPortFlgs.None == heaterPortFlg) continue;

                // A member is taken when it shares any bit with flgs, so flgs = Oven | DET1 adds
                // HeaterPort.Oven and HeaterPort.DET1. Any named member reaching this point must
                // have a case in HeaterPortFlgsToHeaterPort, or that call throws.
                if (0 != (flgs & heaterPortFlg))
                {
                    HeaterPort heaterPortTmp = HeaterPortFlgsToHeaterPort(heaterPortFlg);
                    heaterPorts.Add(heaterPortTmp);
                }
            }

            // When no flag matched, the array holds a single HeaterPort.None rather than being
            // empty, so callers always receive at least one element.
            if (heaterPorts.Count == 0)
            {
                heaterPorts.Add(HeaterPort.None);
            }

            return heaterPorts.ToArray();
        }

        /// <summary>
        /// convert FlowIF internal slot no to external slot no
        /// </summary>
        /// <param name="internalSlotNo">FlowIFSlotNoInternal</param>
        /// <returns>FlowIFSlotNoExternal</returns>
        public static FlowIFSlotNoExternal FlowIFSlotNoInternalToFlowIFSlotNoExternal(FlowIFSlotNoInternal internalSlotNo)
        {
            // Starts as SLOT1, and the default branch keeps that value, so an internal value with
            // no case below maps to SLOT1 and not to None; only FlowIFSlotNoInternal.None gives
            // None.
            Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT1;

            switch (internalSlotNo)
            {
                case FlowIFSlotNoInternal.None:
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.None;
                    break;
                case FlowIFSlotNoInternal.SLOT1:
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT1;
                    break;
                case FlowIFSlotNoInternal.SLOT2:
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT2;
                    break;
                case FlowIFSlotNoInternal.SLOT3:
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT3;
                    break;
                case FlowIFSlotNoInternal.SLOT4:
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT4;
                    break;
                case FlowIFSlotNoInternal.SLOT5:
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT5;
                    break;
                case FlowIFSlotNoInternal.SLOT6:
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT6;
                    break;
                case FlowIFSlotNoInternal.SLOT7:
                    // Slots 7 and 8 are the only slots whose external names differ, mapping to the
                    // Manual variants.
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT7Manual;
                    break;
                case FlowIFSlotNoInternal.SLOT8:
                    flowIFSlotNo = Calvetix.TalleDex.GC2Def.FlowIFSlotNoExternal.SLOT8Manual;
                    break;
                default:
                    break;
            }

            return flowIFSlotNo;
        }

        /// <summary>
        /// Reduces a virtual port to the internal slot that hosts it: the A, B and C ports of each
        /// numbered group share one slot, so Port3B gives SLOT3.
        /// </summary>
        public static FlowIFSlotNoInternal VirtualSlotToInternalSlotNo(FlowIFVirtualPort auxApcSlot)
        {
            // Only SLOT1 to SLOT6 can result here; any port without a case below, like None,
            // returns None.
            FlowIFSlotNoInternal internalSlotNo = FlowIFSlotNoInternal.None;

            switch (auxApcSlot)
            {
                case FlowIFVirtualPort.None:
                    internalSlotNo = FlowIFSlotNoInternal.None;
                    break;
                case FlowIFVirtualPort.Port1A:
                case FlowIFVirtualPort.Port1B:
                case FlowIFVirtualPort.Port1C:
                    internalSlotNo = FlowIFSlotNoInternal.SLOT1;
                    break;
                case FlowIFVirtualPort.Port2A:
                case FlowIFVirtualPort.Port2B:
                case FlowIFVirtualPort.Port2C:
                    internalSlotNo = FlowIFSlotNoInternal.SLOT2;
                    break;
                case FlowIFVirtualPort.Port3A:
                case FlowIFVirtualPort.Port3B:
                case FlowIFVirtualPort.Port3C:
                    internalSlotNo = FlowIFSlotNoInternal.SLOT3;
                    break;
                case FlowIFVirtualPort.Port4A:
                case FlowIFVirtualPort.Port4B:
                case FlowIFVirtualPort.Port4C:
                    internalSlotNo = FlowIFSlotNoInternal.SLOT4;
                    break;
                case FlowIFVirtualPort.Port5A:
                case FlowIFVirtualPort.Port5B:
                case FlowIFVirtualPort.Port5C:
                    internalSlotNo = FlowIFSlotNoInternal.SLOT5;
                    break;
                case FlowIFVirtualPort.Port6A:
                case FlowIFVirtualPort.Port6B:
                case FlowIFVirtualPort.Port6C:
                    internalSlotNo = FlowIFSlotNoInternal.SLOT6;
                    break;
                default:
                    break;
            }
            return internalSlotNo;
        }

        /// <summary>
        /// convert heaterport to FRDYFlag
        /// </summary>
        /// <param name="heaterport">heater port</param>
        /// <returns>flag value of FRDYFlag</returns>
        public static FRDYFlag GetFRDYFlagValue(HeaterPort heaterport)
        {
            // The overload is chosen by argument type: this one covers heater ports, the CARPort
            // overload below covers carrier flows, and both return None for unmatched input. The
            // oven maps to HeaterColumnOven, the only flag whose name is not the port name with a
            // Heater prefix.
            FRDYFlag frdyFlag = FRDYFlag.None;
            switch (heaterport)
            {
                case HeaterPort.None:
                    frdyFlag = FRDYFlag.None;
                    break;
                case HeaterPort.Oven:
                    frdyFlag = FRDYFlag.HeaterColumnOven;
                    break;
                case HeaterPort.INJ1:
                    frdyFlag = FRDYFlag.HeaterINJ1;
                    break;
                case HeaterPort.DET1:
                    frdyFlag = FRDYFlag.HeaterDET1;
                    break;
                case HeaterPort.INJ2:
                    frdyFlag = FRDYFlag.HeaterINJ2;
                    break;
                case HeaterPort.DET2:
                    frdyFlag = FRDYFlag.HeaterDET2;
                    break;
                case HeaterPort.AUX3:
                    frdyFlag = FRDYFlag.HeaterAUX3;
                    break;
                case HeaterPort.AUX4:
                    frdyFlag = FRDYFlag.HeaterAUX4;
                    break;
                case HeaterPort.AUX5:
                    frdyFlag = FRDYFlag.HeaterAUX5;
                    break;
                case HeaterPort.SatelliteOven:
                    frdyFlag = FRDYFlag.HeaterSatelliteOven;
                    break;
                default:
                    break;
            }
            return frdyFlag;
        }

        /// <summary>
        /// convert from carPort to ,FRDYFlag
        /// </summary>
        /// <param name="carPort">CARPort</param>
        /// <returns>flag value of FRDYFlag</returns>
        public static FRDYFlag GetFRDYFlagValue(CARPort carPort)
        {
            // Car1 to Car4 map to FlowCAR1 to FlowCAR4; CARPort.None and any other value leave the
            // result at None.
            FRDYFlag frdyFlag = FRDYFlag.None;

            switch (carPort)
            {
                case CARPort.None:
                    frdyFlag = FRDYFlag.None;
                    break;
                case CARPort.Car1:
                    frdyFlag = FRDYFlag.FlowCAR1;
                    break;
                case CARPort.Car2:
                    frdyFlag = FRDYFlag.FlowCAR2;
                    break;
                case CARPort.Car3:
                    frdyFlag = FRDYFlag.FlowCAR3;
                    break;
                case CARPort.Car4:
                    frdyFlag = FRDYFlag.FlowCAR4;
                    break;
                default:
                    break;
            }

            return frdyFlag;
        }

        /// <summary>
        /// convert from carPort and isCarrier to ,CarrierFlowControllerControlFlag
        /// </summary>
        /// <param name="carPort">CARPort</param>
        /// <param name="isCarrier">is carrier or not</param>
        /// <returns>flag value of CarrierFlowControllerControlFlag</returns>
        public static CarrierFlowControllerControlFlag GetCarrierFlowControllerControlFlagValue(CARPort carPort, bool isCarrier)
        {
            // isCarrier selects between two families of flags for the same port: true gives
            // Carrier1 to Carrier4, and false gives Purge1 to Purge4. For Car2, true returns
            // Carrier2 and false returns Purge2, while CARPort.None or an unlisted port gives None
            // in both branches.
            CarrierFlowControllerControlFlag flag = CarrierFlowControllerControlFlag.None;

            if (isCarrier)
            {
                switch (carPort)
                {
                    case CARPort.Car1:
                        flag = CarrierFlowControllerControlFlag.Carrier1;
                        break;
                    case CARPort.Car2:
                        flag = CarrierFlowControllerControlFlag.Carrier2;
                        break;
                    case CARPort.Car3:
                        flag = CarrierFlowControllerControlFlag.Carrier3;
                        break;
                    case CARPort.Car4:
                        flag = CarrierFlowControllerControlFlag.Carrier4;
                        break;
                    default:
                        break;
                }
                // Returning here keeps the purge switch below from overwriting the carrier result.
                return flag;
            }

            switch (carPort)
            {
                case CARPort.Car1:
                    flag = CarrierFlowControllerControlFlag.Purge1;
                    break;
                case CARPort.Car2:
                    flag = CarrierFlowControllerControlFlag.Purge2;
                    break;
                case CARPort.Car3:
                    flag = CarrierFlowControllerControlFlag.Purge3;
                    break;
                case CARPort.Car4:
                    flag = CarrierFlowControllerControlFlag.Purge4;
                    break;
                default:
                    break;
            }

            return flag;
        }

        /// <summary>
        /// Get DetAPCControlFlag Makeup Value using given PetAPCNo
        /// </summary>
        /// <param name="detAPCNo">DetAPCNo</param>
        /// <returns>value of enum of DetAPCControlFlag</returns>
        public static DetAPCControlFlag GetDetAPCControlFlag_Makeup(DetAPCNo detAPCNo)
        {
            // The three DetAPC helpers follow one pattern and differ only in the gas suffix of the
            // returned flag (Makeup, H2 or Air); a DetAPCNo with no case below gives None.
            DetAPCControlFlag flag = DetAPCControlFlag.None;

            switch (detAPCNo)
            {
                case DetAPCNo.DetAPC1:
                    flag = DetAPCControlFlag.DetAPC1_Makeup;
                    break;
                case DetAPCNo.DetAPC2:
                    flag = DetAPCControlFlag.DetAPC2_Makeup;
                    break;
                case DetAPCNo.DetAPC3:
                    flag = DetAPCControlFlag.DetAPC3_Makeup;
                    break;
                case DetAPCNo.DetAPC4:
                    flag = DetAPCControlFlag.DetAPC4_Makeup;
                    break;
                default:
                    break;
            }

            return flag;
        }

        /// <summary>
        /// Get DetAPCControlFlag H2 Value using given PetAPCNo
        /// </summary>
        /// <param name="detAPCNo">DetAPCNo</param>
        /// <returns>value of enum of DetAPCControlFlag</returns>
        public static DetAPCControlFlag GetDetAPCControlFlag_H2(DetAPCNo detAPCNo)
        {
            // Same mapping as the Makeup helper, but it returns the _H2 member for the given
            // DetAPC number.
            DetAPCControlFlag flag = DetAPCControlFlag.None;

            switch (detAPCNo)
            {
                case DetAPCNo.DetAPC1:
                    flag = DetAPCControlFlag.DetAPC1_H2;
                    break;
                case DetAPCNo.DetAPC2:
                    flag = DetAPCControlFlag.DetAPC2_H2;
                    break;
                case DetAPCNo.DetAPC3:
                    flag = DetAPCControlFlag.DetAPC3_H2;
                    break;
                case DetAPCNo.DetAPC4:
                    flag = DetAPCControlFlag.DetAPC4_H2;
                    break;
                default:
                    break;
            }

            return flag;
        }

        /// <summary>
        /// Get DetAPCControlFlag Air Value using given PetAPCNo
        /// </summary>
        /// <param name="detAPCNo">DetAPCNo</param>
        /// <returns>value of enum of DetAPCControlFlag</returns>
        public static DetAPCControlFlag GetDetAPCControlFlag_Air(DetAPCNo detAPCNo)
        {
            // Same mapping again, but it returns the _Air member.
            DetAPCControlFlag flag = DetAPCControlFlag.None;

            switch (detAPCNo)
            {
                case DetAPCNo.DetAPC1:
                    flag = DetAPCControlFlag.DetAPC1_Air;
                    break;
                case DetAPCNo.DetAPC2:
                    flag = DetAPCControlFlag.DetAPC2_Air;
                    break;
                case DetAPCNo.DetAPC3:
                    flag = DetAPCControlFlag.DetAPC3_Air;
                    break;
                case DetAPCNo.DetAPC4:
                    flag = DetAPCControlFlag.DetAPC4_Air;
                    break;
                default:
                    break;
            }

            return flag;
        }

        /// <summary>
        /// Get AuxAPCFlag Value using given slot no
        /// </summary>
        /// <param name="apcPort">Aux APC slot no</param>
        /// <returns>value of enum of AuxAPCFlag</returns>
        public static ushort GetAuxAPCFlagValue(FlowPort_General apcPort)
        {
            // The result is a 16-bit mask with one bit per port: AUX_APCn for n from 1 to 16 sets
            // bit n-1, so AUX_APC5 returns 16 (binary 10000) and AUX_APC16 returns 32768, the top
            // bit. None and any unlisted value return 0.
            ushort res = 0;
            switch (apcPort)
            {
                case FlowPort_General.None:
                    res = 0;
                    break;
                case FlowPort_General.AUX_APC1:
                    // res is still 0 when this runs, so each |= only stores that port's bit; masks
                    // for several ports can be built by ORing the separate results.
                    res |= 1;
                    break;
                case FlowPort_General.AUX_APC2:
                    res |= 2;
                    break;
                case FlowPort_General.AUX_APC3:
                    res |= 4;
                    break;
                case FlowPort_General.AUX_APC4:
                    res |= 8;
                    break;
                case FlowPort_General.AUX_APC5:
                    res |= 16;
                    break;
                case FlowPort_General.AUX_APC6:
                    res |= 32;
                    break;
                case FlowPort_General.AUX_APC7:
                    res |= 64;
                    break;
                case FlowPort_General.AUX_APC8:
                    res |= 128;
                    break;
                case FlowPort_General.AUX_APC9:
                    res |= 256;
                    break;
                case FlowPort_General.AUX_APC10:
                    res |= 512;
                    break;
                case FlowPort_General.AUX_APC11:
                    res |= 1024;
                    break;
                case FlowPort_General.AUX_APC12:
                    res |= 2048;
                    break;
                case FlowPort_General.AUX_APC13:
                    res |= 4096;
                    break;
                case FlowPort_General.AUX_APC14:
                    res |= 8192;
                    break;
                case FlowPort_General.AUX_APC15:
                    res |= 16384;
                    break;
                case FlowPort_General.AUX_APC16:
                    res |= 32768;
                    break;
                case FlowPort_General.AUX_APC17:
                    // A ushort has only 16 bits. AUX_APC17 and AUX_APC18 return 1 and 2, the same
                    // values as AUX_APC1 and AUX_APC2, so the returned value alone does not tell
                    // those pairs apart.
                    res |= 1;
                    break;
                case FlowPort_General.AUX_APC18:
                    res |= 2;
                    break;
                default:
                    break;
            }

            return res;
        }

        /// <summary>
        /// convert AFTNo to AFTNum
        /// </summary>
        /// <param name="aftNo">AFTNo</param>
        /// <returns>AFTNum</returns>
        public static AFTNum AFTNoToAFTNum(AFTNo aftNo)
        {
            // AFT1 to AFT4 map to the AFTNum members of the same name, and any other value gives
            // AFTNum.None.
            AFTNum aftNum = AFTNum.None;

            switch (aftNo)
            {
                case AFTNo.AFT1:
                    aftNum = AFTNum.AFT1;
                    break;
                case AFTNo.AFT2:
                    aftNum = AFTNum.AFT2;
                    break;
                case AFTNo.AFT3:
                    aftNum = AFTNum.AFT3;
                    break;
                case AFTNo.AFT4:
                    aftNum = AFTNum.AFT4;
                    break;
                default:
                    break;
            }

            return aftNum;
        }

        /// <summary>
        /// convert a inst DetPolarityValue to a ws DetPolarity
        /// </summary>
        /// <param name="instValue">inst DetPolarityValue</param>
        /// <returns>ws DetPolarity</returns>
        public static DetPolarity DetPolarityInstValueToWSValue(DetPolarityValue instValue)
        {
            // Starts as Positive, so any instrument value other than Negative comes out Positive,
            // not just Positive itself; only Negative gives a negative result.
            DetPolarity wsValue = GC2Def.DetPolarity.Positive;

            if (instValue == DetPolarityValue.Positive)
            {
                wsValue = GC2Def.DetPolarity.Positive;
            }
            else if (instValue == DetPolarityValue.Negative)
            {
                wsValue = GC2Def.DetPolarity.Negative;
            }

            return wsValue;
        }

        /// <summary>
        /// convert a ws DetPolarity to a inst DetPolarityValue
        /// </summary>
        /// <param name="wsValue">ws DetPolarity</param>
        /// <returns>inst DetPolarityValue</returns>
        public static DetPolarityValue DetPolarityWSValueToInstValue(DetPolarity wsValue)
        {
            // Mirror of the conversion above, with the same Positive fallback for a value that
            // matches neither case.
            DetPolarityValue instValue = DetPolarityValue.Positive;

            switch (wsValue)
            {
                case DetPolarity.Positive:
                    instValue = DetPolarityValue.Positive;
                    break;
                case DetPolarity.Negative:
                    instValue = DetPolarityValue.Negative;
                    break;
            }

            return instValue;
        }

        /// <summary>
        /// convert CARPort to CARNum
        /// </summary>
        /// <param name="carPort">CARPort</param>
        /// <returns>CARNum</returns>
        public static CARNum CARPortToCARNum(CARPort carPort)
        {
            // CARPort.None and Car1 to Car4 map to CARNum members of the same name, and a value
            // matching no case is left at None.
            CARNum carNum = CARNum.None;
            switch (carPort)
            {
                case CARPort.None:
                    carNum = CARNum.None;
                    break;
                case CARPort.Car1:
                    carNum = CARNum.Car1;
                    break;
                case CARPort.Car2:
                    carNum = CARNum.Car2;
                    break;
                case CARPort.Car3:
                    carNum = CARNum.Car3;
                    break;
                case CARPort.Car4:
                    carNum = CARNum.Car4;
                    break;
            }

            return carNum;
        }
    }
}
