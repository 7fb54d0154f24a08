/*
 * Exposes the solvent calculator's figures as read-only resources keyed by fixed ID strings.
 * GetResourceProperty is the single lookup: it maps an ID to one of eight doubles on
 * _processIF.Solvent and wraps the value in a double key-value. The batch and check methods all
 * call it instead of repeating the switch. Writes and actions are refused with UnknownID, so the
 * batch setter reports success only for an empty input.
 */
using System.Collections.Generic;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// ソルベントカリキュレータのリソースクラス (読み取り専用)。
    /// 溶媒使用量 (mL) と停止時流量 (mL/min) を ProcessIF のソルベントカリキュレータから返します。
    /// </summary>
    class SolventCalculatorResources : IUCResources
    {
        /// <summary>
        /// Nothing is cached. Each lookup reads the current values through this reference.
        /// </summary>
        private ProcessIF _processIF;

        public SolventCalculatorResources(ProcessIF processIF)
        {
            _processIF = processIF;
        }

        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            // Set first so that an unknown ID leaves the out value null alongside the UnknownID
            // result.
            value = null;
            double amount;
            // IDs match only by exact, case-sensitive comparison, so "stopflowa" gives UnknownID.
            switch (ID)
            {
                case "SolventA_Amount": amount = _processIF.Solvent.SolventA_Amount; break;
                case "SolventB_Amount": amount = _processIF.Solvent.SolventB_Amount; break;
                case "SolventC_Amount": amount = _processIF.Solvent.SolventC_Amount; break;
                case "SolventD_Amount": amount = _processIF.Solvent.SolventD_Amount; break;
                case "StopFlowA": amount = _processIF.Solvent.StopFlowA; break;
                case "StopFlowB": amount = _processIF.Solvent.StopFlowB; break;
                case "StopFlowC": amount = _processIF.Solvent.StopFlowC; break;
                case "StopFlowD": amount = _processIF.Solvent.StopFlowD; break;
                default:
                    return UCResourceResult.UnknownID;
            }
            // A new key-value object is created on every call and tagged with the requested ID.
            value = DataFactory.CreateKeyValueDouble();
            value.ID = ID;
            ((IUCKeyValueDouble)value).Value = amount;
            return UCResourceResult.OK;
        }

        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            bool result = true;
            List<IUCKeyValue> keyValues = new List<IUCKeyValue>();
            List<IUCResourceResult> resourceResults = new List<IUCResourceResult>();
            foreach (string ID in IDs)
            {
                IUCKeyValue keyValue;
                IUCResourceResult resourceResult = this.GetResourceProperty(ID, out keyValue);
                // One failed ID makes the overall result false, but the loop keeps going so every
                // ID still gets an entry.
                if (resourceResult.ResourceResult != EResourceResult.OK)
                {
                    result = false;
                }
                // Added even when null, so values and results stay parallel to IDs. For example, {
                // "StopFlowA", "X" } gives values [double, null] and results [OK, UnknownID].
                keyValues.Add(keyValue);
                resourceResults.Add(resourceResult);
            }
            values = keyValues.ToArray();
            results = resourceResults.ToArray();
            return result;
        }

        public IUCResourceResult CheckResource(string ID)
        {
            IUCKeyValue value;
            // Does a full read and discards the value, so a check succeeds for exactly the IDs
            // that a read accepts.
            return GetResourceProperty(ID, out value);
        }

        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            IUCKeyValue[] values;
            return GetResourceProperties(IDs, out values, out results);
        }

        /// <summary>
        /// アクションはありません。
        /// </summary>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            outParameters = null;
            return UCResourceResult.UnknownID;
        }

        /// <summary>
        /// 計算値は設定できません。
        /// </summary>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            return UCResourceResult.UnknownID;
        }

        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            List<IUCResourceResult> resourceResults = new List<IUCResourceResult>();
            foreach (IUCKeyValue value in values)
            {
                resourceResults.Add(this.SetResourceProperty(value));
            }
            results = resourceResults.ToArray();
            // SetResourceProperty gives UnknownID for every item, so true comes back only when
            // values is empty. A single item of any ID gives false.
            return values.Length == 0;
        }
    }
}
