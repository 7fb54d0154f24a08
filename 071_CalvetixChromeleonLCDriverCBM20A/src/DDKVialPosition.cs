/*
 * Parses a DDK vial position string such as "1_A1" or "3:B7" into an id part and a vial part, then
 * turns them into a rack identity and a UC position string. The id is the text before the first
 * ':', or before the first '_' when there is no ':'; the vial part is everything after that
 * separator. VialPositionConverter calls GetRackPositionID, looks the result up in its rack-type
 * map, and passes the matching TrayType to GetUCPositionString. Both methods only read the fields
 * set here, so one instance can be queried repeatedly.
 */
using System;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;

using System.Linq;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Driver
{
    /// <summary>
    /// This is a class indicate the DDK Position.
    /// </summary>
    public class DDKVialPosition
    {
        /// <summary>
        /// This is a string of position to be indicated in DDK.
        /// e,g. 1_A1 and Gradient_A1
        /// </summary>
        private string _position;

        /// <summary>
        /// This is a string of vial position to be indicated in DDK.
        /// e,g. 1_A1 and Gradient_A1
        /// </summary>
        private string _number;

        /// <summary>
        /// Flag of column-major.
        /// </summary>
        private bool _isColumnMajor;

        /// <summary>
        /// Sampler type.
        /// </summary>
        private SamplerType _samplerType;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ddkPosition">Position of DDK configuration.</param>
        /// <param name="isColumnMajor">Column Major flag.</param>
        /// <param name="samplerType">Sampler type.</param>
        public DDKVialPosition(string ddkPosition, bool isColumnMajor, SamplerType samplerType)
        {
            // Null or empty input leaves _position and _number null, _isColumnMajor false and
            // _samplerType at its zero value, MP.
            if (string.IsNullOrEmpty(ddkPosition))
            {
                // With _position null, GetRackPositionID falls to a default case and yields
                // Normal.
                return;
            }

            // Scan Position Id
            string[] vials = ddkPosition.Contains(":") ?
                ddkPosition.Split(new Char[] { ':' }) : ddkPosition.Split(new Char[] { '_' });
            // Split returns at least one element even without a separator, so vials[0] is the
            // whole string in that case; "Gradient_A1" gives "Gradient".
            this._position = 0 < vials.Count() ? vials[0] : string.Empty;

            // Scan Position
            int pos = this._position.Count() + 1;
            // Skips the id and one separator character, so "1_A1" gives pos 2 and "A1". Input with
            // no separator, such as "5", gives pos 2, which is not below the length 1, so _number
            // is empty.
            this._number = pos < ddkPosition.Length ? ddkPosition.Substring(pos) : string.Empty;

            // Set column-major
            this._isColumnMajor = isColumnMajor;

            // Set sampler type
            this._samplerType = samplerType;
        }

        /// <summary>
        /// Get an instance of RackPOsitionID that indicates the position is what.
        /// </summary>
        /// <returns>The instance of RackPosition</returns>
        public RackPositionID GetRackPositionID()
        {
            // The id-to-rack tables must match the id lists in VialPositionConverter's
            // Create*NamedValues methods, so that an id offered for a rack maps back to that rack.
            switch (this._samplerType)
            {
                case SamplerType.MP:
                    // MP ids 1 to 6 cover three racks with two ids each. Column-major groups them
                    // in consecutive pairs: 1,2 → L; 3,4 → M; 5,6 → R. Otherwise each rack takes
                    // ids three apart: 1,4 → L; 2,5 → M; 3,6 → R.
                    switch (this._position)
                    {
                        case "1":
                            return RackPositionID.MP_L;
                        case "2":
                            return this._isColumnMajor ? RackPositionID.MP_L : RackPositionID.MP_M;
                        case "3":
                            return this._isColumnMajor ? RackPositionID.MP_M : RackPositionID.MP_R;
                        case "4":
                            return this._isColumnMajor ? RackPositionID.MP_M : RackPositionID.MP_L;
                        case "5":
                            return this._isColumnMajor ? RackPositionID.MP_R : RackPositionID.MP_M;
                        case "6":
                            // Id 6 is the last id of the right rack in both layouts, so both
                            // branches give MP_R.
                            return this._isColumnMajor ? RackPositionID.MP_R : RackPositionID.MP_R;
                        default:
                            return RackPositionID.Normal;
                    }
                case SamplerType.Changer:
                    // Changer ids 1 to 12 cover four racks. Column-major takes runs of three: 1–3
                    // → A, 4–6 → B, 7–9 → C, 10–12 → D. Otherwise each rack takes ids four apart:
                    // for example 2, 6 and 10 → B.
                    switch (this._position)
                    {
                        case "1":
                            return RackPositionID.Changer_A;
                        case "2":
                            return this._isColumnMajor ? RackPositionID.Changer_A : RackPositionID.Changer_B;
                        case "3":
                            return this._isColumnMajor ? RackPositionID.Changer_A : RackPositionID.Changer_C;
                        case "4":
                            return this._isColumnMajor ? RackPositionID.Changer_B : RackPositionID.Changer_D;
                        case "5":
                            return this._isColumnMajor ? RackPositionID.Changer_B : RackPositionID.Changer_A;
                        case "6":
                            return this._isColumnMajor ? RackPositionID.Changer_B : RackPositionID.Changer_B;
                        case "7":
                            return this._isColumnMajor ? RackPositionID.Changer_C : RackPositionID.Changer_C;
                        case "8":
                            return this._isColumnMajor ? RackPositionID.Changer_C : RackPositionID.Changer_D;
                        case "9":
                            return this._isColumnMajor ? RackPositionID.Changer_C : RackPositionID.Changer_A;
                        case "10":
                            return this._isColumnMajor ? RackPositionID.Changer_D : RackPositionID.Changer_B;
                        case "11":
                            return this._isColumnMajor ? RackPositionID.Changer_D : RackPositionID.Changer_C;
                        case "12":
                            return this._isColumnMajor ? RackPositionID.Changer_D : RackPositionID.Changer_D;
                        default:
                            return RackPositionID.Normal;
                    }
                // Normal samplers have a single rack, so every id maps to Normal, and ToUCPosition
                // looks that key up in its map.
                case SamplerType.Normal:
                default:
                    return RackPositionID.Normal;
            }
        }

        /// <summary>
        /// Get UC Position string.
        /// </summary>
        /// <param name="rackType">Tray type.</param>
        /// <returns>String of version UC Position.</returns>
        public string GetUCPositionString(TrayType rackType)
        {
            // For plates, _number is a row letter followed by column digits, and must hold at
            // least one character. The result numbers wells row by row.
            if (rackType == TrayType.Plate_MTP96 || rackType == TrayType.Plate_DWP96 || rackType == TrayType.Plate_MTP384 || rackType == TrayType.Plate_DWP384)
            {
                // Tray 12pos, 24pos, 24pos_10mL or 12pos_10mL
                char row = this._number.ToCharArray(0, 1)[0];
                string column = this._number.Substring(1);
                int iRow = AlphaNumConverter.AlphaToNum(row);
                int iCol;
                if (!int.TryParse(column, out iCol))
                {
                    // A non-numeric column part leaves the position unconverted, using ':' as the
                    // separator.
                    return this._position + ":" + this._number;
                }
                // Rows are 24 wide for 384-well plates and 12 wide otherwise. If AlphaToNum gives
                // 2 for row 'B', then "B3" on a 96-well plate gives 12×1+3 = 15, and on a 384-well
                // plate 24×1+3 = 27.
                int trayNo = ((rackType == TrayType.Plate_MTP384 || rackType == TrayType.Plate_DWP384) ? 24 : 12) * (iRow - 1) + iCol;
                return this._position + ":" + trayNo;
            }
            else if (rackType == TrayType.Rack_MTP96_Cool || rackType == TrayType.Rack_MTP384_Cool ||
                     rackType == TrayType.Rack_DeepWell96_Cool || rackType == TrayType.Rack_DeepWell384_Cool)
            {
                // PM12 or PrepET60 or PrepFS59 or PrepLC20
                int startPos = this._number.StartsWith("F") ? 1 : 2;
                // For cooled racks, _number is one leading character, a row letter at index 1 and
                // column digits from index 2. The id part comes from the leading character instead
                // of _position: 1 after an 'F', 2 after anything else.
                char row = this._number.ToCharArray(1, 1)[0];
                string column = this._number.Substring(2);
                int iRow = AlphaNumConverter.AlphaToNum(row);
                int iCol;
                if (!int.TryParse(column, out iCol))
                {
                    return this._position + ":" + this._number;
                }
                // Same row-by-row numbering as for plates. If AlphaToNum gives 1 for 'A', then
                // "FA5" on a 96 rack gives trayNo 5 and returns "1:5".
                int maxCol = ((rackType == TrayType.Rack_MTP384_Cool || rackType == TrayType.Rack_DeepWell384_Cool) ? 24 : 12);
                int trayNo = maxCol * (iRow - 1) + iCol;
                return startPos.ToString() + ":" + trayNo;
            }
            else if (rackType == TrayType.Control)
            {
                // Waste
                return "0:" + this._number.ToString();
            }

            // Others are returned as they are.
            return this._position + ":" + this._number;
        }
    }
}
