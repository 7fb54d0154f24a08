using System;
using System.Collections.Generic;

namespace Calvetix.TalleDex.InjFlow2
{
    /// <summary> 水素炎非スプリット/非スプリットレス計算クラス
    /// </summary>
    public class NonAPCFlowCalculator
    {

        #region フィールド

        /// <summary>
        /// Total flow to split across the parallel restrictors; the unit is whatever the caller
        /// uses, and the split results use the same unit.
        /// </summary>
        private float _colFlow;          //カラム流量
        private float _colLength;        //カラム長さ
        private float _colDiameter;      //カラム内径
        private float _colFilmThick;     //カラム液膜厚

        /// <summary>
        /// These lists are cleared and refilled on every SetRestrictInfo call.
        /// </summary>
        private List<float> _lResLength;         // 抵抗管長さ
        private List<float> _lResDiameter;       // 抵抗管内径
        private List<float> _lResR;              // 抵抗値
        private float _combinedR; 		        // 並列回路の合成抵抗値

        #endregion

        #region プロパティ

        /// <summary> カラム流量
        /// </summary>
        public float ColFlow
        {
            set{ _colFlow = value;}
            get{ return _colFlow; }
        }
        /// <summary> AFTリターンフローのチャンネル番号の最大値
        /// </summary>
        private static readonly int AFT_Max_Ch = 3;

        #endregion
        /*********************************************************
         * 関数名 ： NonAPCFlowCalculator
         * 機能   ： コンストラクタ
         * 引数   ： なし
         * 返り値 ： なし
         ********************************************************/
        public NonAPCFlowCalculator()
        {
            _colFlow = 0.0f;
            _colLength = 0.0f;
            _colDiameter = 0.0f;
            _colFilmThick = 0.0f;

            _lResLength = new List<float> { };
            _lResDiameter = new List<float> { };
            _lResR = new List<float> { };
            _combinedR = 0.0f;
        }

        /*********************************************************
        * 関数名 ： SetColumnInfo
        * 機能   ： カラム情報の設定
        * 引数   ： length ： カラム長さ[m]
        *           diameter ： カラム内径[mm]
        *           filmThick ： カラム液膜厚[μm]
        * 返り値 ： 計算成功： true,計算失敗： false
        ********************************************************/
        public bool SetColumnInfo(float length, float diameter, float filmThick)
        {
            // Returns false without changing anything when the column data is invalid.
            if ( (0.0f >= length) || (0.0f >= diameter) || (0.0f > filmThick) )
            {
                return false;
            }
            this._colLength = length;
            this._colDiameter = diameter;
            this._colFilmThick = filmThick;

            return true;
        }

        /*********************************************************
        * 関数名 ： SetRestrictInfo
        * 機能   ： 抵抗値の計算
        * 引数   ： lfLength ： 各抵抗管の長さ[m]
        *           lfDiameter ： 各抵抗管の内径[mm]
        * 返り値 ： なし
        ********************************************************/
        public void SetRestrictInfo(List<float> lfLength, List<float> lfDiameter)
        {
            float ffRCombined = 0.0f; 		// 集合用 

            this._lResLength.Clear();
            this._lResDiameter.Clear();
            this._lResR.Clear();

            // 抵抗管抵抗計算
            for (int ii = 0; ii < lfLength.Count; ii++)
            {
                // The lists were cleared above, so Insert at ii appends the entries in order.
                this._lResLength.Insert(ii, lfLength[ii]);
                this._lResDiameter.Insert(ii, lfDiameter[ii]);
                
                // lfDiameter must have at least as many entries as lfLength.
                float ffRes = this.CalcResR(_lResLength[ii], _lResDiameter[ii]);
                this._lResR.Insert(ii, ffRes);
            }

            for ( int ii = 0; ii < lfLength.Count; ii++)
            {
                // Parallel combination: 1/R = sum of 1/Ri; R1 = R2 = 2 gives 1. A zero-length tube
                // gives Ri = 0 and an infinite term.
                ffRCombined = ffRCombined + (float)(1.0f / _lResR[ii]);
            }
            // An empty list leaves ffRCombined at 0, so _combinedR becomes infinity.
            this._combinedR = (float)(1.0f / ffRCombined);
            
        }

        /*********************************************************
         * 関数名 ： CalcRestrictFlow
         * 機能   ： 各chの流量計算
         * 引数   ： ch ： チャンネル番号
         * 返り値 ： 流量
         ********************************************************/
        public float CalcRestrictFlow(int ch)
        {
            // 引数から配列格納時のインデックスに変更
            if(0 >= ch)
            {
				return 0.0f;
			}
			// ch is 1-based; a ch beyond the stored count throws from the list indexer.
			int index = ch - 1;
			//抵抗値計算結果を基にカラム流量を算出
			return (float)(this._colFlow * this._combinedR / this._lResR[index]);
        }
        /*********************************************************
         * 関数名 ： CalcColumnCorrectionLength
         * 機能   ： AFTリターンフロー用カラム補正長さ計算
         * 引数   ： なし
         * 返り値 ： 計算した補正長さ
         ********************************************************/
        public float CalcColumnCorrectionLength()
        {
            float ffColCorrec = 0.0f;

            // 内径/#Lambda
            ffColCorrec = (float)(Math.Pow((this._colDiameter - 2.0f * this._colFilmThick * 0.001), 4) * this._combinedR);

            return ffColCorrec;
        }

        /*********************************************************
         * 関数名 ： CalcResR
         * 機能   ： 抵抗値計算
         * 引数   ： length ： 長さ[m]
         *           diameter ： 内径[mm]
         * 返り値 ： 抵抗値[E8 Pa*S*D^-3]
         ********************************************************/
        private float CalcResR(float length, float diameter)
        {
            // Poiseuille-type length/d^4; diameter 0.1 mm with length 1 m gives 10000.
            return (float)(length / Math.Pow(diameter, 4));
        }



    }
}
