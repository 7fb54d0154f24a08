/*
 * Routes configuration calls to one of two back-end objects chosen by a mode value. Both
 * constructors cast what they are given to the GUC and GUMM interfaces and store either or both. A
 * failed cast is written to Trace and leaves that field null. Each member then checks _mode:
 * MODE_GUC goes to _gucConfig, and every other mode takes the else branch or is refused. Where a
 * wrapped call is inside a try, its exceptions are traced and swallowed, so the caller gets the
 * default or unchanged output values. GetParameter and SetParameter have no try, so their back-end
 * exceptions reach the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Calvetix.GCInfrastructureServices;

namespace Calvetix.TalleDex.GUC.CalvetixGC2.Tool
{
    /// <summary>
    /// GUX General Config class</summary>
    public class GUX_ConfigWrapper : IGUX_ConfigWrapper
    {
        /// <summary>GUC Mode</summary>
        public const int MODE_GUC = 1;
        /// <summary>GUMM Mode</summary>
        public const int MODE_GUMM = 2;
        /// <summary>GUC</summary>
        private IGUC_Config _gucConfig;
        /// <summary>GUMM</summary>
        private IGUMM_Config _gummConfig;
        /// <summary>IGUM-event</summary>
        private IGUM_Event _gum_event;

        /// <summary>Mode</summary>
        private short _mode;
        /// <summary>
        /// Read-only; _mode is assigned only by the constructors.
        /// </summary>
        public short Mode
        {
            get { return _mode; }
        }


        /// <summary>
        /// GUX constractor</summary>
        /// <remarks>
        /// <p>- Mode initialize</p>
        ///</remarks>
        private GUX_ConfigWrapper()
        {
            // Both public constructors chain here and then overwrite _mode with their own mode
            // argument, so this default is always replaced in the paths shown.
            _mode = MODE_GUC;
        }

        /// <summary>
        /// GUX constructor (IUnknown Interface mode)</summary>
        /// <param name="gucobj">GUC instance</param>
        /// <param name="gummobj">GUMM instance</param>
        /// <param name="mode">Mode</param>
        public GUX_ConfigWrapper(IntPtr gucobj, IntPtr gummobj, short mode)
            : this()
        {
            // A zero pointer skips the conversion and leaves _gucConfig null, which turns later
            // GUC-mode calls into no-ops or default results.
            if (IntPtr.Zero != gucobj)
            {
                object oGUC_Config;
                //CLR
                oGUC_Config = Marshal.GetObjectForIUnknown(gucobj);
                {
                    // GetObjectForIUnknown runs outside this try, so a failure there reaches the
                    // caller. Only a failed interface cast is traced, and it leaves the field
                    // null.
                    try
                    {
                        _gucConfig = (IGUC_Config)oGUC_Config;
                    }
                    catch (Exception ex)
                    {
                        string msg = ex.ToString();
                        Trace.WriteLine(msg);
                    }
                }

            }

            // This check does not depend on mode, so both back ends can be stored at once even
            // though each call uses only one of them.
            if (IntPtr.Zero != gummobj)
            {
                object oGUMM_Config;
                //CLR
                oGUMM_Config = Marshal.GetObjectForIUnknown(gummobj);
                {
                    try
                    {
                        _gummConfig = (IGUMM_Config)oGUMM_Config;
                    }
                    catch (Exception ex)
                    {
                        string msg = ex.ToString();
                        Trace.WriteLine(msg);
                    }
                }
            }
            // The mode is stored without validation. Any value other than MODE_GUC (1) takes the
            // else branches. For example, mode 3 sends GetParameter to _gummConfig, but the
            // members that test for MODE_GUMM (2) return their defaults.
            _mode = mode;
        }

        /// <summary>
        /// GUX constructor (object mode)</summary>
        /// <param name="gucconfig">GUC instance</param>
        /// <param name="gummobj">GUMM instance</param>
        /// <param name="mode">Mode</param>
        public GUX_ConfigWrapper(object gucconfig, object gummobj, short mode)
            : this()
        {
            // The object is cast directly with no COM pointer conversion. An object that does not
            // implement the interface is traced and leaves the field null.
            if (gucconfig != null)
            {
                try
                {
                    _gucConfig = (IGUC_Config)gucconfig;
                }
                catch (Exception ex)
                {
                    string msg = ex.ToString();
                    Trace.WriteLine(msg);
                }
            }

            if (gummobj != null)
            {
                try
                {
                    _gummConfig = (IGUMM_Config)gummobj;
                }
                catch (Exception ex)
                {
                    string msg = ex.ToString();
                    Trace.WriteLine(msg);
                }
            }
            _mode = mode;
        }


        #region IGUX_ConfigWrapper メンバ

        /// <summary>
        /// Get parameter.</summary>
        /// <param name="bstrParamID">parameter ID</param>
        /// <param name="pvtValue">parameter value</param>
        public void GetParameter(string bstrParamID, ref object pvtValue)
        {
            // No try here, so exceptions from either back end reach the caller. If the chosen
            // config is null, pvtValue keeps whatever the caller passed in.
            if (MODE_GUC == _mode)
            {
                if (_gucConfig != null)
                {
                    _gucConfig.GetParameter(bstrParamID, out pvtValue);
                }
            }
            else
            {
                if (_gummConfig != null)
                {
                    _gummConfig.GetParameter(bstrParamID, out pvtValue);
                }
            }
        }

        /// <summary>
        /// Set parameter.</summary>
        /// <param name="bstrParamID">parameter ID</param>
        /// <param name="vtValue">parameter value</param>
        public void SetParameter(string bstrParamID, object vtValue)
        {
            // When the selected config object is missing, the value is dropped without any error
            // or trace.
            if (MODE_GUC == _mode)
            {
                if (_gucConfig != null)
                {
                    _gucConfig.SetParameter(bstrParamID, vtValue);
                }
            }
            else
            {
                if (_gummConfig != null)
                {
                    _gummConfig.SetParameter(bstrParamID, vtValue);
                }
            }
        }

        /// <summary>
        /// Parameter value check.</summary>
        /// <param name="bstrParamID">parameter ID</param>
        /// <param name="vtValue">parameter value</param>
        /// <param name="pbstrMsg">error message</param>
        public void IsParamValid(string bstrParamID, object vtValue, ref string pbstrMsg)
        {
            // If the selected config is null, pbstrMsg keeps the caller's value, so callers cannot
            // tell a missing back end from a valid parameter.
            if (MODE_GUC == _mode)
            {
                if (_gucConfig != null)
                {
                    try
                    {
                        _gucConfig.IsParamValid(bstrParamID, vtValue, out pbstrMsg);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }
            }
            else
            {
                if (_gummConfig != null)
                {
                    try
                    {
                        _gummConfig.IsParamValid(bstrParamID, vtValue, out pbstrMsg);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }

                }
            }
        }

        /// <summary>
        /// GUC information acquisition.</summary>
        /// <param name="ppIGUD_ConfigInfo">GUC information</param>
        public void GetConfigInfo(out IGUD_ConfigInfo ppIGUD_ConfigInfo)
        {
            // Preset to null so the caller gets null when _gucConfig is missing.
            ppIGUD_ConfigInfo = null;
            if (MODE_GUC == _mode)
            {
                if (_gucConfig != null)
                {
                    try
                    {
                        _gucConfig.GetConfigInfo(out ppIGUD_ConfigInfo);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }
            }
            else
            {
                // In GUMM or any non-GUC mode this member throws rather than returning null,
                // unlike the members that only return defaults.
                throw new Exception("GetConfigInfo cannot be used");
            }

        }

        /// <summary>
        /// GetProvidedConfigInfo.</summary>
        /// <param name="ppIGUD_ConfigInfo">GUC config</param>
        public void GetProvidedConfigInfo(out IGUD_ConfigInfo ppIGUD_ConfigInfo)
        {
            ppIGUD_ConfigInfo = null;
            if (MODE_GUC == _mode)
            {
                if (_gucConfig != null)
                {
                    try
                    {
                        _gucConfig.GetProvidedConfigInfo(out ppIGUD_ConfigInfo);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }
            }
            else
            {
                throw new Exception("GetProvidedConfigInfo cannot be used");
            }

        }


        /// <summary>
        /// Parameter setting possible range acquisition</summary>
        /// <param name="bstrParamID">parameter ID</param>
        /// <param name="pnParamRangeMode">range mode</param>
        /// <param name="ppsaListValue">ListMode parameter value</param>
        /// <param name="ppsaMinMaxStepValue">StepMode parameter value</param>
        /// <param name="pvtXMLRange">XML range information</param>
        /// <param name="pvtDefault">default value</param>
        public void GetParamRange(string bstrParamID, ref short pnParamRangeMode, ref object[] ppsaListValue, ref object[] ppsaMinMaxStepValue, ref object pvtXMLRange, ref object pvtDefault)
        {
            // The ref outputs are not reset first, so they keep the caller's values when
            // _gucConfig is null.
            if (MODE_GUC == _mode)
            {
                if (_gucConfig != null)
                {
                    try
                    {
                        _gucConfig.GetParamRange(bstrParamID, out pnParamRangeMode, out ppsaListValue, out ppsaMinMaxStepValue, out pvtXMLRange, out pvtDefault);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }

            }
            else
            {
                throw new Exception("GetParamRange cannot be used");
            }
        }
        

        /// <summary>
        /// Connection destination information acquisition in GUX</summary>
        /// <param name="pbstrConnectInfo">Connection destination information</param>
        public void GetConnectInfo(ref string pbstrConnectInfo)
        {
            // pbstrConnectInfo is left as the caller passed it when _gucConfig is null; every
            // non-GUC mode throws below.
            if (MODE_GUC == _mode)
            {
                if (_gucConfig != null)
                {
                    try
                    {
                        _gucConfig.GetConnectInfo(out pbstrConnectInfo);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }
            }
            else
            {
                throw new Exception("GetConnectInfo cannot be used");
            }
        }

        /// <summary>
        /// Get All parameters (GUC Ver)</summary>
        /// <param name="ppIGUD_SystemParameter">get all parameters</param>
        public void GetAllParameters(out IGUD_SystemParameter ppIGUD_SystemParameter)
        {
            // Preset to null; this stays the result when the selected config is missing or no GUMM
            // item matches.
            ppIGUD_SystemParameter = null;

            if (MODE_GUC == _mode)
            {
                if (_gucConfig != null)
                {
                    try
                    {
                        _gucConfig.GetAllParameters(out ppIGUD_SystemParameter);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }

                }
            }
            else
            {
                // In the non-GUC path, the GUMM config info is searched for the system parameters
                // that belong to one item.
                if (_gummConfig != null)
                {
                    try
                    {
                        //first GUMMConfigInfo to IGUD_SystemParameter
                        IGUD_GUMMConfigInfo pGUMMConfigInfo = null;
                        _gummConfig.GetAllParameters(out pGUMMConfigInfo);

                        //make up IGUD_SystemParameter
                        if (pGUMMConfigInfo != null)
                        {
                            // Items are indexed from 1, so the loop runs from 1 to iCnt inclusive.
                            // A count of zero or less skips the loop and leaves the result null.
                            int iCnt = pGUMMConfigInfo.GetCount();
                            String strGumName = "";
                            String strKeyItem = "";
                            Int16 unitNo = 0;
                            //get gc config
                            for (int i = 1; i <= iCnt; i++)
                            {
                                // GetItem writes straight into the output parameter on each pass,
                                // so the value left after the loop belongs to the last item read.
                                // For example, with items (GC, unit 2) and (GC, unit 1), the loop
                                // stops at i = 2 with the second item's parameters.
                                pGUMMConfigInfo.GetItem(i, out strGumName, out unitNo, out ppIGUD_SystemParameter, out strKeyItem);
                                //GC No check
                                if (strGumName.CompareTo("GC") == 0 && 1 == unitNo)
                                {
                                    // The match keeps the parameters just read. The reset that
                                    // follows clears a non-matching item, so a list with no "GC"
                                    // unit 1 entry yields null.
                                    break;
                                }
                                //not 
                                ppIGUD_SystemParameter = null;
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Get All parameters (GUMM Ver)</summary>
        /// <param name="pIGUD_GUMMConfigInfo">get all parameters</param>
        public void GetAllParameters(out IGUD_GUMMConfigInfo pIGUD_GUMMConfigInfo)
        {
            pIGUD_GUMMConfigInfo = null;
            // Only an exact MODE_GUMM (2) continues. Every other mode, including unvalidated
            // values such as 3, returns null.
            if (MODE_GUMM != _mode)
            {
                return;
            }

            try
            {
                if (_gummConfig != null)
                {
                    _gummConfig.GetAllParameters(out pIGUD_GUMMConfigInfo);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }


        }

        /// <summary>
        /// comparison method</summary>
        /// <param name="nLevel">Specified level</param>
        /// <param name="pIGUD_SystemParameter">To compare setting value</param>
        /// <param name="strResult">value comparison result</param>
        /// <param name="unResult">comparison result</param>
        public void CompareConfigGUC(short nLevel, IGUD_SystemParameter pIGUD_SystemParameter, out string strResult, out uint unResult)
        {
            // Empty string and zero are returned on a mode mismatch, a missing config, or a traced
            // exception.
            strResult = "";
            unResult = 0u;

            // Only MODE_GUC compares through _gucConfig. CompareConfigGUMM covers MODE_GUMM, and
            // any other mode gets the defaults from both.
            if (MODE_GUC != _mode)
            {
                return;
            }

            if (_gucConfig != null)
            {
                try
                {
                    _gucConfig.CompareConfig(nLevel, pIGUD_SystemParameter, out strResult, out unResult);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }

        }

        /// <summary>
        /// comparison method</summary>
        /// <param name="nLevel">Specified level</param>
        /// <param name="pIGUD_GUMMConfigInfo">To compare setting value</param>
        /// <param name="strSummary">Check summary</param>
        /// <param name="strResult">value comparison result</param>
        /// <param name="unResult">comparison result</param>
        public void CompareConfigGUMM(short nLevel, IGUD_GUMMConfigInfo pIGUD_GUMMConfigInfo, out string strSummary, out string strResult, out uint unResult)
        {
            strSummary = "";
            strResult = "";
            unResult = 0u;

            // Only an exact MODE_GUMM reaches _gummConfig; other modes get the empty defaults set
            // above.
            if (MODE_GUMM != _mode)
            {
                return;
            }

            if (_gummConfig != null)
            {
                try
                {
                    _gummConfig.CompareConfig(nLevel, pIGUD_GUMMConfigInfo, out strSummary, out strResult, out unResult);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }

            }

        }

        /// <summary>
        /// IGUM_Event connotation.</summary>
        /// <param name="pIGUM_Event">Set IGUM_Event.</param>
        public void GetIGUM_Event(out IGUM_Event pIGUM_Event)
        {
            // Preset to null so that non-GUMM modes and missing back ends return null.
            pIGUM_Event = null;

            if (MODE_GUMM != _mode)
            {
                return;
            }

            // Lazy cache: the first GUMM-mode call tries to view _gummConfig as IGUM_Event with
            // "as". If that object does not implement it, the field stays null and the cast is
            // attempted again on the next call.
            if (_gum_event == null && _gummConfig != null)
            {
                _gum_event = _gummConfig as IGUM_Event;
            }

            // The cached value is returned, which may be null when _gummConfig is missing or is
            // not an IGUM_Event.
            pIGUM_Event = _gum_event;

        }

        #endregion
    }
}
