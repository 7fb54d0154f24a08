/*
 * Parses a DDK vial position of the form "rack:vial". It maps the rack number to the left or right
 * rack, depending on column-major ordering. For plate racks the vial label is kept as is; other
 * racks turn a letter-plus-number label into a single running position.
 */
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using System;
using System.Linq;


namespace Calvetix.ChromeleonLCDriver.LCiSeries.Driver
{
    public class DDKVialPosition
    {
        private bool _columnMajor;

        private string _position = string.Empty;

        private string _number = string.Empty;

        public DDKVialPosition(string ddkPosition, bool columnMajor)
        {
            if (String.IsNullOrEmpty(ddkPosition))
            {
                return;
            }

            // Example: "2:B3" gives _position "2", start 2 and _number "B3". Input "5" with no
            // colon gives _position "5" and an empty _number because start 2 is not below length
            // 1. Null or empty input leaves both fields empty and _columnMajor false.
            var ids = ddkPosition.Split(':');
            _position = (0 < ids.Count() ? ids[0] : string.Empty);
            int start = _position.Count()+1;
            _number = start < ddkPosition.Length ? ddkPosition.Substring(start) : string.Empty;
            _columnMajor = columnMajor;
        }

        /// <summary>
        /// 左右を取得
        /// </summary>
        /// <returns>左右情報</returns>
        public RackPositionID GetLorR()
        {
            // Racks 1 and 4 are fixed to left and right; 2 and 3 swap sides with _columnMajor; any
            // other value falls back to left.
            switch (_position)
            {
                case "1":
                    return RackPositionID.iSeries_RackL;
                case "2":
                    return (_columnMajor ? RackPositionID.iSeries_RackL : RackPositionID.iSeries_RackR);
                case "3":
                    return (_columnMajor ? RackPositionID.iSeries_RackR : RackPositionID.iSeries_RackL);
                case "4":
                    return RackPositionID.iSeries_RackR;
                default:
                    return RackPositionID.iSeries_RackL;
            }
            
        }

        /// <summary>
        /// データフォーマット用の文字列を取得
        /// </summary>
        /// <param name="rackType"></param>
        /// <returns></returns>
        public string GetUCPositionString(ERackType rackType)
        {
            // Plate rack types return the stored text unchanged.
            if (rackType == ERackType.Plate_1ml
                || rackType == ERackType.Plate_1p5ml
                || rackType == ERackType.Plate_4ml)
            {
                return _position + ":" + _number;
            }
            // The first character is the row letter and the rest is the column, so _number must be
            // non-empty here.
            var rowStr = _number.ToCharArray(0, 1)[0];
            var columnStr = _number.Substring(1);
            int row = AlphaNumConverter.AlphaToNum(rowStr);
            int column;
            // A column that does not parse as an integer returns the original text.
            if(!Int32.TryParse(columnStr, out column))
            {
                return _position + ":" + _number;
            }

            // Rows are 24 wide for the 384 plates and 12 otherwise; for example, if the row letter
            // converts to 2 and the column is 3 on a 12-wide rack, the position is 12 * 1 + 3 =
            // 15.
            int keyPosition = ((rackType == ERackType.Plate_DWP384
                               || rackType == ERackType.Plate_MTP384) ? 24 : 12) * (row - 1) + column;
            return _position + ":" + keyPosition;
        }
    }
}
