/*
 * Translates APC port numbers between the external extension enum and the HS20 internal enum,
 * using one fixed dictionary of 18 pairs that match APC1 to Apc1 through APC18 to Apc18.
 * GetInternal looks a port up by key and GetExternal searches by value. In both directions a port
 * with no matching pair falls back to the matching None member, so callers get no exception for an
 * unmapped port.
 */
namespace Calvetix.GCDriver.HS20Config
{
    using System.Collections.Generic;
    using System.Linq;
    using Calvetix.GCDriver.GCDriverExtension;
    using Calvetix.GCDriver.HS20Definitions;

    /// <summary>
    /// 拡張APCポートからHS20公用APCポートへ変るクラス
    /// </summary>
    public class HS20APCNoConverter
    {
        /// <summary>
        /// 拡張APCポートからHS20公用APCポートを取得
        /// </summary>
        /// <param name="extPortNo">拡張APCポートコード</param>
        /// <returns>HS20公用APCポートコード</returns>
        public HS20APCPort GetInternal(EExtAPCPort extPortNo)
        {
            // An unknown external port maps to None instead of throwing.
            if (!this._apcPortTable.ContainsKey(extPortNo))
            {
                // For example, EExtAPCPort.None has no entry in the table, so it returns
                // HS20APCPort.None.
                return HS20APCPort.None;
            }

            // The ContainsKey check above means this indexer lookup cannot throw
            // KeyNotFoundException.
            return this._apcPortTable[extPortNo];
        }

        /// <summary>
        /// Reverse lookup of a port; any internal port not in the table, including None, maps to
        /// external None.
        /// </summary>
        public EExtAPCPort GetExternal(HS20APCPort interPortNo)
        {
            // ContainsValue scans every entry, so this direction is a linear search rather than a
            // hash lookup.
            if (!this._apcPortTable.ContainsValue(interPortNo))
            {
                return EExtAPCPort.None;
            }

            // Each internal port appears only once in the table, so First finds exactly one pair;
            // for example, Apc7 yields APC7.
            return this._apcPortTable.First(one => one.Value == interPortNo).Key;
        }

        /// <summary>
        /// 定数設定
        /// </summary>
        private readonly Dictionary<EExtAPCPort, HS20APCPort> _apcPortTable = new Dictionary<EExtAPCPort, HS20APCPort>()
        {
            {
                EExtAPCPort.APC1,
                HS20APCPort.Apc1
            },
            {
                EExtAPCPort.APC2,
                HS20APCPort.Apc2
            },
            {
                EExtAPCPort.APC3,
                HS20APCPort.Apc3
            },
            {
                EExtAPCPort.APC4,
                HS20APCPort.Apc4
            },
            {
                EExtAPCPort.APC5,
                HS20APCPort.Apc5
            },
            {
                EExtAPCPort.APC6,
                HS20APCPort.Apc6
            },
            {
                EExtAPCPort.APC7,
                HS20APCPort.Apc7
            },
            {
                EExtAPCPort.APC8,
                HS20APCPort.Apc8
            },
            {
                EExtAPCPort.APC9,
                HS20APCPort.Apc9
            },
            {
                EExtAPCPort.APC10,
                HS20APCPort.Apc10
            },
            {
                EExtAPCPort.APC11,
                HS20APCPort.Apc11
            },
            {
                EExtAPCPort.APC12,
                HS20APCPort.Apc12
            },
            {
                EExtAPCPort.APC13,
                HS20APCPort.Apc13
            },
            {
                EExtAPCPort.APC14,
                HS20APCPort.Apc14
            },
            {
                EExtAPCPort.APC15,
                HS20APCPort.Apc15
            },
            {
                EExtAPCPort.APC16,
                HS20APCPort.Apc16
            },
            {
                EExtAPCPort.APC17,
                HS20APCPort.Apc17
            },
            {
                EExtAPCPort.APC18,
                HS20APCPort.Apc18
            }
        };
    }
}
