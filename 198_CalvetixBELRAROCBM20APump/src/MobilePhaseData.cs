/*
 * Holds the settings for four solvent lines, A to D. Each line has a capacity and a name, and one
 * remaining-liquid alarm level is shared by all four lines. The class is Serializable and is used
 * as an element of the mobile-phase settings list.
 */
using System;

namespace Calvetix.BELRARO.CBM20A.Pump
{
    /// <summary>
    /// 移動相ソルベントデータクラスです
    /// </summary>
    [Serializable]
    public class MobilePhaseData
    {
        // 各ソルベントサーバー容量
        private int _setVolumeA;
        private int _setVolumeB;
        private int _setVolumeC;
        private int _setVolumeD;

        // 液残量アラームレベル
        private int _alarmLevel;

        #region プロパティ
        /// <summary>ソルベントサーバーA容量</summary>
        public int SetVolumeA
        {
            // Every property reads and writes its backing field directly with no range check.
            // Zero, negative or any other int is stored as given, and limits or units are left to
            // callers.
            get { return _setVolumeA; }
            set { _setVolumeA = value; }
        }

        /// <summary>ソルベントサーバーB容量</summary>
        public int SetVolumeB
        {
            get { return _setVolumeB; }
            set { _setVolumeB = value; }
        }

        /// <summary>ソルベントサーバーC容量</summary>
        public int SetVolumeC
        {
            get { return _setVolumeC; }
            set { _setVolumeC = value; }
        }

        /// <summary>ソルベントサーバーD容量</summary>
        public int SetVolumeD
        {
            get { return _setVolumeD; }
            set { _setVolumeD = value; }
        }

        /// <summary> 液残量アラームレベル </summary>
        public int AlarmLevel
        {
            // A single alarm level applies to all four reservoirs; there is no separate level per
            // line.
            get { return _alarmLevel; }
            set { _alarmLevel = value; }
        }

        /// <summary>ソルベント名A</summary>
        public string SolventNameA
        {
            // The name properties are backed by fields declared at the end of the class. A name
            // stays null until it is set.
            get { return _solventNameA; }
            set { _solventNameA = value; }
        }

        /// <summary>ソルベント名B</summary>
        public string SolventNameB
        {
            get { return _solventNameB; }
            set { _solventNameB = value; }
        }

        /// <summary>ソルベント名C</summary>
        public string SolventNameC
        {
            get { return _solventNameC; }
            set { _solventNameC = value; }
        }

        /// <summary>ソルベント名D</summary>
        public string SolventNameD
        {
            get { return _solventNameD; }
            set { _solventNameD = value; }
        }

        // ソルベント名A
        private string _solventNameA;
        // ソルベント名B
        private string _solventNameB;
        // ソルベント名C
        private string _solventNameC;
        // ソルベント名D
        private string _solventNameD;

        #endregion
    }
}
