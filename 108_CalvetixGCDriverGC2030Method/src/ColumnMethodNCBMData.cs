using Calvetix.GCInfrastructureServices;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// カラムの情報を格納するクラス
    /// </summary>
    public class ColumnMethodNCBMData
    {
        /// <summary>
        /// カラムの種別。
        /// </summary>
        private ColumnType _columnType;
        /// <summary>
        /// カラムの長さ。
        /// </summary>
        private float _length;
        /// <summary>
        /// カラムの口径。
        /// </summary>
        private float _diameter;
        /// <summary>
        /// 液相厚。カラムが充填である場合は０で渡されます。
        /// </summary>
        private float _filmThickness;
        /// <summary>
        /// カラムの最高使用温度。單位は[℃]。
        /// </summary>
        private float _maxTemp;
        /// <summary>
        /// プレカラムが接続されているとき、長さを調整する値
        /// </summary>
        private float _adjDiffLength;

        /// <summary>
        /// カラムのパラメータ。
        /// </summary>
        /// <param name="columnType">カラムの種別。</param>
        /// <param name="length">カラムの長さ。</param>
        /// <param name="diameter">カラムの口径。</param>
        /// <param name="filmThickness">液相厚。カラムが充填である場合は０で渡されます。</param>
        /// <param name="maxTemp">カラムの最高使用温度。單位は[℃]。</param>
        /// <param name="adjDiffLength">プレカラム接続時の長さを調整する値</param>
        public ColumnMethodNCBMData(ColumnType columnType, double length, double diameter, double filmThickness, double maxTemp, float adjDiffLength)
        {
            // The double inputs are narrowed to float, which is the precision the class stores.
            DoubleFloatConverter converter = new DoubleFloatConverter();
            _columnType = columnType;
            _length = converter.ToFloat(length);
            _diameter = converter.ToFloat(diameter);
            _filmThickness = converter.ToFloat(filmThickness);
            _maxTemp = converter.ToFloat(maxTemp);
            _adjDiffLength = adjDiffLength;
        }

        /// <summary>
        /// カラムのパラメータ。
        /// </summary>
        /// <param name="columnType">カラムの種別。</param>
        /// <param name="length">カラムの長さ。</param>
        /// <param name="diameter">カラムの口径。</param>
        /// <param name="filmThickness">液相厚。カラムが充填である場合は０で渡されます。</param>
        /// <param name="maxTemp">カラムの最高使用温度。單位は[℃]。</param>
        public ColumnMethodNCBMData(ColumnType columnType, float length, float diameter, float filmThickness, float maxTemp)
        {
            _columnType = columnType;
            _length = length;
            _diameter = diameter;
            _filmThickness = filmThickness;
            _maxTemp = maxTemp;
            // This overload has no pre-column adjustment, so the adjustment is 0.
            _adjDiffLength = 0;
        }

        /// <summary>
        /// カラムの種別を取得するプロパティ。
        /// </summary>
        public ColumnType ColumnType 
        {
            get { return _columnType; }
        }

        /// <summary>
        /// カラムの長さを取得するプロパティ
        /// </summary>
        public float Length
        {
            get { return _length; }
        }

        /// <summary>
        /// カラムの口径を取得するプロパティ。
        /// </summary>
        public float Diameter
        {
            get { return _diameter; }
        }

        /// <summary>
        /// 液相厚か直径を取得するプロパティ。
        /// </summary>
        public float FilmThickness 
        {
            get { return _filmThickness; }
        }

        /// <summary>
        /// カラムの最高使用温度を取得するプロパティ。
        /// </summary>
        public float MaxTemp
        {
            get { return _maxTemp; }
        }

        /// <summary>
        /// プレカラム接続時の長さを調整する値
        /// </summary>
        public float AdjDiffLength
        {
            get { return _adjDiffLength; }
        }
    }
}
