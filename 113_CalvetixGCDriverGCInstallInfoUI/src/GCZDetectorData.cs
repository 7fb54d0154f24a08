/*
 * Holds the settings for one detector port: the detector type and the connector positions of its
 * heater, preheater and front and rear APC flows. It also answers which optional parts fit that
 * setup. The port is given at construction and can be changed later. The other fields keep their
 * default enum value until they are set.
 */
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
    public class GCZDetectorData
	{
        // ウエット側取付けポート
        private DetNo _detPort;

        public DetNo DetectorPort
        {
            get { return _detPort; }
            set { _detPort = value; }
        }

        // ウエット側 検出器の種類
        private Det_ID _detectorType;

        public Det_ID DetectorType
        {
            get { return _detectorType; }
            set { _detectorType = value; }
        }

        // ウエット側 ヒータコネクタ位置（カラムオーブン定温時使用）
        private HeaterPort _heaterPort;

        public HeaterPort HeaterPort
        {
            get { return _heaterPort; }
            set { _heaterPort = value; }
        }

        // ウエット側 プリヒータコネクタ位置
        private HeaterPort _preheaterPort;

        public HeaterPort PreheaterPort
        {
            get { return _preheaterPort; }
            set { _preheaterPort = value; }
        }

        // ウエット側 全面APCフローコネクタ位置
        private DetAPCNo _detAPCNo;

        public DetAPCNo DetAPCNo
        {
            get { return _detAPCNo; }
            set { _detAPCNo = value; }
        }

        // ウエット側 リヤAPCフローコネクタ位置
        private DetAPCNo _detAPCRNo;

        public DetAPCNo DetAPCRNo
        {
            get { return _detAPCRNo; }
            set { _detAPCRNo = value; }
        }

        public GCZDetectorData(DetNo port)
        {
            this._detPort = port;
        }

        /// <summary>
        /// ウエット側にデュアルディテクタAPC用のオプション基板の搭載が可能か
        /// </summary>
        /// <returns></returns>
        public bool IsDualDetAPCAvailable()
        {
			//現状デュアルAPCはFIDFIDのみしかない検出器構成なので
			//今後デュアルAPCを搭載する機種が出てきたら追加していく
			return false;
		}

		/// <summary>
		/// ウエット側にプレヒータの搭載が可能か
		/// </summary>
		/// <returns></returns>
		public bool IsPreheaterAvailable()
		{
			// Only the two TCD variants take a preheater. For example, a detector type of TCD_S
			// yields true, and any other value yields false.
			return (this._detectorType == Det_ID.TCD_L) || (this._detectorType == Det_ID.TCD_S);
		}

	}
}
