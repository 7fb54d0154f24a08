/*
 * Holds the install configuration of one GC unit (general data plus lists of heater units, flow
 * units, injection ports, detectors and AFT entries) and keeps the cross-references between them
 * consistent. Port-to-slot maps are not stored: each Get...FlowSlotNoList call rebuilds one by
 * walking the flow units in list order and pairing them by position with the values of a port
 * enum. The Update... methods then go back over injection ports, detectors and AFT entries and
 * clear any heater, APC or aux-flow reference that no longer resolves. The list properties hand
 * out the live lists, so callers edit this object in place and should run the matching Update
 * method after changing flow or heater units.
 */
using System;
using System.Collections.Generic;
using Calvetix.TalleDex.GC2Def;


namespace Calvetix.GCDriver.GCInstallInfoUI
{
    public class GCZInstallInfoData
    {
        private GCZGeneralData _generalData = new GCZGeneralData();

        private List<GCZHeaterUnitData> _listHeaterUnit = new List<GCZHeaterUnitData>();
        private List<GCZFlowUnitData> _listFlowUnit = new List<GCZFlowUnitData>();
        private List<GCZInjPortData> _listInjPort = new List<GCZInjPortData>();
        private List<GCZDetectorData> _listDetector = new List<GCZDetectorData>();
        private List<GCZAFTData> _listAFT = new List<GCZAFTData>();

        /// <summary>
        /// Defaults to GCZ; nothing in this class reads it, it is only stored and copied.
        /// </summary>
        private Calvetix.TalleDex.GC2Def.Unit_ID _gcType = Unit_ID.GCZ;
        public Calvetix.TalleDex.GC2Def.Unit_ID GCType
        {
            get { return _gcType; }
            set { _gcType = value; }
        }

        public GCZInstallInfoData()
        {
            // One heater unit for every HeaterPort value except None, so heater lookups by port
            // find exactly one entry.
            Array arry = Enum.GetValues(typeof(HeaterPort));
            foreach (HeaterPort hp in arry)
            {
                if (hp == HeaterPort.None) continue;
                _listHeaterUnit.Add(new GCZHeaterUnitData(hp));
            }
            // Flow units are created in slot order, and that order matters: the slot-map methods
            // below assign port numbers by position in this list, not by slot number.
            _listFlowUnit.Add(new GCZFlowUnitData(FlowIFSlotNoExternal.SLOT1));
            _listFlowUnit.Add(new GCZFlowUnitData(FlowIFSlotNoExternal.SLOT2));
            _listFlowUnit.Add(new GCZFlowUnitData(FlowIFSlotNoExternal.SLOT3));
            _listFlowUnit.Add(new GCZFlowUnitData(FlowIFSlotNoExternal.SLOT4));
            _listFlowUnit.Add(new GCZFlowUnitData(FlowIFSlotNoExternal.SLOT5));
            _listFlowUnit.Add(new GCZFlowUnitData(FlowIFSlotNoExternal.SLOT6));
            _listFlowUnit.Add(new GCZFlowUnitData(FlowIFSlotNoExternal.SLOT7Manual));
            _listFlowUnit.Add(new GCZFlowUnitData(FlowIFSlotNoExternal.SLOT8Manual));
            // Four injection ports and four detectors are fixed here; UpdateInjPortList pairs
            // injection port i with the i-th assigned carrier port.
            _listInjPort.Add(new GCZInjPortData(InjNo.Inj1));
            _listInjPort.Add(new GCZInjPortData(InjNo.Inj2));
            _listInjPort.Add(new GCZInjPortData(InjNo.Inj3));
            _listInjPort.Add(new GCZInjPortData(InjNo.Inj4));
            _listDetector.Add(new GCZDetectorData(DetNo.Det1));
            _listDetector.Add(new GCZDetectorData(DetNo.Det2));
            _listDetector.Add(new GCZDetectorData(DetNo.Det3));
            _listDetector.Add(new GCZDetectorData(DetNo.Det4));

            // AFT entries start with whatever AUXAPCNo the data class gives them; UpdateAFTList
            // clears values that no longer match an aux flow number.
            _listAFT.Add(new GCZAFTData(AFTNo.AFT1));
            _listAFT.Add(new GCZAFTData(AFTNo.AFT2));
            _listAFT.Add(new GCZAFTData(AFTNo.AFT3));
            _listAFT.Add(new GCZAFTData(AFTNo.AFT4));
           }

