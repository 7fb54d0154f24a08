/*
 * Holds one autosampler's configuration as two DeviceConfig objects plus five short fields, kept
 * in sequential layout with 4-byte packing. The enum-typed properties store their values as shorts
 * and convert back through Enum.ToObject on read. UseSampler and UseBarcode are views over single
 * bits of the shared _useOptions field, so writing either one changes UseOptions.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.GCDevice;

namespace Calvetix.TalleDex.DALTENIX.DataClass
{
    /// <summary>
    /// AOC情報を定義したデータクラスです。
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public class GCZAutoInjectorConfig
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GCZAutoInjectorConfig()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元インスタンス</param>
        public GCZAutoInjectorConfig(GCZAutoInjectorConfig src)
        {
            // The copy constructor wraps each DeviceConfig in a new instance built from the
            // source's and copies the short fields by value; a null src throws
            // NullReferenceException.
            this._aocType = new DeviceConfig(src._aocType);
            this._rackType = src._rackType;
            this._vialCapacity = src._vialCapacity;
            this._syringeCapacity = src._syringeCapacity;
            this._samplerType = new DeviceConfig(src._samplerType);
            this._useOptions = src._useOptions;
            this._syringeUsedCountThreshold = src._syringeUsedCountThreshold;
        }
        #endregion

        #region フィールド

        /// <summary>
        /// AOC type
        /// </summary>
        private DeviceConfig _aocType = new DeviceConfig();

        /// <summary>
        /// Rack type
        /// </summary>
        private short _rackType = 0;

        /// <summary>
        /// Vial capacity
        /// </summary>
        private short _vialCapacity = 0;

        /// <summary>
        /// Syringe capacity
        /// </summary>
        private short _syringeCapacity = 0;

        /// <summary>
        /// Sampler type
        /// </summary>
        private DeviceConfig _samplerType = new DeviceConfig();

        /// <summary>
        /// 使用オプション
        /// </summary>
        private short _useOptions = 0;

        /// <summary>
        /// シリンジ交換回数のしきい値
        /// </summary>
        private short _syringeUsedCountThreshold = 0;

        #endregion

        #region プロパティ

        /// <summary>
        /// AOC type
        /// </summary>
        public DeviceConfig AOCType
        {
            // The getter hands out the stored instance, so a caller changing it changes this
            // configuration, while the setter stores a new DeviceConfig built from the given
            // value.
            get { return _aocType; }
            set { _aocType = new DeviceConfig(value); }
        }

        /// <summary>
        /// Rack type
        /// </summary>
        public AOCTurretType RackType
        {
            // Enum.ToObject does not reject numbers without a named member, so an unknown stored
            // value comes back as an unnamed AOCTurretType rather than throwing.
            get { return (AOCTurretType)Enum.ToObject(typeof(AOCTurretType), this._rackType); }
            set { this._rackType = (short)value; }
        }

        /// <summary>
        /// Vial capacity
        /// </summary>
        public AOCVialType VialCapacity
        {
            get { return (AOCVialType)Enum.ToObject(typeof(AOCVialType), this._vialCapacity); }
            set { this._vialCapacity = (short)value; }
        }

        /// <summary>
        ///  Syringe capacity
        /// </summary>
        public AOCSyringeSize SyringeCapacity
        {
            get { return (AOCSyringeSize)Enum.ToObject(typeof(AOCSyringeSize), this._syringeCapacity); }
            set { this._syringeCapacity = (short)value; }
        }

        /// <summary>
        /// Sampler type
        /// </summary>
        public DeviceConfig SamplerType
        {
            get { return _samplerType; }
            set { _samplerType = new DeviceConfig(value); }
        }

        /// <summary>
        /// 使用オプション
        /// </summary>
        public short UseOptions
        {
            get { return _useOptions; }
            set { _useOptions = value; }
        }

        /// <summary>
        /// シリンジ交換回数のしきい値
        /// </summary>
        public short SyringUsedCountThreshold
        {
            get { return _syringeUsedCountThreshold; }
            set { _syringeUsedCountThreshold = value; }
        }

        /// <summary>
        /// サンプラーモードの有無
        /// </summary>
        public bool UseSampler
        {
            // The sense is inverted: a clear 0x02 bit means the sampler is used. For example,
            // _useOptions 0x03 gives UseSampler false and UseBarcode true.
            get { return ((_useOptions & 0x02) == 0 ? true : false); }
            set
            {
                if (value)
                {
                    // Clearing the bit turns the sampler on; other option bits are kept, so 0x03
                    // becomes 0x01.
                    _useOptions &= ~0x02;
                }
                else
                {
                    _useOptions |= 0x02;
                }
            }
        }

        /// <summary>
        /// バーコードリーダモードの有無
        /// </summary>
        public bool UseBarcode
        {
            // Unlike UseSampler, a set 0x01 bit means the barcode reader is used.
            get { return ((_useOptions & 0x01) == 0x00 ? false : true); }
            set
            {
                if (value)
                {
                    _useOptions |= 0x01;
                }
                else
                {
                    _useOptions &= ~0x01;
                }
            }
        }
        #endregion
    }
}
