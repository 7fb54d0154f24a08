/*
 * Reads and writes the two line assignments held in an IConfiguration and treats them as bit
 * flags. AttachedTo exposes their bitwise OR and, when set, decides which of Line1 and Line2
 * changes by testing how many bits each differs from the new value by. InstrumentInfo turns a line
 * value into a localized label.
 */
using System;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.Configuration;

namespace Calvetix.ChromeleonGCDriver.Configuration
{
    public class CMLineConfig
    {
        #region メンバ変数
        private IConfiguration _config = null;
        #endregion

        #region コンストラクタ
        public CMLineConfig(IConfiguration config)
        {
            _config = config;
        }
        #endregion

        #region メソッド
        public Int64 GetLine1()
        {
            return _config.Line1;
        }
        public void UpdateLine1(Int64 line1ID)
        {
            _config.Line1 = line1ID;
        }

        public Int64 GetLine2()
        {
            return _config.Line2;
        }

        public void UpdateLine2(Int64 line2ID)
        {
            _config.Line2 = line2ID;
        }

        public Int64 AttachedTo
        {
            get
            {
                // Line values combine as bits, so Line1 of 1 and Line2 of 2 read as 3.
                return _config.Line1 | _config.Line2;
            }
            set
            {
                if ((_config.Line1 | _config.Line2) == value)
                {
                    return;
                }

                //LINE1, LINE2とも登録ラインがない場合はLINE1, LINE2に登録する。
                if (_config.Line1 == 0)
                {
                    // When Line1 is unset, both lines take the new value regardless of Line2.
                    _config.Line1 = value;
                    _config.Line2 = value;
                }
                else
                {//すでにラインに接続 - ラインが減ったか？
                    Boolean changed1, changed2;
                    changed1 = this.HasLineChanged(_config.Line1, value);
                    changed2 = this.HasLineChanged(_config.Line2, value);
                    if (changed1 && (!changed2))//LINE1が減った。→LINE1-(以前選択していないラインNo)へLINE1を登録
                    {
                        // Example: Line1 is 1, Line2 is 2 and the new value is 2. Line1 differs in
                        // two bits and Line2 in none, so temp is 2 - 2 = 0 and Line1 becomes 2,
                        // leaving both lines on 2.
                        Int64 temp = value - _config.Line2;
                        _config.Line1 = temp == 0 ? value : temp;
                    }
                    else if (!changed1)//LINE2が減った。→LINE2-(以前選択していないラインNo)へLINE2を登録
                    {
                        // Line2 changes only when Line1 differs from the new value by at most one
                        // bit while Line2 differs by more than one.
                        if (changed2)
                        {
                            Int64 temp = value - _config.Line1;
                            _config.Line2 = temp == 0 ? value : temp;
                        }
                    }


                }
            }
        }

        /// <summary>
        /// Returns an empty string when Line1 is not positive or the value matches neither line.
        /// The both-lines label takes precedence when the two lines are equal.
        /// </summary>
        public string InstrumentInfo(Int64 Instrument)
        {
            string instrumentID = string.Empty;

            if (_config.Line1 > 0)
            {
                if (Instrument == _config.Line1 && _config.Line1 == _config.Line2)
                {
                    instrumentID = CMConfigResource.InstrumentInfo_BothLine;
                }
                else if (Instrument == _config.Line1)
                {
                    instrumentID = CMConfigResource.InstrumentInfo_Line1;
                }
                else if (Instrument == _config.Line2)
                {
                    instrumentID = CMConfigResource.InstrumentInfo_Line2;
                }
            }

            return instrumentID;
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// ラインの接続チェック
        /// </summary>
        /// <param name="currentLineValue"></param>
        /// <param name="newAllValue"></param>
        /// <returns>true:減った</returns>
        private Boolean HasLineChanged(Int64 currentLineValue, Int64 newAllValue)
        {
            // Returns true only when the two values differ in more than one bit, since the XOR's
            // base-2 logarithm is whole for a single bit. For 1 and 2 the XOR is 3 and log2 is
            // about 1.58, so the result is true; a negative XOR gives NaN and returns false.
            Int64 returnValue = currentLineValue ^ newAllValue;
            if (returnValue == 0)
            {
                return false;
            }
            double testValue = System.Convert.ToDouble(returnValue);
            double result = System.Math.Log(testValue, 2);

            double os = System.Math.Abs(result - System.Math.Floor(result));
            return (os > 0.0000001);
        }

        public bool IsDefault()
        {
            return this._config.IsDefault;
        }
        #endregion
    }
}