        /// <summary>
        /// Shallow copy: the lists are new, so adding or removing entries does not affect src, but
        /// the element objects and the general data object are shared, so editing an element
        /// changes both copies.
        /// </summary>
        public GCZInstallInfoData(GCZInstallInfoData src)
        {
            _generalData = src._generalData;
            _listHeaterUnit = new List<GCZHeaterUnitData>(src._listHeaterUnit);
            _listFlowUnit = new List<GCZFlowUnitData>(src._listFlowUnit);
            _listInjPort = new List<GCZInjPortData>(src._listInjPort);
            _listDetector = new List<GCZDetectorData>(src._listDetector);
            _listAFT = new List<GCZAFTData>(src._listAFT);
            _gcType = src._gcType;
        }

        /// <summary>
        /// The setter replaces the whole list, dropping the one-per-port heater entries built by
        /// the constructor; a null list would make the foreach loops in the lookup and update
        /// methods throw.
        /// </summary>
        public List<GCZHeaterUnitData> HeaterUnitList
        {
            get { return _listHeaterUnit; }
            set { _listHeaterUnit = value; }
        }

        public List<GCZFlowUnitData> FlowUnitList
        {
            get { return _listFlowUnit; }
            set { _listFlowUnit = value; }
        }

        public List<GCZInjPortData> InjPortList
        {
            get { return _listInjPort; }
            set { _listInjPort = value; }
        }

        public List<GCZDetectorData> DetectorList
        {
            get { return _listDetector; }
            set { _listDetector = value; }
        }

        public GCZGeneralData GeneralData
        {
            get { return _generalData; }
            set { _generalData = value; }
        }

        public List<GCZAFTData> AFTList
        {
            get { return _listAFT; }
            set { _listAFT = value; }
        }

        /// <summary>
        /// Builds the carrier map by collecting the slot of each carrier flow unit in list order,
        /// then walking every CARPort except None in ascending value order and giving port i the
        /// i-th slot. Ports beyond the collected slots get None, and slots beyond the number of
        /// ports are dropped. With keys [SLOT1, SLOT1, SLOT3] the first three ports map to SLOT1,
        /// SLOT1, SLOT3 and the rest to None. Assigned ports are therefore always a contiguous run
        /// from the first port.
        /// </summary>
        public List<KeyValuePair<CARPort, FlowIFSlotNoExternal>> GetCarrierFlowSlotNoList()
        {
            List<KeyValuePair<CARPort, FlowIFSlotNoExternal>> list = new List<KeyValuePair<CARPort, FlowIFSlotNoExternal>>();

            List<FlowIFSlotNoExternal> listKey = new List<FlowIFSlotNoExternal>();
            foreach (GCZFlowUnitData flowData in _listFlowUnit)
            {
                if (!flowData.IsCarFlow())
                {
                    continue;
                }
                listKey.Add(flowData.SlotNo);
                // A DAFC (dual) carrier unit is added twice, so it occupies two consecutive carrier ports.
                // For example, SLOT1 as DAFC and SLOT3 as a normal carrier unit give keys [SLOT1,
                // SLOT1, SLOT3].
                if (flowData.FlowUnitType == FlowUnitType.DAFC)
                {
                    listKey.Add(flowData.SlotNo);
                }
            }

            List<CARPort> listPort = new List<CARPort>();
            // Enum.GetValues returns values sorted by value, so port order follows the numeric
            // values of CARPort.
            foreach (CARPort carPort in Enum.GetValues(typeof(CARPort)))
            {
                if (carPort == CARPort.None) continue;

                listPort.Add(carPort);
            }

            for (int i = 0; i < listPort.Count; i++)
            {
                CARPort carPort = listPort[i];
                FlowIFSlotNoExternal flowSlotNo = FlowIFSlotNoExternal.None;
                if (i < listKey.Count)
                {
                    flowSlotNo = listKey[i];
                }
                list.Add(new KeyValuePair<CARPort, FlowIFSlotNoExternal>(carPort, flowSlotNo));
            }
            return list;
        }

