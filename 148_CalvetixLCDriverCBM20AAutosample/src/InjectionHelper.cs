/*
 * Handles vial positions written as "tray:vial" and checks injection volumes, using ConfigData,
 * MethodData and StatusData set by the caller through properties. Tray and vial limits are taken
 * from method data when CheckRackInAnalysis is set, otherwise from status data, otherwise from
 * built-in rack code defaults. The SIL30ACMP model has its own branches, which map trays onto L, M
 * and R racks. The private MaxTrayNo and GetMaxVialNo supply the limits behind ValidVialRange,
 * IncrementVial and ValidateVial. Tray 0 is treated on its own as vials 1 to 10 with no rack
 * lookup. Config and Method should be set before use; while either is null, limits come out as 0.
 */
using System;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// Injection共通ロジック
    /// </summary>
    internal class InjectionHelper
    {
        /// <summary>
        /// All three fields start null and are replaced only through the properties. Status may
        /// stay null; the rack lookups then fall back to method data or defaults.
        /// </summary>
        private ConfigData _configData = null;
        private MethodData _methodData = null;
        private StatusData _statusData = null;

        #region Property

        // 必要となるひつよな何を保持する
        public ConfigData Config
        {
            get { return this._configData; }
            set { this._configData = value; }
        }

        public MethodData Method
        {
            get { return this._methodData; }
            set { this._methodData = value; }
        }

        public StatusData Status
        {
            get { return this._statusData; }
            set { this._statusData = value; }
        }

        /// <summary>
        /// バイアル番号の有効範囲を文字列表現で返す。
        /// タイマを指定できるので、入力値チェックにつかえるかもしれない…
        /// </summary>
        public string ValidVialRange
        {
            // Lists one range per tray from 1 to MaxTrayNo, then always appends tray 0. For
            // example, if tray 1 allows 5 vials and tray 2 allows 3, the result is "1:1 - 1:5, 2:1
            // - 2:3, 0:1 - 0:10". When MaxTrayNo is 0, only "0:1 - 0:10" remains.
            get
            {
                string strValidRange = string.Empty;
                int nMaxTrayNo = this.MaxTrayNo;
                for (int nTrayNo = 1; nTrayNo <= nMaxTrayNo; nTrayNo++)
                {
                    int nMaxVialNo = this.GetMaxVialNo(nTrayNo);
                    strValidRange += $"{nTrayNo}:1 - {nTrayNo}:{nMaxVialNo}, ";
                }
                strValidRange += "0:1 - 0:10";
                return strValidRange;
            }
        }

        #endregion

        /// <summary>
        /// デフォルトのバイアル番号を CBM20A Ver.2 としての意味で返す。
        /// </summary>
        public void GetDefaultVial(out string vial)
        {
            // Returns the same value whatever data is set.
            vial = "1:1";
            return;
        }

        /// <summary>
        /// "1:1"形式の文字列を int, int の2つに分解する。
        /// ただ分解するのみで有効性等は検証しない
        /// </summary>
        /// <param name="vial">コードCBM20A Ver.2 互換の"1:1"形式のバイアル指定</param>
        /// <param name="trayNo">分解結果のトレイ番号。トレイを使わない場合は 0</param>
        /// <param name="vialNo">分解結果のバイアル番号</param>
        /// <returns>成功ならtrue。失敗ならfalse</returns>
        public bool ParseTrayVial(string vial, out int trayNo, out int vialNo)
        {
            // On any false return, callers should ignore the out values: a tray number that parsed
            // may remain set even though the vial part failed.
            trayNo = 0;
            vialNo = 0;

            int nColonIdx = vial.IndexOf(':');
            if (nColonIdx >= 0)
            {
                // Rejects a colon in first position, such as ":5", and a colon at the end, such as
                // "3:". Each side is then parsed as a separate integer.
                if (nColonIdx < 1 || vial.Length <= nColonIdx + 1)
                {
                    return false;
                }

                if (!int.TryParse(vial.Substring(0, nColonIdx), out trayNo))
                {
                    return false;
                }
                if (!int.TryParse(vial.Substring(nColonIdx + 1), out vialNo))
                {
                    return false;
                }
            }
            else
            {
                // Input without a colon means tray 1, so "7" yields tray 1, vial 7.
                trayNo = 1;
                if (!int.TryParse(vial, out vialNo))
                {
                    return false;
                }
            }

            // Tray 0 is accepted because it is the auto tray, while a negative tray is not. The
            // vial must be at least 1, so "1:0" and "1:-2" both fail. Rack capacity is not checked
            // here.
            if (trayNo < 0)
            {
                return false;
            }
            if (vialNo <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// トレイとバイアルを"1:1"形式の文字列に変換する
        /// </summary>
        /// <param name="trayNo">トレイ番号。トレイを使わない場合は 0</param>
        /// <param name="vialNo">バイアル番号</param>
        /// <returns>変換した文字列</returns>
        public string FormatVial(int trayNo, int vialNo)
        {
            // Does no checking, so FormatVial(0, 3) gives "0:3" and negative numbers are written
            // as they are.
            return $"{trayNo}:{vialNo}";
        }

        /// <summary>
        /// "1:1"形式の文字列で表現したバイアル指定の有効性を検証する
        /// </summary>
        /// <param name="vial">コードCBM20A Ver.2 互換の"1:1"形式のバイアル指定</param>
        /// <returns>有効ならtrue。不正ならfalse</returns>
        public bool ValidateVial(string vial)
        {
            // The string is parsed first, which already rejects vial numbers below 1. The integer
            // overload then checks the numbers against tray and rack limits.
            if (!ParseTrayVial(vial, out int nTrayNo, out int nVialNo))
            {
                return false;
            }

            return ValidateVial(nTrayNo, nVialNo);
        }

        /// <summary>
        /// 指定されたバイアルをインクリメントする。
        /// </summary>
        /// <param name="currentVial">カレントのバイアル指定。"1:1"形式の文字列</param>
        /// <param name="incrementBy">何ステップ進める(戻す)場合は負値を指定する</param>
        /// <param name="nextVial">加算された結果を、"1:1"形式の文字列で返す</param>
        /// <returns>成功ならtrue。失敗ならfalse</returns>
        public bool IncrementVial(string currentVial, int incrementBy, out string nextVial)
        {
            // On either failure, nextVial is set to the input unchanged, so the caller always
            // receives a usable string.
            if (!ParseTrayVial(currentVial, out int nCurrentTrayNo, out int nCurrentVialNo))
            {
                nextVial = currentVial;
                return false;
            }
            
            if (!IncrementVial(nCurrentTrayNo, nCurrentVialNo, incrementBy, out int nNextTrayNo, out int nNextVialNo))
            {
                nextVial = currentVial;
                return false;
            }
            
            nextVial = this.FormatVial(nNextTrayNo, nNextVialNo);
            return true;
        }

        private bool IncrementVial(int currentTrayNo, int currentVialNo, int incrementBy, out int nextTrayNo, out int nextVialNo)
        {
            // A zero step returns the position as given, without any range check.
            if (incrementBy == 0)
            {
                nextTrayNo = currentTrayNo;
                nextVialNo = currentVialNo;
                return true;
            }
            // The auto tray never wraps: it stays on tray 0 and must land between 1 and 10. For
            // example, 0:9 stepped by +2 fails and leaves the vial at 9.
            if (currentTrayNo == 0)
            {
                nextTrayNo = currentTrayNo;
                nextVialNo = currentVialNo + incrementBy;
                if (nextVialNo < 1 || 10 < nextVialNo)
                {
                    nextVialNo = currentVialNo;
                    return false;
                }
                return true;
            }

            // Forward steps overflow into the following trays, subtracting each tray's capacity in
            // turn. For example, with 50 vials per tray, 1:48 stepped by +5 gives 53, which
            // becomes 2:3. If the overflow runs past MaxTrayNo, the call fails and the original
            // position is restored.
            if (incrementBy > 0)
            {
                nextTrayNo = currentTrayNo;
                nextVialNo = currentVialNo + incrementBy;
                int nMaxTrayNo = this.MaxTrayNo;
                int nMaxVialNo = this.GetMaxVialNo(nextTrayNo);

                // A tray with no known capacity, such as when config or method data is missing,
                // makes the step fail instead of looping.
                if (nMaxVialNo <= 0)
                {
                    nextTrayNo = currentTrayNo;
                    nextVialNo = currentVialNo;
                    return false;
                }

                // Each pass uses the capacity of the tray just entered, so trays of different
                // sizes are handled one by one.
                while (nextVialNo > nMaxVialNo)
                {
                    nextTrayNo++;
                    nextVialNo -= nMaxVialNo;
                    if (nextTrayNo > nMaxTrayNo)
                    {
                        nextTrayNo = currentTrayNo;
                        nextVialNo = currentVialNo;
                        return false;
                    }
                    nMaxVialNo = this.GetMaxVialNo(nextTrayNo);
                }
            }
            else
            {
                // Backward steps borrow from earlier trays. For example, with 50 vials per tray,
                // 2:2 stepped by -5 gives -3, which becomes 1:47. Stepping back past tray 1 fails;
                // a backward step never moves onto tray 0.
                nextTrayNo = currentTrayNo;
                nextVialNo = currentVialNo + incrementBy;
                int nMaxTrayNo = this.MaxTrayNo;
                int nMaxVialNo = this.GetMaxVialNo(nextTrayNo);

                if (nMaxVialNo <= 0)
                {
                    nextTrayNo = currentTrayNo;
                    nextVialNo = currentVialNo;
                    return false;
                }

                while (nextVialNo <= 0)
                {
                    nextTrayNo--;
                    if (nextTrayNo <= 0)
                    {
                        nextTrayNo = currentTrayNo;
                        nextVialNo = currentVialNo;
                        return false;
                    }
                    nMaxVialNo = this.GetMaxVialNo(nextTrayNo);
                    nextVialNo = nMaxVialNo + nextVialNo;
                }
            }
            return true;
        }

        /// <summary>
        /// Gives the number of usable trays. With the rack changer and rack code 72 it is 12. Codes
        /// 49 and 65 to 67 give 1, codes 68 to 71 give 2, and any other code gives 0. The rack code
        /// comes from MethodData.SamplerRack when CheckRackInAnalysis is set, otherwise from
        /// StatusData.RackCode. With neither source, it is 12 with the changer and 2 without.
        /// SIL30ACMP is decided before any of this.
        /// </summary>
        private int MaxTrayNo
        {
            get
            {
                if (_configData == null || _methodData == null)
                {
                    return 0;
                }
                // SIL-30ACMP はトレイ数6(1-6)で固定
                if (_configData.Model == EnumSamplerType.SIL30ACMP)
                {
                    return 6;
                }

                int nMaxTrayNo = 0;

                if (this._methodData.CheckRackInAnalysis)
                {
                    int nRackCode = this._methodData.SamplerRack;
                    if (this._configData.UseRackChanger && nRackCode == 72)
                    {
                        nMaxTrayNo = 12;
                    }
                    else
                    {
                        switch (nRackCode)
                        {
                            case 49:
                            case 65:
                            case 66:
                            case 67:
                                nMaxTrayNo = 1;
                                break;

                            case 68:
                            case 69:
                            case 70:
                            case 71:
                                nMaxTrayNo = 2;
                                break;

                            default:
                                nMaxTrayNo = 0;
                                break;
                        }
                    }
                }
                else if (this._statusData != null)
                {
                    int nRackCode = this._statusData.RackCode;
                    if (this._configData.UseRackChanger && nRackCode == 72)
                    {
                        nMaxTrayNo = 12;
                    }
                    else {
                        switch (nRackCode)
                        {
                            case 49:
                            case 65:
                            case 66:
                            case 67:
                                nMaxTrayNo = 1;
                                break;

                            case 68:
                            case 69:
                            case 70:
                            case 71:
                                nMaxTrayNo = 2;
                                break;

                            default:
                                nMaxTrayNo = 0;
                                break;
                        }
                    }
                }
                else
                {
                    if (this._configData.UseRackChanger)
                    {
                        nMaxTrayNo = 12;
                    }
                    else
                    {
                        nMaxTrayNo = 2;
                    }
                }
                return nMaxTrayNo;
            }
        }

        /// <summary>
        /// Gives the vial capacity of one tray. With the rack changer and rack code 72, trays are
        /// grouped in threes per stack: trays 1 to 3 use stack A, 4 to 6 stack B, 7 to 9 stack C
        /// and 10 to 12 stack D. For example, tray 8 reads stack C. Without the changer, every tray
        /// shares one rack's capacity from SILRack.GetMaxVial.
        /// </summary>
        private int GetMaxVialNo(int trayNo)
        {
            if (_configData == null || _methodData == null)
            {
                return 0;
            }
            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                // SIL-30ACMP には SIL-20ACのロジックは適用できないので別途メソッドとする
                return GetMaxVialNo_30ACMP(trayNo);
            }

            int nMaxVialNo = 0;
            if (_methodData.CheckRackInAnalysis)
            {
                if (this._configData.UseRackChanger && this._methodData.SamplerRack == 72)
                {
                    // Trays outside 1 to 12 keep 0 here, which callers treat as having no
                    // capacity.
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                        case 3:
                            nMaxVialNo = SILRack.GetChangerRackMaxVial(this._methodData.ChangerStackA);
                            break;
                        case 4:
                        case 5:
                        case 6:
                            nMaxVialNo = SILRack.GetChangerRackMaxVial(this._methodData.ChangerStackB);
                            break;
                        case 7:
                        case 8:
                        case 9:
                            nMaxVialNo = SILRack.GetChangerRackMaxVial(this._methodData.ChangerStackC);
                            break;
                        case 10:
                        case 11:
                        case 12:
                            nMaxVialNo = SILRack.GetChangerRackMaxVial(this._methodData.ChangerStackD);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    nMaxVialNo = SILRack.GetMaxVial(this._methodData.SamplerRack);
                }
            }
            else if (this._statusData != null)
            {
                if (this._configData.UseRackChanger == true && this._statusData.RackCode == 72)
                {
                    int nStackCode = 0;
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                        case 3:
                            nStackCode = this._statusData.StackA_Code;
                            break;
                        case 4:
                        case 5:
                        case 6:
                            nStackCode = this._statusData.StackB_Code;
                            break;
                        case 7:
                        case 8:
                        case 9:
                            nStackCode = this._statusData.StackC_Code;
                            break;
                        case 10:
                        case 11:
                        case 12:
                            nStackCode = this._statusData.StackD_Code;
                            break;
                        default:
                            break;
                    }
                    nMaxVialNo = SILRack.GetChangerRackMaxVial(nStackCode);
                }
                else
                {
                    nMaxVialNo = SILRack.GetMaxVial(_statusData.RackCode);
                }
            }
            else
            { // データなしの場合

                // With neither method rack checking nor status data, fixed codes are used: stack
                // code 2 for the changer, rack code 69 otherwise.
                if (this._configData.UseRackChanger)
                {
                    nMaxVialNo = SILRack.GetChangerRackMaxVial(2);
                }
                else
                {
                    nMaxVialNo = SILRack.GetMaxVial(69);
                }
            }

            return nMaxVialNo;

        }

        /// <summary>
        /// When RackOrder is 0, trays pair up as 1 and 2 on rack L, 3 and 4 on M, and 5 and 6 on R.
        /// Any other RackOrder cycles L, M, R, so 1 and 4 are L, 2 and 5 are M, and 3 and 6 are R.
        /// For example, tray 4 is rack M when RackOrder is 0 and rack L otherwise.
        /// </summary>
        private int GetMaxVialNo_30ACMP(int trayNo)
        {
            if (_configData == null || _methodData == null)
            {
                return 0;
            }

            // SIL-30ACMP の ラック情報はトレイ×3 と、ラック×2(L,M,R)

            int nMaxVialNo = 0;
            if (_methodData.CheckRackInAnalysis)
            {
                if (_configData.RackOrder == 0)
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            // Method data stores a plate type, which SILUtil.GetRackCode_30ACMP
                            // turns into the rack code that SILRack expects.
                            nMaxVialNo = SILRack.GetMaxVial(
                                SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateL));
                            break;
                        case 3:
                        case 4:
                            nMaxVialNo = SILRack.GetMaxVial(
                                SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateM));
                            break;
                        case 5:
                        case 6:
                            nMaxVialNo = SILRack.GetMaxVial(
                                SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateR));
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            nMaxVialNo = SILRack.GetMaxVial(
                                SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateL));
                            break;
                        case 2:
                        case 5:
                            nMaxVialNo = SILRack.GetMaxVial(
                                SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateM));
                            break;
                        case 3:
                        case 6:
                            nMaxVialNo = SILRack.GetMaxVial(
                                SILUtil.GetRackCode_30ACMP(_methodData.InjectionSettings.RackPlateR));
                            break;
                        default:
                            break;
                    }
                }
            }
            else if (_statusData != null)
            {
                int nRackCode = 0;
                if (_configData.RackOrder == 0)
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            nRackCode = _statusData.RackL_Code;
                            break;
                        case 3:
                        case 4:
                            nRackCode = _statusData.RackM_Code;
                            break;
                        case 5:
                        case 6:
                            nRackCode = _statusData.RackR_Code;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            nRackCode = _statusData.RackL_Code;
                            break;
                        case 2:
                        case 5:
                            nRackCode = _statusData.RackM_Code;
                            break;
                        case 3:
                        case 6:
                            nRackCode = _statusData.RackR_Code;
                            break;
                        default:
                            break;
                    }
                }
                
                if (nRackCode == 252)
                {
                    nRackCode = 85;   // -1表示なら Rack-030 扱いとしておく
                }
                nMaxVialNo = SILRack.GetMaxVial(nRackCode);
            }
            else
            {   // データなしの場合は、Rack-030 が使われるものとする
                nMaxVialNo = SILRack.GetMaxVial(85);
            }
            
            return nMaxVialNo;
        }

        /// <summary>
        /// 指定されたバイアル番号が有効かどうか検証する
        /// </summary>
        /// <param name="trayNo">トレイ番号 0を指定すればオートメソッド</param>
        /// <param name="vialNo">バイアル番号。0以下にするとエラー</param>
        /// <returns>trueなら有効なトレイ番号・バイアル番号</returns>
        public bool ValidateVial(int trayNo, int vialNo)
        {
            // Only negative numbers are rejected here; vial 0 reaches the capacity checks below.
            if (trayNo < 0 || vialNo < 0)
            {
                return false;
            }
            // The auto tray accepts any vial up to 10 without looking at rack data.
            if (trayNo == 0)
            {   // オートメソッド
                if (vialNo > 10) { return false; }
                return true;
            }

            // This SIL30ACMP path reads _configData without a null check, so Config must be set
            // before calling this overload.
            if (_configData.Model == EnumSamplerType.SIL30ACMP)
            {
                return ValidateVial_30ACMP(trayNo, vialNo);
            }            

            // The rack code is taken from status data first and method data second, which is the
            // reverse of MaxTrayNo. With neither source, it is 72 with the changer and 69 without.
            int nRackCode = 0;
            if (this._statusData != null) {
                nRackCode = this._statusData.RackCode;
            } else if (this._methodData.CheckRackInAnalysis) {
                nRackCode = this._methodData.SamplerRack;
            } else if (this._configData.UseRackChanger) {
                nRackCode = 72;
            } else {
                nRackCode = 69;
            }

            // The tray limit comes from MaxTrayNo, so it follows MaxTrayNo's method-first rule
            // even when the rack code above came from status.
            int nMaxTrayNo = this.MaxTrayNo;
            if (trayNo < 0 || nMaxTrayNo < trayNo)
            {
                return false;
            }
            
            // Stack code 2 is used when neither status nor method rack checking gives a stack.
            // Trays above 9 all map to stack D; MaxTrayNo has already capped trays at 12.
            if (this._configData.UseRackChanger && nRackCode == 72) {
                // Available Rack Changer の場合
                int nRackCodeInStack = 2;
                if (this._statusData != null)
                {
                    if (trayNo <= 3)
                    {
                        nRackCodeInStack = this._statusData.StackA_Code;
                    }
                    else if (trayNo <= 6)
                    {
                        nRackCodeInStack = this._statusData.StackB_Code;
                    }
                    else if (trayNo <= 9)
                    {
                        nRackCodeInStack = this._statusData.StackC_Code;
                    }
                    else
                    {
                        nRackCodeInStack = this._statusData.StackD_Code;
                    }
                } else if(_methodData.CheckRackInAnalysis)
                {
                    if (trayNo <= 3)
                    {
                        nRackCodeInStack = this._methodData.ChangerStackA;
                    }
                    else if (trayNo <= 6)
                    {
                        nRackCodeInStack = this._methodData.ChangerStackB;
                    }
                    else if (trayNo <= 9)
                    {
                        nRackCodeInStack = this._methodData.ChangerStackC;
                    }
                    else
                    {
                        nRackCodeInStack = this._methodData.ChangerStackD;
                    }
                }
                
                if (vialNo > SILRack.GetChangerRackMaxVial(nRackCodeInStack))
                {
                    return false;
                }
            } else
            {
                // Without the changer, every tray is checked against the capacity of the same
                // rack.
                if ( vialNo > SILRack.GetMaxVial(nRackCode))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 指定されたバイアル番号が有効かどうか検証する。
        /// SIL-30ACMP 向けのロジック。
        /// </summary>
        /// <param name="trayNo">トレイ番号 0を指定すればオートメソッド</param>
        /// <param name="vialNo">バイアル番号。0以下にするとエラー</param>
        /// <returns>trueなら有効なトレイ番号・バイアル番号</returns>
        private bool ValidateVial_30ACMP(int trayNo, int vialNo)
        {
            // For SIL30ACMP, MaxTrayNo is 6 when config and method data are set, so trays 1 to 6
            // pass this check.
            if (trayNo < 0 || MaxTrayNo < trayNo)
            {
                return false;
            }

            // A rack code of 252 means no rack has been found yet. It remains 252 when status is
            // null, and also when status itself reports 252; either way the method data or the
            // default takes over below.
            int nRackCode = 252;
            if (_statusData != null)
            {
                if (_configData.RackOrder == 0)
                {
                    // ラック正方向
                    switch (trayNo)
                    {
                        case 1:
                        case 2:
                            nRackCode = _statusData.RackL_Code;
                            break;
                        case 3:
                        case 4:
                            nRackCode = _statusData.RackM_Code;
                            break;
                        case 5:
                        case 6:
                            nRackCode = _statusData.RackR_Code;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // ラック逆方向
                    switch (trayNo)
                    {
                        case 1:
                        case 4:
                            nRackCode = _statusData.RackL_Code;
                            break;
                        case 2:
                        case 5:
                            nRackCode = _statusData.RackM_Code;
                            break;
                        case 3:
                        case 6:
                            nRackCode = _statusData.RackR_Code;
                            break;
                        default:
                            break;
                    }
                }
            }

            // ステータスによる結果が -1 なら　Rack-030 扱いとしておく
            if (nRackCode == 252)
            {
                // Uses the same tray-to-rack mapping as the status branch, but reads the plate
                // type from method data and converts it to a rack code.
                if (_methodData.CheckRackInAnalysis)
                {
                    NeedleStrokeStackData.EnumPlateType rackType = default(NeedleStrokeStackData.EnumPlateType);
                    if (_configData.RackOrder == 0)
                    {
                        // ラック正方向
                        switch (trayNo)
                        {
                            case 1:
                            case 2:
                                rackType = _methodData.InjectionSettings.RackPlateL;
                                break;
                            case 3:
                            case 4:
                                rackType = _methodData.InjectionSettings.RackPlateM;
                                break;
                            case 5:
                            case 6:
                                rackType = _methodData.InjectionSettings.RackPlateR;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // ラック逆方向
                        switch (trayNo)
                        {
                            case 1:
                            case 4:
                                rackType = _methodData.InjectionSettings.RackPlateL;
                                break;
                            case 2:
                            case 5:
                                rackType = _methodData.InjectionSettings.RackPlateM;
                                break;
                            case 3:
                            case 6:
                                rackType = _methodData.InjectionSettings.RackPlateR;
                                break;
                            default:
                                break;
                        }
                    }
                    nRackCode = SILUtil.GetRackCode_30ACMP(rackType);
                }
                else
                {
                    nRackCode = 85;
                }
            }

            if (vialNo > SILRack.GetMaxVial(nRackCode))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 指定された注入量の有効性を検証する
        /// </summary>
        /// <param name="volume">注入量</param>
        /// <param name="errorMessage">検証失敗の場合のエラーメッセージ</param>
        /// <returns>検査をパスすれば true。失敗なら false</returns>
        internal bool ValidateVolume(
            double volume,
            out string errorMessage)
        {
            // The message stays empty on success. It is also empty when config or method data is
            // missing, even though the call then returns false.
            errorMessage = string.Empty;
            if (this._configData == null || this._methodData == null)
            {
                return false;
            }

            // 悲しいことに浮動小数点による比較がツラスギル。
            // コンベンション等の前提に違反しない小ささで丸めておいて、10進数にて比較することにより、誤判定を防ぐ。
            decimal d = decimal.Round((decimal)volume, 1);
            // The check runs after rounding, so 0.06 passes as 0.1 while 0.04 fails as 0.0.
            if (d < 0.1M)
            {
                // 最小値は常に 0.1
                errorMessage = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                return false;
            }

            // 最大値
            decimal maxVolume;
            // In loop injection the ceiling is the valve loop volume. When LoopInjectionType is 1,
            // the volume must equal that ceiling exactly, and the granularity check below is
            // skipped.
            if (this._configData.InjectionType == ConfigData.EnumInjectionType.Loop)
            {
                maxVolume = decimal.Round((decimal)this._configData.ValveLoopVolume, 1);
                if (_methodData.LoopInjectionType == 1)
                {
                    // エグザクトモードは注入量は1種類
                    if (d != maxVolume)
                    {
                        errorMessage = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                        return false;
                    }
                    return true;    // エグザクトなら以降の検証はスキップOK
                }
            }
            else
            {
                maxVolume = decimal.Round((decimal)this._configData.MaximumInjectionVolume, 1);
            }

            // 最大値
            if (d > maxVolume)
            {
                errorMessage = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                return false;
            }

            // 10割りの端数
            decimal decThreshold = 10.0M;
            // At or above the threshold, only whole numbers are allowed. The threshold is 1.0 for
            // 20A models and 10.0 for all others. For example, 1.5 fails on a 20A model, while on
            // others 9.5 passes and 15.5 fails. Below the threshold, one decimal place is allowed.
            if (ConfigData.Is30A(this._configData.Model))
            {
                decThreshold = 10.0M;
            }
            else if (ConfigData.Is20A(this._configData.Model))
            {
                decThreshold = 1.0M;
            }
            else
            {
                decThreshold = 10.0M;
            }

            if (d >= decThreshold)
            {
                if (d != decimal.Floor(d))
                {
                    errorMessage = string.Format(Properties.Resources.ErrorMessage_ValidateInjectionVolume, this.ValidVolumeRange);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 注入量の指定可能な値を文字列で返す
        /// </summary>
        internal string ValidVolumeRange
        {
            get
            {
                // Returns an empty string when data is missing, so the error messages built from
                // this property then show no range.
                if (this._configData == null || this._methodData == null)
                {
                    return string.Empty;
                }

                double dblMaxVolume;
                string patternValidNumbers = string.Empty;
                // 表記可能な最小最大を容量の表示させる
                if (_configData.InjectionType == ConfigData.EnumInjectionType.Loop)
                {
                    dblMaxVolume = this._configData.ValveLoopVolume;
                    // In exact loop mode, the range is a single value shown at both ends. For
                    // example, a 20 loop gives "20 - 20".
                    if (_methodData.LoopInjectionType == 1)
                    {
                        patternValidNumbers = "{0} - {0}";
                    }
                }
                else
                {
                    dblMaxVolume = this._configData.MaximumInjectionVolume;
                }

                // Shows the same granularity rules that ValidateVolume enforces. With a maximum of
                // 50, a non-20A model gives "0.1 - 9.9, 10 - 50" and a 20A model gives "0.1 - 0.9,
                // 1 - 50". A maximum below 10 gives "0.1 - {0}" instead.
                if (patternValidNumbers == string.Empty)
                {
                    patternValidNumbers = "0.1 - 9.9, 10 - {0}";
                    if (ConfigData.Is20A(this._configData.Model))
                    {
                        patternValidNumbers = "0.1 - 0.9, 1 - {0}";
                    }
                    if (dblMaxVolume < 10)
                    {
                        patternValidNumbers = "0.1 - {0}";
                    }
                }

                // 表示用フォーマットの切り替え
                string strFormat;
                // Maxima below 10 are shown with one decimal place and larger ones with none. For
                // example, 5 becomes "5.0" and 50 becomes "50".
                if (dblMaxVolume < 10)
                {
                    strFormat = "F1";
                }
                else
                {
                    strFormat = "F0";
                }


                return string.Format(patternValidNumbers, dblMaxVolume.ToString(strFormat));
            }
        }
    }
}
