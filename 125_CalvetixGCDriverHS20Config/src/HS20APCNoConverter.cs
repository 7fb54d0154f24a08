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
            // An unknown external port maps to Vent instead of throwing.
            if (!this._apcPortTable.ContainsKey(extPortNo))
            {
                return HS20APCPort.Vent;
            }

            return this._apcPortTable[extPortNo];
        }

        /// <summary>
        /// Reverse lookup of a port; any internal port not in the table, including Vent, maps to
        /// external Vent.
        /// </summary>
        public EExtAPCPort GetExternal(HS20APCPort interPortNo)
        {
            if (!this._apcPortTable.ContainsValue(interPortNo))
            {
                return EExtAPCPort.Vent;
            }

            // The table maps one to one, so the first matching key is the only one.
            return this._apcPortTable.First(one => one.Value == interPortNo).Key;
        }

        /// <summary>
        /// 定数設定
        /// </summary>
        private readonly Dictionary<EExtAPCPort, HS20APCPort> _apcPortTable = new Dictionary<EExtAPCPort, HS20APCPort>()
        {
            {
                EExtAPCPort.APC1,
                HS20APCPort.APC1
            },
            {
                EExtAPCPort.APC2,
                HS20APCPort.APC2
            },
            {
                EExtAPCPort.APC3,
                HS20APCPort.APC3
            },
            {
                EExtAPCPort.APC4,
                HS20APCPort.APC4
            },
            {
                EExtAPCPort.APC5,
                HS20APCPort.APC5
            },
            {
                EExtAPCPort.APC6,
                HS20APCPort.APC6
            },
            {
                EExtAPCPort.APC7,
                HS20APCPort.APC7
            },
            {
                EExtAPCPort.APC8,
                HS20APCPort.APC8
            },
            {
                EExtAPCPort.APC9,
                HS20APCPort.APC9
            },
            {
                EExtAPCPort.APC10,
                HS20APCPort.APC10
            },
            {
                EExtAPCPort.APC11,
                HS20APCPort.APC11
            },
            {
                EExtAPCPort.APC12,
                HS20APCPort.APC12
            },
            {
                EExtAPCPort.APC13,
                HS20APCPort.APC13
            },
            {
                EExtAPCPort.APC14,
                HS20APCPort.APC14
            },
            {
                EExtAPCPort.APC15,
                HS20APCPort.APC15
            },
            {
                EExtAPCPort.APC16,
                HS20APCPort.APC16
            },
            {
                EExtAPCPort.APC17,
                HS20APCPort.APC17
            },
            {
                EExtAPCPort.APC18,
                HS20APCPort.APC18
            }
        };
    }
}