        /// <summary>
        /// Same positional pairing as the carrier map, but each detector APC flow unit is added
        /// once, with no doubling for dual units.
        /// </summary>
        public List<KeyValuePair<DetAPCNo, FlowIFSlotNoExternal>> GetDetAPCFlowSlotNoList()
        {
            List<KeyValuePair<DetAPCNo, FlowIFSlotNoExternal>> list = new List<KeyValuePair<DetAPCNo, FlowIFSlotNoExternal>>();

            List<FlowIFSlotNoExternal> listKey = new List<FlowIFSlotNoExternal>();
            foreach (GCZFlowUnitData flowData in _listFlowUnit)
            {
                if (!flowData.IsDetAPC())
                {
                    continue;
                }
                listKey.Add(flowData.SlotNo);
            }

            List<DetAPCNo> listPort = new List<DetAPCNo>();
            foreach (DetAPCNo detAPCNo in Enum.GetValues(typeof(DetAPCNo)))
            {
                if( detAPCNo == DetAPCNo.None) continue;

                listPort.Add(detAPCNo);
            }

            for (int i = 0; i < listPort.Count; i++)
            {
                DetAPCNo detAPCNo = listPort[i];
                FlowIFSlotNoExternal flowSlotNo = FlowIFSlotNoExternal.None;
                if (i < listKey.Count)
                {
                    flowSlotNo = listKey[i];
                }
                list.Add(new KeyValuePair<DetAPCNo, FlowIFSlotNoExternal>(detAPCNo, flowSlotNo));
            }
            return list;
        }

        /// <summary>
        /// Same positional pairing for aux APC flow units against AddAPCFlowPortDef.
        /// </summary>
        public List<KeyValuePair<AddAPCFlowPortDef, FlowIFSlotNoExternal>> GetAuxAPCFlowSlotNoList()
        {
            List<KeyValuePair<AddAPCFlowPortDef, FlowIFSlotNoExternal>> list = new List<KeyValuePair<AddAPCFlowPortDef,FlowIFSlotNoExternal>>();

            List<FlowIFSlotNoExternal> listKey = new List<FlowIFSlotNoExternal>();
            foreach (GCZFlowUnitData flowData in _listFlowUnit)
            {
                if (!flowData.IsAUXAPC())
                {
                    continue;
                }
                listKey.Add(flowData.SlotNo);
            }

            List<AddAPCFlowPortDef> listPort = new List<AddAPCFlowPortDef>();
            foreach (AddAPCFlowPortDef port in Enum.GetValues(typeof(AddAPCFlowPortDef)))
            {
                // The value 0 is skipped here in place of a named None member, so it never appears
                // as a key.
                if (port == 0) continue;

                listPort.Add(port);
            }

            for (int i = 0; i < listPort.Count; i++)
            {
                AddAPCFlowPortDef port = listPort[i];
                FlowIFSlotNoExternal flowSlotNo = FlowIFSlotNoExternal.None;
                if (i < listKey.Count)
                {
                    flowSlotNo = listKey[i];
                }
                list.Add(new KeyValuePair<AddAPCFlowPortDef, FlowIFSlotNoExternal>(port, flowSlotNo));
            }
            return list;
        }

