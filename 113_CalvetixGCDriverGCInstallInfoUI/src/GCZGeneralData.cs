using System;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>
    /// General data for GC-2010Plus
    /// </summary>
    public class GCZGeneralData
    {
        #region Field

        /// <summary>
        /// The version strings start empty rather than null, so they can be shown before any values
        /// are loaded.
        /// </summary>
        private string _gcRomVer = string.Empty;
        private string _gcSerialNo = string.Empty;
        private string _aoc1RomVer = string.Empty;
        private string _aoc2RomVer = string.Empty;
        private string _samplerRomVer = string.Empty;
        private bool _crgOven;
        private bool _crgInj2;
        private HPC _he1;
        private HPC _he2;
        private PRGInst _relays;
        /// <summary>
        /// Defaults to the Normal (350) setting until another ECD limit is assigned.
        /// </summary>
        private ECDMaxTempSetting _ecdMaxTemp = ECDMaxTempSetting.Normal;
        /// <summary>
        /// Defaults to 970.0 until set. The setter accepts any float and does not check its range.
        /// </summary>
        private float _maxPressure = 970.0f;

        #endregion

        #region Properties

        /// <summary>
        /// GC ROM ver.
        /// </summary>
        public string GCROMVersion
        {
            get { return _gcRomVer; }
            set { _gcRomVer = value; }
        }

        /// <summary>
        /// Serial number of the GC; starts empty like the version strings.
        /// </summary>
        public string GCSerialNo
        {
            get { return _gcSerialNo; }
            set { _gcSerialNo = value; }
        }

        /// <summary>
        /// AOC1 ROM ver.
        /// </summary>
        public string AOC1ROMVersion
        {
            get { return _aoc1RomVer; }
            set { _aoc1RomVer = value; }
        }

        /// <summary>
        /// AOC2 ROM ver.
        /// </summary>
        public string AOC2ROMVersion
        {
            get { return _aoc2RomVer; }
            set { _aoc2RomVer = value; }
        }

        /// <summary>
        /// SAMPLER ROM ver.
        /// </summary>
        public string SamplerROMVersion
        {
            get { return _samplerRomVer; }
            set { _samplerRomVer = value; }
        }

        /// <summary>
        /// Is CRG column oven?
        /// </summary>
        public bool CRGColumnOven
        {
            get { return _crgOven; }
            set { _crgOven = value; }
        }

        /// <summary>
        /// Is CRG IJ-2 port?
        /// </summary>
        public bool CRGINJ2
        {
            get { return _crgInj2; }
            set { _crgInj2 = value; }
        }

        /// <summary>
        /// Heater settings of HPCHe1
        /// </summary>
        public HPC He1
        {
            // Holds whatever was assigned and applies no validation.
            get { return _he1; }
            set { _he1 = value; }
        }

        /// <summary>
        /// Heater settings of HPCHe2
        /// </summary>
        public HPC He2
        {
            get { return _he2; }
            set { _he2 = value; }
        }

        /// <summary>
        /// Relay boxes Setting of PRG-1, PRG-2
        /// </summary>
        public PRGInst Relays
        {
            // Covers both relay boxes, PRG-1 and PRG-2, in one value.
            get { return _relays; }
            set { _relays = value; }
        }

        /// <summary>
        /// Max temp. of ECD detector
        /// </summary>
        public ECDMaxTempSetting ECDMaxTemp
        {
            get { return _ecdMaxTemp; }
            set { _ecdMaxTemp = value; }
        }

        /// <summary>
        /// Max. pressure of INJ port.
        /// </summary>
        public float MaxPressure
        {
            get { return _maxPressure; }
            set { _maxPressure = value; }
        }

        #endregion
    }
}
