/*
 * Holds the bounds, defaults, precision and unit for injection position and volume. It turns them
 * into DDK integer and double types, or writes the defaults onto an inject handler. The
 * parameterless constructor keeps the field initializers: positions run from 0 to 32767 with
 * default 0, and volumes from 0 to 9999.9 with one decimal place, default 0 and an empty unit.
 * Nothing in this class compares a default against its range; the values go to the DDK exactly as
 * stored.
 */
using System;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;


namespace Calvetix.ChromeleonGCDriver.CMDriverProperty
{
    /// <summary>ポジション、ボリュームのDDK登録用雛形クラス
    /// </summary>
    public class PositionVolumeDDKTypeFactory
    {
        /// <summary>最小ポジション値
        /// </summary>
        private int _minPos;
        
        /// <summary>デフォルトポジション値
        /// </summary>
        private int _defaultPos;
        
        /// <summary>最大ポジション値
        /// </summary>
        private int _maxPos = Convert.ToInt32(Int16.MaxValue);
        
        /// <summary>最小ボリューム値
        /// </summary>
        private double _volumeMin;                        

        /// <summary>デフォルトボリューム値
        /// </summary>
        private double _defaultVolume;

        /// <summary>最大ボリューム値
        /// </summary>
        private double _volumeMax = 9999.9;

        /// <summary>表示桁数
        /// </summary>
        private int _decimalPlaces = 1;

        /// <summary>ボリューム単位
        /// </summary>
        private string _volumeUnit = string.Empty;
        

        /// <summary>コンストラクタ
        /// </summary>
        public PositionVolumeDDKTypeFactory()
        {
            
        }

        /// <summary>コンストラクタ
        /// </summary>
        /// <param name="minPos">最小ポジション値</param>
        /// <param name="maxPos">最大ポジション値</param>
        /// <param name="defaultPos">デフォルトポジション値</param>
        /// <param name="volumeMin">最小ボリューム値</param>
        /// <param name="volumeMax">最大ボリューム値</param>
        /// <param name="defaultVolume">デフォルトボリューム値</param>
        /// <param name="decimalPlacesVolume">ボリューム表示桁数</param>
        /// <param name="volumeUnit">ボリューム単位</param>
        public PositionVolumeDDKTypeFactory( int minPos, 
                                             int maxPos,
                                             int defaultPos,
                                             double volumeMin,
                                             double volumeMax,
                                             double defaultVolume,
                                             int decimalPlacesVolume,
                                             string volumeUnit )
        {
            // Each argument is stored unchanged, and no ordering of minimum, default and maximum
            // is checked here, so callers supply consistent values.
            this._minPos = minPos;
            this._maxPos = maxPos;
            this._defaultPos = defaultPos;
            this._volumeMin = volumeMin;
            this._volumeMax = volumeMax;
            this._defaultVolume = defaultVolume;
            this._decimalPlaces = decimalPlacesVolume;
            this._volumeUnit = volumeUnit;
        }

        /// <summary>ボリューム用DoubleTypeCreate
        /// </summary>
        /// <param name="ddkIF">DDKインターフェース</param>
        /// <returns>ボリューム用DoubleType</returns>
        public ITypeDouble CreateVolume( IDDK ddkIF )
        {
            // Range and precision are fixed when the type is created. For example, minimum 0,
            // maximum 9999.9 and 1 decimal place give a volume type that shows values such as
            // 12.5; the unit is then attached to that same type.
            ITypeDouble volume = ddkIF.CreateDouble( this._volumeMin, this._volumeMax, this._decimalPlaces );
            volume.Unit = this._volumeUnit;
            return volume;
        }

        /// <summary>ポジション用IntTypeCreate
        /// </summary>
        /// <param name="ddkIF">DDKインターフェース</param>
        /// <returns>ポジション用IntType</returns>
        public ITypeInt CreatePosition( IDDK ddkIF )
        {
            // The position type carries only its integer range, with no unit or named values.
            ITypeInt position = ddkIF.CreateInt( this._minPos, this._maxPos );
            return position;
        }

        /// <summary>インジェクトHandlerに初期値登録
        /// </summary>
        /// <param name="ddkInjectHandler">インジェクトハンドラ</param>
        public void SetDefaultValue( IInjectHandler ddkInjectHandler )
        {
            // Writes the stored defaults straight into the handler's position and volume
            // properties, with no range check of its own.
            ddkInjectHandler.PositionProperty.Update( this._defaultPos );
            ddkInjectHandler.VolumeProperty.Update( this._defaultVolume );
        }
    }
}