        /// <summary>
        /// Reassigns each injection port's carrier port and flow slot from the current carrier map,
        /// marks the second port of a shared slot as sub, then revalidates the injector heaters
        /// against the heater units.
        /// </summary>
        public void UpdateInjPortList()
        {
            List<CARPort> listCarPort = new List<CARPort>();
            List<KeyValuePair<CARPort, FlowIFSlotNoExternal>> listCarSlot = GetCarrierFlowSlotNoList();
            foreach (KeyValuePair<CARPort, FlowIFSlotNoExternal> dic in listCarSlot)
            {
                if (dic.Value != FlowIFSlotNoExternal.None)
                {
                    // Because assigned carrier ports form a contiguous run from index 0,
                    // listCarPort[i] is the same port as listCarSlot[i].Key for every i below
                    // carPortCnt, which is why the slot below can be read from listCarSlot by the
                    // same index.
                    listCarPort.Add(dic.Key);
                }
            }

            int carPortCnt = listCarPort.Count;

            for (int injIndex = 0; injIndex < _listInjPort.Count; injIndex++)
            {
                GCZInjPortData data = _listInjPort[injIndex];
                if (injIndex < carPortCnt)
                {
                    data.CarPort = listCarPort[injIndex];
                    data.FlowSlot = listCarSlot[injIndex].Value;
                }
                else
                {
                    data.CarPort = CARPort.None;
                    data.FlowSlot = FlowIFSlotNoExternal.None;
                }

                // IsSub is recomputed every pass. A port becomes sub when it shares its slot with
                // the previous port and that port is not itself sub; the previous entry was
                // already updated earlier in this loop. With carrier slots [SLOT1, SLOT1, SLOT3]:
                // Inj1 is main on SLOT1, Inj2 is sub on SLOT1 with its heaters cleared, Inj3 is
                // main on SLOT3, Inj4 gets None. In a run of equal slots only every second port
                // becomes sub.
                data.IsSub = false;
                if (injIndex < carPortCnt && 0 <= injIndex - 1)
                {
                    KeyValuePair<CARPort, FlowIFSlotNoExternal> dicBefore = listCarSlot[injIndex - 1];
                    if (dicBefore.Value == listCarSlot[injIndex].Value)
                    {
                        if (_listInjPort[injIndex - 1].IsSub == false)
                        {
                            data.IsSub = true;
                            data.HeaterPort = HeaterPort.None;
                            data.HeaterType = Calvetix.TalleDex.GC2Def.HeaterType.None;
                            data.Heater2Port = HeaterPort.None;
                            data.Heater2Type = Calvetix.TalleDex.GC2Def.HeaterType.None;
                        }
                    }
                }
                // Heaters are checked only when a primary heater is set. A sub port has just had
                // HeaterPort cleared, so it skips this block, and outside it Heater2Port keeps its
                // value unchecked.
                if (data.HeaterPort != HeaterPort.None)
                {
                    // A primary heater survives only if its unit exists with a type other than
                    // None and reports itself as an injector heater; HeaterType is then copied
                    // from the unit, so a changed unit type is picked up here.
                    if (ExistHeaterUnit(data.HeaterPort))
                    {
                        GCZHeaterUnitData heaterUnitData = GetHeaterUnitData(data.HeaterPort);
                        if (heaterUnitData != null)
                        {
                            if (!heaterUnitData.IsInjHeaterUnit())
                            {
                                data.HeaterPort = HeaterPort.None;
                                data.HeaterType = HeaterType.None;
                            }
                            else
                            {
                                data.HeaterPort = heaterUnitData.HeaterPort;
                                data.HeaterType = heaterUnitData.HeaterType;
                            }
                        }
                        else
                        {
                            data.HeaterPort = HeaterPort.None;
                            data.HeaterType = HeaterType.None;
                        }
                    }
                    else
                    {
                        data.HeaterPort = HeaterPort.None;
                        data.HeaterType = HeaterType.None;
                    }
                    
                    // The second heater goes through the same test; a Heater2Port of None fails
                    // ExistHeaterUnit because the heater list has no None entry, so it stays None
                    // with its type cleared.
                    if (ExistHeaterUnit(data.Heater2Port))
                    {
                        GCZHeaterUnitData heaterUnitData = GetHeaterUnitData(data.Heater2Port);
                        if (heaterUnitData != null)
                        {
                            if (!heaterUnitData.IsInjHeaterUnit())
                            {
                                data.Heater2Port = HeaterPort.None;
                                data.Heater2Type = HeaterType.None;
                            }
                            else
                            {
                                data.Heater2Port = heaterUnitData.HeaterPort;
                                data.Heater2Type = heaterUnitData.HeaterType;
                            }
                        }
                        else
                        {
                            data.Heater2Port = HeaterPort.None;
                            data.Heater2Type = HeaterType.None;
                        }
                    }
                    else
                    {
                        data.Heater2Port = HeaterPort.None;
                        data.Heater2Type = HeaterType.None;
                    }
                }
            }
        }

        /// <summary>
        /// Clears detector heater and preheater ports whose unit is missing, has type None or is
        /// not a detector heater, and clears APC numbers that no longer map to a flow slot. Unlike
        /// injection ports, no heater type is copied back.
        /// </summary>
        public void UpdateDetectorList()
        {
            for (int detNoInt = 0; detNoInt < _listDetector.Count; detNoInt++ )
            {
                GCZDetectorData data = _listDetector[detNoInt];
                if (data.HeaterPort != HeaterPort.None)
                {
                    if (ExistHeaterUnit(data.HeaterPort))
                    {
                        GCZHeaterUnitData heaterUnitData = GetHeaterUnitData(data.HeaterPort);
                        if (heaterUnitData != null)
                        {
                            if (!heaterUnitData.IsDetHeaterUnit())
                            {
                                data.HeaterPort = HeaterPort.None;
                            }
                        }
                        else
                        {
                            data.HeaterPort = HeaterPort.None;
                        }
                    }
                    else
                    {
                        data.HeaterPort = HeaterPort.None;
                    }
                }

                if (data.PreheaterPort != HeaterPort.None)
                {
                    if (ExistHeaterUnit(data.PreheaterPort))
                    {
                        GCZHeaterUnitData heaterUnitData = GetHeaterUnitData(data.PreheaterPort);
                        if (heaterUnitData != null)
                        {
                            if (!heaterUnitData.IsDetHeaterUnit())
                            {
                                data.PreheaterPort = HeaterPort.None;
                            }
                        }
                        else
                        {
                            data.PreheaterPort = HeaterPort.None;
                        }
                    }
                    else
                    {
                        data.PreheaterPort = HeaterPort.None;
                    }
                }

                // Each ExistDetAPC call rebuilds the whole APC map, so one detector can rebuild it
                // twice.
                if (data.DetAPCNo != DetAPCNo.None && !ExistDetAPC(data.DetAPCNo))
                {
                    data.DetAPCNo = DetAPCNo.None;
                }
                if (data.DetAPCRNo != DetAPCNo.None && !ExistDetAPC(data.DetAPCRNo))
                {
                    data.DetAPCRNo = DetAPCNo.None;
                }
            }
        }

