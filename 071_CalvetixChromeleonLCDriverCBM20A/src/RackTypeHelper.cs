/*
 * Builds the list of position names for one plate number of a sampler tray. The tray type sets how
 * many positions exist and how each index turns into a name, while the sampler type only sets the
 * separator placed after the plate number. Both are fixed at construction.
 */
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    /// <summary>
    /// Class <c>RackTypeHelper</c>.
    /// </summary>
    public class RackTypeHelper
    {
        private Calvetix.ChromeleonLCDriver.InstrumentDomain.TrayType _trayType;
        private SamplerType _samplerType;

        /// <summary>
        /// Constructor.
        /// </summary>
        public RackTypeHelper(TrayType trayType, SamplerType samplerType)
        {
            _trayType = trayType;
            _samplerType = samplerType;
        }

        /// <summary>
        /// Each name is the plate number, a separator and a position name. For example, plateNo 2
        /// on a Rack_1p5ml_70 with a Normal sampler gives "2_1" through "2_70", and other sampler
        /// types use ":" instead. Tray types with a count of 0 give an empty list.
        /// </summary>
        public List<string> GetPositionNames(int plateNo)
        {
            var positionNames = new List<string>();

            var plateString = plateNo.ToString();

            var count = GetCount();

            for (int index = 0; index < count; index++)
            {
                var positionName = GetPositionName(index);
                var splitter = _samplerType == SamplerType.Normal ? "_" : ":";

                var position = string.Format("{0}{1}{2}", plateString, splitter, positionName);

                positionNames.Add(position);
            }

            return positionNames;
        }

        /// <summary>
        /// Gives the position count for each tray type. The cooled MTP and deep-well racks count
        /// twice the per-plate size (192 and 768), matching the "B" and "F" halves named in
        /// GetPositionName. Unlisted types give 0.
        /// </summary>
        private int GetCount()
        {
            switch (_trayType)
            {
                case TrayType.Rack_1p5ml_105:
                    return 105;
                case TrayType.Rack_1p5ml_70:
                    return 70;
                case TrayType.Rack_1ml_Cool: 
                    return 175;
                case TrayType.Rack_4ml_Cool:
                    return 50;
                case TrayType.Rack_MTP96_Cool:
                case TrayType.Rack_DeepWell96_Cool:
                    return 192;
                case TrayType.Plate_MTP96:
                case TrayType.Plate_DWP96:
                    return 96;
                case TrayType.Rack_MTP384_Cool:
                case TrayType.Rack_DeepWell384_Cool:
                    return 768;
                case TrayType.Plate_MTP384:
                case TrayType.Plate_DWP384:
                    return 384;
                case TrayType.Plate_1p5ml:
                    return 54;
                case TrayType.Plate_1ml:
                    return 84;
                case TrayType.Plate_4ml:
                    return 28;
                case TrayType.Control:
                    return 10;
                default:
                    return 0;
            }
        }
        private string GetPositionName(int index)
        {
            // For plates, the index is split into groups of 24 (384-well types) or 12 (96-well
            // types). For example, index 13 on Plate_MTP96 gives plateNumber 2 and vialNumber 2,
            // so the name is NumToAlpha(2) followed by "2".
            if (_trayType == TrayType.Plate_DWP384 || _trayType == TrayType.Plate_MTP384 || _trayType == TrayType.Plate_DWP96 || _trayType == TrayType.Plate_MTP96)
            {
                var rows = _trayType == TrayType.Plate_DWP384 || _trayType == TrayType.Plate_MTP384 ? 24 : 12;
                var plateNumber = index / rows + 1;
                var vialNumber = index % rows + 1;

                var row = AlphaNumConverter.NumToAlpha(plateNumber);
                var digit = vialNumber.ToString();

                return row + digit;
            }


            // Cooled racks wrap the index per plate size and prefix "B" to the first plate's worth
            // of positions and "F" to the rest. For example, index 100 on Rack_MTP96_Cool gives
            // col 4, plateNumber 1 and vialNumber 5, so the name is "F", then NumToAlpha(1), then
            // "5". Index 4 gives the same name with "B".
            if (_trayType == TrayType.Rack_MTP96_Cool || _trayType == TrayType.Rack_DeepWell96_Cool || _trayType == TrayType.Rack_MTP384_Cool || _trayType == TrayType.Rack_DeepWell384_Cool)
            {
                var positionsInAPlate = _trayType == TrayType.Rack_MTP384_Cool || _trayType == TrayType.Rack_DeepWell384_Cool ? 384 : 96;
                var rows = _trayType == TrayType.Rack_MTP384_Cool || _trayType == TrayType.Rack_DeepWell384_Cool ? 24 : 12;
                var col = index % positionsInAPlate;
                var plateNumber = col / rows + 1;
                var vialNumber = col % rows + 1;

                var row = AlphaNumConverter.NumToAlpha(plateNumber);
                var digit = vialNumber.ToString();

                var FB = index >= positionsInAPlate ? "F" : "B";

                return FB + row + digit;
            }

            // All other trays number positions from 1, so index 0 becomes "1".
            var defaultNumber = index + 1;
            return defaultNumber.ToString();
        }
    }
}
