/*
 * Holds a fixed list of time program commands, each a TimeProgramNamedString tied to a device and
 * a function code. It answers lookups over that list: by stored string value, for all entries, for
 * the entries of one device, or for the device names. The list is copied in once at construction,
 * and every collection query returns a new collection.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCKeyValueMetaData;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030Method
{
    /// <summary>
    /// タイムプログラムのCommand、Range格納用クラスです
    /// </summary>
    public class TimeProgramRange
    {
        /// <summary>
        /// 格納リスト
        /// </summary>
        private List<TimeProgramNamedString> _deviceRange = new List<TimeProgramNamedString>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceRange">格納する範囲</param>
        public TimeProgramRange(List<TimeProgramNamedString> deviceRange)
        {
            // The entries are copied into this object's own list, so later changes to the caller's
            // list do not reach it.
            _deviceRange.AddRange(deviceRange);
        }

        /// <summary>
        /// 内部格納値から表示値に変換
        /// </summary>
        /// <param name="internalStringValue">内部格納値</param>
        /// <returns>表示値</returns>
        public TimeProgramNamedString GetTimeProgramNamedString(string internalStringValue)
        {
            // Returns the first entry whose value equals the string exactly, or null when none
            // does.
            return _deviceRange.FirstOrDefault(one => one.GetValue() == internalStringValue);
        }

        /// <summary>
        /// タイムプログラムのCommand・Rangeの範囲
        /// </summary>
        /// <returns>Commandすべて分のRange</returns>
        public List<INamedString> GetAllRange()
        {
            // A new list is built on each call, so callers can change it without touching the
            // stored range; this list also includes NotDefined entries.
            List<INamedString> allRange = new List<INamedString>();

            _deviceRange.ForEach(one => allRange.Add(one));
            return allRange;
        }

        /// <summary>
        /// タイムプログラムのデバイスごとのRange
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <returns>指定デバイスのRange</returns>
        public List<INamedString> GetDeviceRange (ETimeProgramDevice device)
        {
            List<INamedString> range = new List<INamedString>();
            // Unlike GetAllRange, entries with the code NotDefined are left out here.
            List<TimeProgramNamedString> results = _deviceRange.FindAll(one => one.GetDevice() == device && one.GetCode() != WSTimeProgramCode.NotDefined);
            results.ForEach(one => range.Add(one));

            return range;
        }

        /// <summary>
        /// タイムプログラムのCommandの範囲
        /// </summary>
        /// <returns>デバイスと表示名</returns>
        public Dictionary<ETimeProgramDevice, string> GetDevices()
        {
            Dictionary<ETimeProgramDevice, string> devices = new Dictionary<ETimeProgramDevice, string>();
            foreach (TimeProgramNamedString one in _deviceRange)
            {
                // Each device appears once, named by its first entry in list order; later entries
                // for the same device are ignored.
                if (devices.ContainsKey(one.GetDevice()) == false)
                {
                    devices.Add(one.GetDevice(), one.GetDeviceName());
                }
            }
            return devices;
        }
    }
}