        /// <summary>
        /// True only when the APC number is paired with a real slot; a number past the collected
        /// detector APC units is paired with None and counts as absent.
        /// </summary>
        private bool ExistDetAPC(DetAPCNo detAPCNo)
        {
            List<KeyValuePair<DetAPCNo, FlowIFSlotNoExternal>> list = GetDetAPCFlowSlotNoList();
            foreach (KeyValuePair<DetAPCNo, FlowIFSlotNoExternal> dic in list)
            {
                if (dic.Value != FlowIFSlotNoExternal.None && dic.Key == detAPCNo)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The first entry with a matching port decides the result, and an entry whose HeaterType
        /// is None counts as not installed.
        /// </summary>
        private bool ExistHeaterUnit(HeaterPort heaterPort)
        {
            foreach (GCZHeaterUnitData data in _listHeaterUnit)
            {
                if (data.HeaterPort == heaterPort)
                {
                    return data.HeaterType != HeaterType.None;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike ExistHeaterUnit, returns the matching entry whatever its type, and null only when
        /// no entry has that port.
        /// </summary>
        private GCZHeaterUnitData GetHeaterUnitData(HeaterPort heaterPort)
        {
            foreach (GCZHeaterUnitData data in _listHeaterUnit)
            {
                if (data.HeaterPort == heaterPort)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Counts the virtual ports of all aux APC flow units and returns flow numbers 1 to that
        /// count as FlowPort_General. Units with 2 and 1 virtual ports give 1, 2, 3; with no aux
        /// units the list is empty.
        /// </summary>
        public List<Calvetix.TalleDex.GC2Def.FlowPort_General> GetAddFlowNoList()
        {
            List<Calvetix.TalleDex.GC2Def.FlowPort_General> list = new List<Calvetix.TalleDex.GC2Def.FlowPort_General>();
            int addFlowNoCnt = 0;
            foreach (GCZFlowUnitData flowData in _listFlowUnit)
            {
                if ( !flowData.IsAUXAPC() )
                {
                    continue;
                }
                List<Calvetix.TalleDex.GC2Def.FlowIFVirtualPort> portList = flowData.GetVirtualPort();
                addFlowNoCnt += portList.Count;
            }

            for (int i = 0; i < addFlowNoCnt; i++)
            {
                int flowNo = i + 1;
                // Enum.ToObject does not check that the number is a defined member, so counts past
                // the enum's members still produce values.
                Calvetix.TalleDex.GC2Def.FlowPort_General port = (Calvetix.TalleDex.GC2Def.FlowPort_General)Enum.ToObject(typeof(Calvetix.TalleDex.GC2Def.FlowPort_General), flowNo);
                list.Add(port);
            }

            return list;
        }

        /// <summary>
        /// AUXAPCNo is an int, with 0 meaning unassigned. Any other value is kept only if it equals
        /// one of the current flow numbers; with three aux virtual ports, 2 stays and 4 is reset to
        /// 0.
        /// </summary>
        public void UpdateAFTList()
        {
            List<Calvetix.TalleDex.GC2Def.FlowPort_General> portList = GetAddFlowNoList();
            foreach (GCZAFTData data in _listAFT)
            {
                if (data.AUXAPCNo != 0)
                {
                    bool exist = false;
                    foreach (Calvetix.TalleDex.GC2Def.FlowPort_General port in portList)
                    {
                        int portInt = (int)port;
                        if (portInt == data.AUXAPCNo)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        data.AUXAPCNo = 0;
                    }
                }
            }
        }
    }
}
