/*
 * Builds the tray status description text for an autosampler's left and right racks by filling a
 * RackDefinitions template once for each of four plate numbers. CreateDescription takes the rack
 * types from the stored rack settings or, under auto detection, from the RackL_Code and RackR_Code
 * properties through the rack-code map. It then uses the RackOrder property to decide which rack
 * fills which plate number. GetSingleTrayDescription turns each plate number into drawing
 * coordinates and an ordering keyword. GetTrayDescriptionProperty passes this factory into the
 * TrayStatusProperty it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    internal class TrayDescriptionFactory : ITrayDescriptionFactory
    {
        // rack code to tray type (the sampler's RackL_Code/RackR_Code values 81-87, see
        // CustomPropertyFactoryAutosampler.CreatePossibleValuesRackCode)
        Dictionary<RackCode, TrayType> _rackToTrayMap = new Dictionary<RackCode, TrayType>
        {
            { RackCode.iSeries1ml, TrayType.Plate_1ml },
            { RackCode.MPMTP96, TrayType.Plate_MTP96 },
            { RackCode.MP1p5ml, TrayType.Plate_1p5ml },
            { RackCode.MPDWP384, TrayType.Plate_DWP384 },
            { RackCode.MPMTP384, TrayType.Plate_MTP384 },
            { RackCode.iSeries4ml, TrayType.Plate_4ml },
            { RackCode.MPDWP96, TrayType.Plate_DWP96 },
        };

        #region ITrayDescriptionFactory メンバ

        public int GetTrayStatusTextLength()
        {
            // number of returned char at instrument
            return 2000;
        }

        public string CreateDescription(IDeviceSettings deviceSettings, List<ICMProperty> properties)
        {
            // Requires deviceSettings to implement IRackSettings.
            IRackSettings rackSetting = deviceSettings as IRackSettings;

            if (rackSetting.RackSetting == null)
            {
                return string.Empty;
            }

            bool isAuto = rackSetting.RackSetting.EnableAutoDetection;

            // Both iSeries_RackL and iSeries_RackR entries must exist in RackTypeMap, because the
            // indexer throws on a missing key.
            string rackLType = rackSetting.RackSetting.RackTypeMap[RackPositionID.iSeries_RackL];
            string rackRType = rackSetting.RackSetting.RackTypeMap[RackPositionID.iSeries_RackR];

            MTPOrderType order = rackSetting.RackSetting.MTPOrder;

            // Auto detection replaces both stored types with those resolved from the rack code
            // properties, and returns empty if either cannot be resolved.
            if (isAuto == true)
            {
                // retrieve container type from rack code
                string cbmName = "RackL_Code";
                rackLType = GetTrayType(cbmName, properties);

                if (string.IsNullOrEmpty(rackLType))
                {
                    return string.Empty;
                }

                cbmName = "RackR_Code";
                rackRType = GetTrayType(cbmName, properties);

                if (string.IsNullOrEmpty(rackRType))
                {
                    return string.Empty;
                }

                // Detected racks always use column-major MTP ordering, whatever order is stored.
                order = MTPOrderType.ColumnMajor;
            }

            // get rack order
            int rackOrder = 0;

            // RackOrder is 0 when the property is absent or has no value.
            if (properties.Exists(x => x.Name == "RackOrder"))
            {
                rackOrder = (properties.First(x => x.Name == "RackOrder").Symbol as Dionex.Chromeleon.Symbols.IIntProperty).Value.GetValueOrDefault();
            }

            StringBuilder builder = new StringBuilder();

            // This plate numbering matches the one VialPositionConverter uses for its position
            // names.
            if (rackOrder == 0)
            {
                // column major (1 and 2 => L, 3 and 4 => R)
                builder.Append(GetSingleTrayDescription(1, rackLType, isAuto, order, rackOrder));
                builder.Append(GetSingleTrayDescription(2, rackLType, isAuto, order, rackOrder));
                builder.Append(GetSingleTrayDescription(3, rackRType, isAuto, order, rackOrder));
                builder.Append(GetSingleTrayDescription(4, rackRType, isAuto, order, rackOrder));
            }
            else
            {
                // row major (1 and 3 => L, 2 and 4 => R)
                builder.Append(GetSingleTrayDescription(1, rackLType, isAuto, order, rackOrder));
                builder.Append(GetSingleTrayDescription(2, rackRType, isAuto, order, rackOrder));
                builder.Append(GetSingleTrayDescription(3, rackLType, isAuto, order, rackOrder));
                builder.Append(GetSingleTrayDescription(4, rackRType, isAuto, order, rackOrder));
            }

            return builder.ToString();
        }

        /// <summary>
        /// Throws if no property has the given name; returns empty for a code that has no value yet
        /// or is absent from the map.
        /// </summary>
        private string GetTrayType(string cbmName, List<ICMProperty> properties)
        {
            int? codeValue = (properties.First(x => x.Name == cbmName).Symbol as Dionex.Chromeleon.Symbols.IIntProperty).Value;
            if (!codeValue.HasValue)
            {
                return string.Empty;
            }
            RackCode code = (RackCode)codeValue.Value;

            TrayType type;

            if (!_rackToTrayMap.TryGetValue(code, out type))
            {
                return string.Empty;
            }

            return type.ToStringExt();
        }

        private string GetSingleTrayDescription(int num, string trayType, bool auto, MTPOrderType mtpOrder, int rackOrder)
        {
            // Only the MTP384, DWP384 and DWP96 types take the keyword from mtpOrder; every other
            // type keeps "SawV".
            string enumType = "SawV";

            if (trayType == TrayType.Plate_MTP384.ToString()
                || trayType == TrayType.Plate_DWP384.ToString()
                || trayType == TrayType.Plate_DWP96.ToString())
            {
                if (mtpOrder == MTPOrderType.ColumnMajor)
                {
                    enumType = "SawV";
                }
                else
                {
                    enumType = "SawH";
                }
            }

            // Coordinates step by 420 in x and by -620 in y. In column-major order, plates 1 and 2
            // sit at x -840 and plates 3 and 4 at x -420, with even plates at y -620. In row-major
            // order, plates 1 and 3 sit at x -840 and plates 2 and 4 at x -420, with plates 3 and
            // 4 at y -620.
            int x = 0;
            int y = 0;

            if (rackOrder == 0)
            {
                // column major order
                x = (((num - 1) / 2) - 2) * 420;
                y = ((((num - 1) % 2) * -1) * 620);
            }
            else
            {
                // row major order
                x = ((((num - 1) % 2) - 2) * 420);
                y = (((num - 1) / 2) * -1) * 620;
            }

            // Fills the [num], [pos] and [enum] placeholders in the template chosen by tray type
            // and detection mode; the position is written as "x;y".
            return new RackDefinitions().GetTrayDescription(trayType, auto).Replace("[num]", num.ToString())
                .Replace("[pos]", x + ";" + y)
                .Replace("[enum]", enumType);
        }

        #endregion

        #region ITrayDescriptionFactory メンバ

        public ICMProperty GetTrayDescriptionProperty(PropertyType type, string ddkKey, Dionex.Chromeleon.Symbols.IProperty property, string ucKey, IPropertyUpdator updator, IDeviceSettings deviceSettings, List<ICMProperty> properties)
        {
            // The new property receives this factory together with the property list.
            return new TrayStatusProperty(type, ddkKey, property, ucKey, updator, deviceSettings, properties, this);
        }

        #endregion
    }
}
