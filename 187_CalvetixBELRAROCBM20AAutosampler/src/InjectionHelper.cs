/*
 * Parses, formats, validates and steps through vial positions written as "tray:vial" for the
 * autosampler. The tray count and the vial count per tray come from the current Config, Method and
 * Status objects. A vial count is taken from the method's rack settings when CheckRackInAnalysis
 * is set, otherwise from the rack codes in the status data, and otherwise from fixed defaults.
 * SIL30ACMP uses six trays spread over L, M and R plates, with RackOrder choosing the pairing.
 * Other models use either one rack or a changer whose trays 1 to 12 map three at a time to stacks
 * A to D. Tray 0 is handled apart from all of this and always holds vials 1 to 10.
 */
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// class InjectionHelper
    /// </summary>
    class InjectionHelper
    {
        /// <summary>
        /// These rack codes are compared against method and status values and used as fallbacks
        /// whenever no live or method rack is known. ExternalPlateCode is replaced by PlateRackCode
        /// before any vial count lookup.
        /// </summary>
        private const int ChangerRackCode = 72;
        private const int DefaultRackCode = 69;
        private const int DefaultChangerStackCode = 2;
        private const int ExternalPlateCode = 252;
        private const int PlateRackCode = 85;

        /// <summary>
        /// Callers set these three objects through the properties below before querying. MaxTrayNo
        /// and the vial count lookups return 0 while Config or Method is null, while Status may
        /// stay null to select the fallback paths.
        /// </summary>
        private ConfigData _configData;
        private MethodData _methodData;
        private StatusData _statusData;

        /// <summary>
        /// Property Config
        /// </summary>
        public ConfigData Config
        {
            get
            {
                return _configData;
            }

            set
            {
                _configData = value;
            }
        }

        /// <summary>
        /// Property Method
        /// </summary>
        public MethodData Method
        {
            get
            {
                return _methodData;
            }

            set
            {
                _methodData = value;
            }
        }

        /// <summary>
        /// Property Status
        /// </summary>
        public StatusData Status
        {
            get
            {
                return _statusData;
            }

            set
            {
                _statusData = value;
            }
        }

        /// <summary>
        /// Gets a valid vial range
        /// </summary>
        public string ValidVialRange
        {
            get
            {
                // Lists every tray from 1 to MaxTrayNo with its vial span, then always appends the
                // tray 0 span. With two trays of 50 vials the text is "1:1 - 1:50, 2:1 - 2:50, 0:1
                // - 0:10", and with MaxTrayNo 0 it is only "0:1 - 0:10".
                string strResult = string.Empty;
                int intMaxTrayNo = MaxTrayNo;
                for (int intTrayNo = 1; intTrayNo <= intMaxTrayNo; intTrayNo++)
                {
                    int intVialMax = this.GetMaxVialNo(intTrayNo);
                    strResult += $"{intTrayNo}:1 - {intTrayNo}:{intVialMax}, ";
                }

                strResult += "0:1 - 0:10";
                return strResult;
            }
        }

        /// <summary>
        /// Gets a default vial.
        /// </summary>
        /// <param name="vial">Formatted vial.</param>
        public void GetDefaultVial(out string vial)
        {
            // The default is fixed and does not check whether tray 1 actually has any vials under
            // the current settings.
            vial = "1:1";
        }

        /// <summary>
        /// Parses a vial string into the tray no. and the vial.
        /// </summary>
        /// <param name="vial">Vial</param>
        /// <param name="trayNo">Tray no.</param>
        /// <param name="vialNo">Vial no.</param>
        /// <returns>True for success.</returns>
        public bool ParseTrayVial(string vial, out int trayNo, out int vialNo)
        {
            // Both outputs are zeroed first so that every false return leaves them defined.
            trayNo = 0;
            vialNo = 0;

            // A string containing a colon is read as "tray:vial". "2:15" gives tray 2 and vial 15,
            // while ":5" (colon at index 0) and "3:" (nothing after the colon) are rejected before
            // any number parsing.
            int index = vial.IndexOf(':');
            if (0 <= index)
            {
                if (index < 1 || vial.Length <= (index + 1))
                {
                    return false;
                }
                else if (!int.TryParse(vial.Substring(0, index), out trayNo))
                {
                    return false;
                }
                else if (!int.TryParse(vial.Substring(index + 1), out vialNo))
                {
                    return false;
                }
            }
            else
            {
                // Without a colon the whole string is read as a vial on tray 1, so "15" gives tray
                // 1 and vial 15.
                trayNo = 1;
                if (!int.TryParse(vial, out vialNo))
                {
                    return false;
                }
            }

            // Tray 0 passes this check, so "0:3" parses, while "-1:3" fails here.
            if (trayNo < 0)
            {
                return false;
            }

            // Vial numbers start at 1: "2:0" parses as numbers but is rejected here.
            if (vialNo <= 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Format the vial ( tray no., vial no. )
        /// </summary>
        /// <param name="trayNo">Tray no.</param>
        /// <param name="vialNo">Vial no.</param>
        /// <returns>Formatted vial.</returns>
        public string FormatVial(int trayNo, int vialNo)
        {
            return $"{trayNo}:{vialNo}";
        }

        /// <summary>
        /// Validates the vial.
        /// </summary>
        /// <param name="vial">The vial.</param>
        /// <returns>Ture for success.</returns>
        public bool ValidateVial(string vial)
        {
            // Text that fails to parse is rejected before any range check. Text that parses is
            // range-checked against the current rack settings by the integer overload.
            bool blResult = this.ParseTrayVial(vial, out var intTrayNo, out var intVialNo);
            if (!blResult)
            {
                return false;
            }

            return this.ValidateVial(intTrayNo, intVialNo);
        }

        /// <summary>
        /// Increments by the specified vial.
        /// </summary>
        /// <param name="currentVial">Starting vial.</param>
        /// <param name="incrementBy">Increment.</param>
        /// <param name="nextVial">Vial after incremented by.</param>
        /// <returns>True for success.</returns>
        public bool IncrementVial(string currentVial, int incrementBy, out string nextVial)
        {
            // nextVial starts as the input text, so any failure returns the caller's original
            // string unchanged.
            nextVial = currentVial;
            bool blResult = this.ParseTrayVial(currentVial, out var intTrayNo, out var intVialNo);
            if (!blResult)
            {
                return false;
            }

            blResult = this.IncrementVial(intTrayNo, intVialNo, incrementBy, out var intNextTrayNo, out var intNextVialNo);
            if (!blResult)
            {
                return false;
            }

            // Success always gives the "tray:vial" form, even when the input was a bare vial
            // number such as "15".
            nextVial = this.FormatVial(intNextTrayNo, intNextVialNo);
            return true;
        }

        /// <summary>
        /// Increments by the specified vial.
        /// </summary>
        /// <param name="currentTrayNo">Starting tray no.</param>
        /// <param name="currentVialNo">Starting vial no.</param>
        /// <param name="incrementBy">Increment.</param>
        /// <param name="nextTrayNo">Tray no. after incremented by.</param>
        /// <param name="nextVialNo">Vial no. after incremented by.</param>
        /// <returns>True for success.</returns>
        private bool IncrementVial(int currentTrayNo, int currentVialNo, int incrementBy, out int nextTrayNo, out int nextVialNo)
        {
            // Every failure path below restores the starting tray and vial, so a false result
            // never reports a half-moved position.
            nextTrayNo = currentTrayNo;
            nextVialNo = currentVialNo;

            if (incrementBy == 0)
            {
                return true;
            }

            nextVialNo = currentVialNo + incrementBy;

            // Tray 0 never rolls over into other trays: from 0:8, +2 gives 0:10, while +3 gives 11
            // and fails.
            if (currentTrayNo == 0)
            {
                if (nextVialNo < 1 || 10 < nextVialNo)
                {
                    nextVialNo = currentVialNo;
                    return false;
                }

                return true;
            }

            if (incrementBy > 0)
            {
                int intMaxTrayNo = this.MaxTrayNo;
                // The starting tray's vial count is read first. If it is 0, for example because
                // Config or Method is unset, the step fails without moving.
                int intMaxVialNo = this.GetMaxVialNo(nextTrayNo);
                if (intMaxVialNo <= 0)
                {
                    nextTrayNo = currentTrayNo;
                    nextVialNo = currentVialNo;
                    return false;
                }

                // Overflow carries into the next tray using the capacity of the tray just left.
                // With 50 vials per tray and two trays, 1:45 +10 gives 55, which becomes 2:5,
                // while 2:45 +10 would need tray 3 and fails.
                while (nextVialNo > intMaxVialNo)
                {
                    nextTrayNo++;
                    nextVialNo -= intMaxVialNo;
                    if (nextTrayNo > intMaxTrayNo)
                    {
                        nextTrayNo = currentTrayNo;
                        nextVialNo = currentVialNo;
                        return false;
                    }

                    intMaxVialNo = this.GetMaxVialNo(nextTrayNo);
                }
            }
            else
            {
                // A backward step is also refused when the starting tray reports no vials.
                int intMaxVialNo = this.GetMaxVialNo(nextTrayNo);
                if (intMaxVialNo <= 0)
                {
                    nextTrayNo = currentTrayNo;
                    nextVialNo = currentVialNo;
                    return false;
                }

                // Underflow borrows from the previous tray's full capacity. With 50 vials per
                // tray, 2:5 -10 gives -5, which becomes 1:45, while 1:5 -10 would reach tray 0 and
                // fails, so stepping back never lands on tray 0.
                while (nextVialNo <= 0)
                {
                    nextTrayNo--;
                    if (nextTrayNo <= 0)
                    {
                        nextTrayNo = currentTrayNo;
                        nextVialNo = currentVialNo;
                        return false;
                    }

                    intMaxVialNo = this.GetMaxVialNo(nextTrayNo);
                    nextVialNo = intMaxVialNo + nextVialNo;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the maximum tray no.
        /// </summary>
        private int MaxTrayNo
        {
            get
            {
                // With no Config or Method, no trays are known and callers that depend on this
                // count fail.
                if (_configData == null || _methodData == null)
                {
                    return 0;
                }

                // SIL30ACMP always reports six trays, whatever the rack settings.
                if (_configData.Model == EnumSamplerType.SIL30ACMP)
                {
                    return 6;
                }
                else
                {
                    int intMaxTrayNo = 0;

                    // The method's rack takes priority when CheckRackInAnalysis is set, then the
                    // rack code reported in Status, then a default based only on whether a rack
                    // changer is configured.
                    if (_methodData.CheckRackInAnalysis)
                    {
                        int intRackCode = _methodData.SamplerRack;
                        // The changer rack code counts only when the configuration also enables
                        // the rack changer, and then gives 12 trays. Otherwise the code falls
                        // through to the fixed table below.
                        if (_configData.UseRackChanger && intRackCode == ChangerRackCode)
                        {
                            intMaxTrayNo = 12;
                        }
                        else
                        {
                            // Rack codes listed in the first group give one tray, those in the
                            // second group give two, and any other code gives zero trays.
                            switch (intRackCode)
                            {
                                case 49:
                                case 65:
                                case 66:
                                case 67:
                                    intMaxTrayNo = 1;
                                    break;
                                case 68:
                                case 69:
                                case 70:
                                case 71:
                                    intMaxTrayNo = 2;
                                    break;
                                default:
                                    intMaxTrayNo = 0;
                                    break;
                            }
                        }
                    }
                    else if (_statusData != null)
                    {
                        // Same mapping as the method branch, applied to the rack code reported in
                        // Status.
                        int intRackCode = _statusData.RackCode;
                        if (_configData.UseRackChanger && intRackCode == ChangerRackCode)
                        {
                            intMaxTrayNo = 12;
                        }
                        else
                        {
                            switch (intRackCode)
                            {
                                case 49:
                                case 65:
                                case 66:
                                case 67:
                                    intMaxTrayNo = 1;
                                    break;
                                case 68:
                                case 69:
                                case 70:
                                case 71:
                                    intMaxTrayNo = 2;
                                    break;
                                default:
                                    intMaxTrayNo = 0;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // With neither a method rack check nor Status, the count is assumed: 12
                        // trays with a changer, else 2.
                        if (_configData.UseRackChanger)
                        {
                            intMaxTrayNo = 12;
                        }
                        else
                        {
                            intMaxTrayNo = 2;
                        }
                    }

                    return intMaxTrayNo;

                }
            }
        }

        /// <summary>
        /// Gets the maximum vial number.
        /// </summary>
        /// <param name="trayNo">Tray no.</param>
        /// <returns>Maximum vial number.</returns>
        private int GetMaxVialNo(int trayNo)
        {
            // Returns 0 when Config or Method is missing, which makes IncrementVial fail and gives
            // zero-width spans in ValidVialRange.
            if (_configData == null || _methodData == null)
            {
                return 0;
            }
            // SIL30ACMP maps trays to L, M and R plates, so its counts come from a separate
            // method.
            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                return this.GetMaxVialNo_30ACMP(trayNo);
            }
            else
            {
                int intMaxVial = 0;

                if (_methodData.CheckRackInAnalysis)
                {
                    // On a changer, trays 1 to 3 read stack A, 4 to 6 read B, 7 to 9 read C and 10
                    // to 12 read D. Any other tray number leaves the count at 0.
                    if (_configData.UseRackChanger && _methodData.SamplerRack == ChangerRackCode)
                    {
                        switch (trayNo)
                        {
                            case 1:
                            case 2:
                            case 3:
                                intMaxVial = SILRack.GetChangerRackMaxVial(_methodData.ChangerStackA);
                                break;
                            case 4:
                            case 5:
                            case 6:
                                intMaxVial = SILRack.GetChangerRackMaxVial(_methodData.ChangerStackB);
                                break;
                            case 7:
                            case 8:
                            case 9:
                                intMaxVial = SILRack.GetChangerRackMaxVial(_methodData.ChangerStackC);
                                break;
                            case 10:
                            case 11:
                            case 12:
                                intMaxVial = SILRack.GetChangerRackMaxVial(_methodData.ChangerStackD);
                                break;
                        }
                    }
                    else
                    {
                        // Without a changer every tray shares the single rack's vial count, so
                        // tray 1 and tray 2 report the same maximum.
                        intMaxVial = SILRack.GetMaxVial(_methodData.SamplerRack);
                    }
                }
                else if (_statusData != null)
                {
                    if (_configData.UseRackChanger && _statusData.RackCode == ChangerRackCode)
                    {
                        // Same stack grouping as the method branch, but using the stack codes
                        // reported in Status. A tray outside 1 to 12 leaves the code at 0 before
                        // the lookup.
                        int intRackCode = 0;
                        switch (trayNo)
                        {
                            case 1:
                            case 2:
                            case 3:
                                intRackCode = _statusData.StackA_Code;
                                break;
                            case 4:
                            case 5:
                            case 6:
                                intRackCode = _statusData.StackB_Code;
                                break;
                            case 7:
                            case 8:
                            case 9:
                                intRackCode = _statusData.StackC_Code;
                                break;
                            case 10:
                            case 11:
                            case 12:
                                intRackCode = _statusData.StackD_Code;
                                break;
                        }

                        intMaxVial = SILRack.GetChangerRackMaxVial(intRackCode);
                    }
                    else
                    {
                        intMaxVial = SILRack.GetMaxVial(_statusData.RackCode);
                    }
                }
                else
                {
                    // The fallback uses the default changer stack code or the default rack code,
                    // matching the tray counts chosen by MaxTrayNo's fallback.
                    if (_configData.UseRackChanger)
                    {
                        intMaxVial = SILRack.GetChangerRackMaxVial(DefaultChangerStackCode);
                    }
                    else
                    {
                        intMaxVial = SILRack.GetMaxVial(DefaultRackCode);
                    }
                }

                return intMaxVial;
            }
        }

        /// <summary>
        /// Gets the max vial number for 30AC/MP
        /// </summary>
        /// <param name="trayNo">Tray no.</param>
        /// <returns>Maximum vial number.</returns>
        private int GetMaxVialNo_30ACMP(int trayNo)
        {
            // Each tray's vial count comes from the rack plate assigned to it: the method's plate
            // types when CheckRackInAnalysis is set, otherwise Status rack codes, otherwise the
            // plate rack.
            if (_configData == null || _methodData == null)
            {
                return 0;
            }
            int intMaxVial = 0;

            if (_methodData.CheckRackInAnalysis)
            {
                // RackOrder 0 pairs neighbouring trays (1 and 2 on L, 3 and 4 on M, 5 and 6 on R).
                // Any other value interleaves them (1 and 4 on L, 2 and 5 on M, 3 and 6 on R).
                if (_configData.RackOrder == 0)
                {
                    // Vertical
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            // Method plate types are converted to rack codes by
                            // SILUtil.GetRackCode_30ACMP before the vial count lookup.
                            intMaxVial = SILRack.GetMaxVial(SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateL));
                            break;
                        case 3:
                        case 4:
                            intMaxVial = SILRack.GetMaxVial(SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateM));
                            break;
                        case 5:
                        case 6:
                            intMaxVial = SILRack.GetMaxVial(SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateR));
                            break;
                    }
                }
                else
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            intMaxVial = SILRack.GetMaxVial(SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateL));
                            break;
                        case 2:
                        case 5:
                            intMaxVial = SILRack.GetMaxVial(SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateM));
                            break;
                        case 3:
                        case 6:
                            intMaxVial = SILRack.GetMaxVial(SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateR));
                            break;
                    }
                }
            }
            else if (_statusData != null)
            {
                // A tray outside 1 to 6 matches no case and looks up rack code 0.
                int intRackCode = 0;

                if (_configData.RackOrder == 0)
                {
                    // Vertical
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            intRackCode = _statusData.RackL_Code;
                            break;
                        case 3:
                        case 4:
                            intRackCode = _statusData.RackM_Code;
                            break;
                        case 5:
                        case 6:
                            intRackCode = _statusData.RackR_Code;
                            break;
                    }
                }
                else
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            intRackCode = _statusData.RackL_Code;
                            break;
                        case 2:
                        case 5:
                            intRackCode = _statusData.RackM_Code;
                            break;
                        case 3:
                        case 6:
                            intRackCode = _statusData.RackR_Code;
                            break;
                    }
                }

                // An external plate reported by Status is counted as a standard plate rack.
                if (intRackCode == ExternalPlateCode)
                {
                    intRackCode = PlateRackCode;
                }
                intMaxVial = SILRack.GetMaxVial(intRackCode);
            }
            else
            {
                // With neither a method rack check nor Status, every tray is assumed to be a plate
                // rack.
                intMaxVial = SILRack.GetMaxVial(PlateRackCode);
            }

            return intMaxVial;
        }

        /// <summary>
        /// Validates the vial.
        /// </summary>
        /// <param name="trayNo">Tray no.</param>
        /// <param name="vialNo">Vial no.</param>
        /// <returns>Ture for success.</returns>
        public bool ValidateVial(int trayNo, int vialNo)
        {
            // Only negative values fail here. Vial 0 is not rejected by this overload; the text
            // overload rejects it earlier, during ParseTrayVial.
            if (trayNo < 0 || vialNo < 0)
            {
                return false;
            }

            // Tray 0 accepts vials up to 10 without consulting any rack data.
            if (trayNo == 0)
            {
                if (vialNo > 10)
                {
                    return false;
                }
            }
            else
            {
                // SIL30ACMP trays are checked per plate by a separate method.
                if (_configData.Model == EnumSamplerType.SIL30ACMP)
                {
                    return this.ValidateVial_30ACMP(trayNo, vialNo);
                }

                // Unlike MaxTrayNo, this rack code prefers Status over the method's rack when both
                // are available. The fallback is ChangerRackCode when a changer is configured,
                // otherwise DefaultRackCode.
                int intRackCode = 0;
                if (_statusData != null)
                {
                    intRackCode = _statusData.RackCode;
                }
                else if (_methodData.CheckRackInAnalysis)
                {
                    intRackCode = _methodData.SamplerRack;
                }
                else if (_configData.UseRackChanger)
                {
                    intRackCode = ChangerRackCode;
                }
                else
                {
                    intRackCode = DefaultRackCode;
                }

                // The tray must also lie within MaxTrayNo, so whenever MaxTrayNo is 0 every
                // nonzero tray fails.
                if (trayNo < 0 || this.MaxTrayNo < trayNo)
                {
                    return false;
                }
                else if (_configData.UseRackChanger && intRackCode == ChangerRackCode)
                {
                    // The stack code starts at the default and is replaced from Status, or from
                    // the method when CheckRackInAnalysis is set. Trays up to 3 read stack A, up
                    // to 6 read B, up to 9 read C, and all higher trays read D.
                    int intStackCode = DefaultChangerStackCode;
                    if (_statusData != null)
                    {
                        if (trayNo <= 3)
                        {
                            intStackCode = _statusData.StackA_Code;
                        }
                        else if (trayNo <= 6)
                        {
                            intStackCode = _statusData.StackB_Code;
                        }
                        else if (trayNo <= 9)
                        {
                            intStackCode = _statusData.StackC_Code;
                        }
                        else
                        {
                            intStackCode = _statusData.StackD_Code;
                        }
                    }
                    else if (_methodData.CheckRackInAnalysis)
                    {
                        if (trayNo <= 3)
                        {
                            intStackCode = _methodData.ChangerStackA;
                        }
                        else if (trayNo <= 6)
                        {
                            intStackCode = _methodData.ChangerStackB;
                        }
                        else if (trayNo <= 9)
                        {
                            intStackCode = _methodData.ChangerStackC;
                        }
                        else
                        {
                            intStackCode = _methodData.ChangerStackD;
                        }
                    }

                    if (vialNo > SILRack.GetChangerRackMaxVial(intStackCode))
                    {
                        return false;
                    }
                }
                else if (vialNo > SILRack.GetMaxVial(intRackCode))
                {
                    // For a single rack, every tray is checked against the same rack's vial count.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validates the vial for 30AC/MP.
        /// </summary>
        /// <param name="trayNo">Tray no.</param>
        /// <param name="vialNo">Vial no.</param>
        /// <returns>Ture for success.</returns>
        private bool ValidateVial_30ACMP(int trayNo, int vialNo)
        {
            // Tray 0 is handled by the caller and never reaches here. Trays 1 to 6 pass this
            // check, since MaxTrayNo is 6 for this model whenever Config and Method are set.
            if (trayNo < 0 || this.MaxTrayNo < trayNo)
            {
                return false;
            }

            // Starting from ExternalPlateCode means "no live rack known". That value stays when
            // Status is null, or when Status itself reports an external plate for this tray.
            int intRackCode = ExternalPlateCode;
            if (_statusData != null)
            {
                if (_configData.RackOrder == 0)
                {
                    // Vertical
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            intRackCode = _statusData.RackL_Code;
                            break;
                        case 3:
                        case 4:
                            intRackCode = _statusData.RackM_Code;
                            break;
                        case 5:
                        case 6:
                            intRackCode = _statusData.RackR_Code;
                            break;
                    }
                }
                else
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            intRackCode = _statusData.RackL_Code;
                            break;
                        case 2:
                        case 5:
                            intRackCode = _statusData.RackM_Code;
                            break;
                        case 3:
                        case 6:
                            intRackCode = _statusData.RackR_Code;
                            break;
                    }
                }
            }

            // For an external or unknown plate, the method's plate type is used when
            // CheckRackInAnalysis is set, otherwise the standard plate rack. The pairing uses the
            // same RackOrder rule as GetMaxVialNo_30ACMP.
            if (intRackCode == ExternalPlateCode)
            {
                if (_methodData.CheckRackInAnalysis)
                {
                    CommonData.NeedleStrokeStackData.EnumPlateType enumPlateType = CommonData.NeedleStrokeStackData.EnumPlateType.None;
                    if (_configData.RackOrder == 0)
                    {
                        // Vertical
                        switch (trayNo)
                        {
                            case 1:
                            case 2:
                                enumPlateType = _methodData.InjectionSettings.RackPlateL;
                                break;
                            case 3:
                            case 4:
                                enumPlateType = _methodData.InjectionSettings.RackPlateM;
                                break;
                            case 5:
                            case 6:
                                enumPlateType = _methodData.InjectionSettings.RackPlateR;
                                break;
                        }
                    }
                    else
                    {
                        switch (trayNo)
                        {
                            case 1:
                            case 4:
                                enumPlateType = _methodData.InjectionSettings.RackPlateL;
                                break;
                            case 2:
                            case 5:
                                enumPlateType = _methodData.InjectionSettings.RackPlateM;
                                break;
                            case 3:
                            case 6:
                                enumPlateType = _methodData.InjectionSettings.RackPlateR;
                                break;
                        }
                    }

                    intRackCode = SILUtil.GetRackCode_30ACMP(enumPlateType);
                }
                else
                {
                    intRackCode = PlateRackCode;
                }
            }

            // The vial must not exceed the selected rack's count.
            if (vialNo > SILRack.GetMaxVial(intRackCode))
            {
                return false;
            }

            return true;
        }
    }
}
