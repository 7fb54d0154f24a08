/*
 * Lists the position names of one rack type on a given plate number, as "plate:position" strings.
 * Well-plate types name each position by a row letter and a column number; every other type
 * numbers its vials from 1.
 */
using System.Collections.Generic;

using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    /// <summary>
    /// To manage container IDs
    /// </summary>
    public class RackTypeProperty
    {
        private ERackType _rackType;

        public RackTypeProperty(ERackType rackType)
        {
            _rackType = rackType;
        }


        /// <summary>
        /// Names come out in index order. For example, plate 3 of a 28-vial rack gives "3:1"
        /// through "3:28".
        /// </summary>
        public List<string> GetPositionNames(int plateNo)
        {
            List<string> retVal = new List<string>();

            string plateNoString = plateNo.ToString();

            int count = GetCount();

            for (int i = 0; i < count; i++)
            {
                string positionName = GetPositionName(i);
                string plateWithPosition = string.Format("{0}:{1}", plateNoString, positionName);
                retVal.Add(plateWithPosition);
            }

            return retVal;
        }

        /// <summary>
        /// Any rack type not listed here falls back to 28 positions.
        /// </summary>
        private int GetCount()
        {
            if (_rackType == ERackType.Plate_DWP384 || _rackType == ERackType.Plate_MTP384)
            {
                return 384;
            }
            if (_rackType == ERackType.Plate_DWP96 || _rackType == ERackType.DWP96With1MlTube)
            {
                return 96;
            }
            if (_rackType == ERackType.Plate_1ml)
            {
                return 84;
            }
            if (_rackType == ERackType.Plate_1p5ml)
            {
                return 54;
            }

            return 28;
        }

        /// <summary>
        /// Index is zero-based. In well plates, rowCount is the number of positions per row: 24 for
        /// 384 plates, 12 for 96 plates. For index 13 on a 96 plate, rowNo = 13/12+1 = 2 and
        /// columnNo = 13%12+1 = 2, so the name is NumToAlpha(2) followed by "2".
        /// </summary>
        private string GetPositionName(int index)
        {
            if (_rackType == ERackType.Plate_DWP384 || _rackType == ERackType.Plate_MTP384
                || _rackType == ERackType.Plate_DWP96 || _rackType == ERackType.DWP96With1MlTube)
            {
                // wp
                int rowCount = 0;
                if (_rackType == ERackType.Plate_DWP384 || _rackType == ERackType.Plate_MTP384)
                {
                    rowCount = 24;
                }
                else
                {
                    rowCount = 12;
                }

                int rowNo = (index / rowCount) + 1;
                int columnNo = (index % rowCount) + 1;

                string rowNoString = InstrumentDomain.AlphaNumConverter.NumToAlpha(rowNo);
                string columnNoString = columnNo.ToString();

                return rowNoString + columnNoString;
            }
            else
            {
                // vial
                int value = index + 1;
                // Vial index 0 becomes "1".
                return value.ToString();
            }
        }
    }
}
