/*
 * Bundles a run's method XML texts keyed by int, acquisition state per string key, and a shutdown
 * flag. The copy constructor builds new dictionaries and new AcquisitionInfo objects, so flag
 * changes on the copy leave the original untouched. The three-argument constructor keeps the
 * caller's dictionaries as given.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    public class MethodInfo
    {
        public Dictionary<int, string> MethodXmlMap { get { return _methodXmlMap; } }

        public Dictionary<string, AcquisitionInfo> AcquisitionInfos { get { return _acquisitionInfos; } }

        public bool Shutdown { get { return _shutdown; } }

        private MethodInfo() { }

        /// <summary>
        /// Keys, XML strings and RunInfo references are shared with the original; only the
        /// dictionaries and AcquisitionInfo wrappers are new.
        /// </summary>
        public MethodInfo(MethodInfo original)
        {
            _shutdown = original.Shutdown;

            _methodXmlMap = new Dictionary<int, string>();
            foreach (var entry in original.MethodXmlMap)
            {
                _methodXmlMap.Add(entry.Key, entry.Value);
            }

            _acquisitionInfos = new Dictionary<string, AcquisitionInfo>();
            foreach (var entry in original.AcquisitionInfos)
            {
                // The AcquisitionInfo constructor already marks end of trace when the flag is
                // false. The next check covers an entry that is still acquiring but already ended:
                // flag true with end true becomes flag true with end true, not end false.
                var newMethodInfo = new AcquisitionInfo(entry.Value.AcquisitionFlag, entry.Value.RunInfo);
                if (entry.Value.IsEndOfTraceData) { newMethodInfo.SetEndOfTraceData(); }
                _acquisitionInfos.Add(entry.Key, newMethodInfo);
            }
        }

        /// <summary>
        /// シーケンス情報のコンストラクタです。<see cref="MethodInfo"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="methodXmls">The method XMLS.</param>
        /// <param name="infos">The infos.</param>
        public MethodInfo(bool shutdown, Dictionary<int, string> methodXmls, Dictionary<string, AcquisitionInfo> infos)
        {
            _shutdown = shutdown;
            // The dictionaries are stored by reference, so later changes by the caller show
            // through here; SampleEntry treats a null AcquisitionInfos as finished.
            _methodXmlMap = methodXmls;
            _acquisitionInfos = infos;
        }

        #region フィールド

        /// <summary>
        /// The method XML map
        /// </summary>
        private Dictionary<int, string> _methodXmlMap;

        /// <summary>
        /// The acquisition infos
        /// </summary>
        private Dictionary<string, AcquisitionInfo> _acquisitionInfos;

        private bool _shutdown;

        #endregion
    }
}
