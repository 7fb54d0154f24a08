/*
 * Maps autosampler vial positions between the named integer values offered in Chromeleon and the
 * position strings the module expects. The constructors read the rack settings. Without them, or
 * with auto detection enabled, the converter lists a fixed 4 by 384 grid of names and passes
 * positions through unchanged. Otherwise it keeps one rack type per rack position. GetNamedValues
 * expands those racks into plate-prefixed names with RackTypeProperty, and ToUCPosition converts
 * back through DDKVialPosition using the same column-major flag.
 */
using System;
using System.Collections.Generic;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using System.Linq;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;


namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    public class VialPositionConverter : IVialPositionConverter
    {
        private bool _isAutoDetection;
        private Dictionary<RackPositionID, ERackType> _rackTypeMap = new Dictionary<RackPositionID, ERackType>();
        /// <summary>
        /// Stays true unless the two-argument constructor sets it. It decides which plate numbers
        /// belong to the left and right racks.
        /// </summary>
        private bool _columnMajor = true;

        public VialPositionConverter(IDeviceSettings deviceSettings)
        {
            IRackSettings rackSettings = deviceSettings as IRackSettings;

            if (rackSettings == null)
            {
                _isAutoDetection = true;
                return;
            }

            InstrumentDomain.RackSetting rackSetting = rackSettings.RackSetting;

            // A missing RackSetting is treated the same as auto detection.
            if (rackSetting == null || rackSetting.EnableAutoDetection == true)
            {
                _isAutoDetection = true;
            }
            else
            {
                _isAutoDetection = false;

                foreach (KeyValuePair<RackPositionID, string> pair in rackSetting.RackTypeMap)
                {
                    try
                    {
                        // Entries that do not parse as ERackType, or cannot be added, are dropped
                        // silently. Such a rack then contributes no names, and ToUCPosition passes
                        // its positions through unchanged.
                        ERackType type = (ERackType)Enum.Parse(typeof(ERackType), pair.Value);

                        _rackTypeMap.Add(pair.Key, type);
                    }
                    catch { }
                }
            }
        }

        public VialPositionConverter(IDeviceSettings deviceSettings, bool columnMajor)
            : this(deviceSettings)
        {
            // Runs after the single-argument constructor, so the rack map is already filled when
            // the order is set.
            _columnMajor = columnMajor;
        }

        private List<string> GetNamedValues()
        {
            // int to string map
            List<string> retVal;

            if (_isAutoDetection == true)
            {
                List<string> vialKeys = new List<string>();

                // 4 plates of 384 positions give 1536 names, from "1:1" to "4:384".
                for (int pId = 1; pId <= 4; pId++)
                {
                    for (int vPos = 1; vPos <= 384; vPos++)
                    {
                        vialKeys.Add(pId.ToString() + ":" + vPos.ToString());
                    }
                }

                return vialKeys;
            }
            else
            {
                RackTypeProperty _rackTypeProperty;
                List<int> plateNumbers;

                retVal = new List<string>();

                // Names follow the rack map's enumeration order, and each rack covers two plate
                // numbers.
                foreach (KeyValuePair<RackPositionID, ERackType> pair in _rackTypeMap)
                {
                    _rackTypeProperty = new RackTypeProperty(pair.Value);

                    switch (pair.Key)
                    {
                        case RackPositionID.iSeries_RackL:
                            // Row-major order puts the left rack on plates 1 and 3 and the right
                            // rack on 2 and 4; column-major order uses 1 and 2, then 3 and 4.
                            if (_columnMajor == false)
                            {
                                plateNumbers = new List<int>() { 1, 3 };
                            }
                            else
                            {
                                plateNumbers = new List<int>() { 1, 2 };
                            }
                            break;
                        case RackPositionID.iSeries_RackR:
                            if (_columnMajor == false)
                            {
                                plateNumbers = new List<int>() { 2, 4 };
                            }
                            else
                            {
                                plateNumbers = new List<int>() { 3, 4 };
                            }
                            break;
                        // Any other rack position ID contributes no names.
                        default:
                            plateNumbers = new List<int>();
                            break;
                    }

                    foreach (int no in plateNumbers)
                    {
                        List<string> positions = _rackTypeProperty.GetPositionNames(no);
                        retVal.AddRange(positions);
                    }
                }

                return retVal;
            }
        }

        #region IVialPositionConverter メンバ

        public Dionex.Chromeleon.Symbols.ITypeInt CreatePositionDDKType(Dionex.Chromeleon.DDK.IDDK ddk)
        {
            List<string> namedValues = GetNamedValues();

            // Each name gets its 1-based index, so the integer range 1 to Count matches the list
            // exactly. For example, in auto mode "1:1" is 1 and "2:1" is 385.
            Dionex.Chromeleon.Symbols.ITypeInt retVal = ddk.CreateInt(1, namedValues.Count);

            for (int i = 0; i < namedValues.Count(); i++)
            {
                retVal.AddNamedValue(namedValues[i], (i + 1));
            }

            return retVal;
        }

        public string ToUCPosition(string ddkPosition)
        {
            if (_isAutoDetection == true)
            {
                // In auto mode the position is passed on unchanged.
                return ddkPosition;
            }

            DDKVialPosition ddkVial = new DDKVialPosition(ddkPosition, _columnMajor);

            RackPositionID id = ddkVial.GetLorR();

            // A rack whose type could not be parsed returns the position unchanged.
            if (!_rackTypeMap.ContainsKey(id))
            {
                return ddkPosition;
            }

            ERackType type = _rackTypeMap[id];

            return ddkVial.GetUCPositionString(type);
        }
        #endregion


    }
}
