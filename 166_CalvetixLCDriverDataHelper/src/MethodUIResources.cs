/*
 * Acts as an in-memory resource store keyed by string ID, holding key-value objects added through
 * AddKeyValue. Reads hand out clones of the stored entries. Writes copy the new value into the
 * stored entry in place, then raise SetResourcePropertyEvent, whose handler's result becomes the
 * write's result. CheckResource is the shared existence test for adding, reading and writing. The
 * batch methods call the single-item methods once per ID, with index-aligned results.
 */
using System.Collections;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.LCDriver.DataHelper
{
    public class MethodUIResources : IUCResources
    {
        /// <summary>
        /// Maps each ID to its IUCKeyValue entry; nothing in this class removes an entry, and
        /// writes update the stored objects in place.
        /// </summary>
        protected Hashtable _tables = new Hashtable();

        public class MethodUIResourcesEventArgs : System.EventArgs
        {
            /// <summary>
            /// Holds the integer value of the module-type entry, or -1 when that entry is absent or
            /// not an integer key-value.
            /// </summary>
            public int DeviceType { get; set; }

            /// <summary>
            /// Carries the stored entry itself after the update, not a copy.
            /// </summary>
            public IUCKeyValue Value { get; set; }
        }

        /// <summary>
        /// Handlers can veto or confirm a write; with several handlers attached, the multicast call
        /// returns only the last handler's result.
        /// </summary>
        public event SetResourcePropertyEventHandler SetResourcePropertyEvent;

        public delegate IUCResourceResult SetResourcePropertyEventHandler(object sender, MethodUIResourcesEventArgs e);

        /// <summary>
        /// convert LCPressureUnit.
        /// </summary>
        public static int GetPresssureUnit(EnumPressureUnit pressureUnit)
        {
            int returnValue = 0;

            // Any value not listed, including an undefined enum value, falls back to kgf.
            switch (pressureUnit)
            {
                case EnumPressureUnit.Unit_kgf:
                    returnValue = ResourcePropertyConst.PRESSURE_UNIT_KGF;
                    break;
                case EnumPressureUnit.Unit_psi:
                    returnValue = ResourcePropertyConst.PRESSURE_UNIT_PSI;
                    break;
                case EnumPressureUnit.Unit_MPa:
                    returnValue = ResourcePropertyConst.PRESSURE_UNIT_MPA;
                    break;
                case EnumPressureUnit.Unit_bar:
                    returnValue = ResourcePropertyConst.PRESSURE_UNIT_BAR;
                    break;
                default:
                    returnValue = ResourcePropertyConst.PRESSURE_UNIT_KGF;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// convert string port No.
        /// </summary>
        public static int GetModulePortNo(string portNumber)
        {
            // Matching is exact and case-sensitive: "B" gives port B, while "b", null, an empty
            // string or "E" all give port A.
            int port = ResourcePropertyConst.MODULE_PORT_A;
            // 範囲チェックは無し
            if (portNumber == "A")
            {
                port = ResourcePropertyConst.MODULE_PORT_A;
            }
            else if (portNumber == "B")
            {
                port = ResourcePropertyConst.MODULE_PORT_B;
            }
            else if (portNumber == "C")
            {
                port = ResourcePropertyConst.MODULE_PORT_C;
            }
            else if (portNumber == "D")
            {
                port = ResourcePropertyConst.MODULE_PORT_D;
            }
            else
            {
                port = ResourcePropertyConst.MODULE_PORT_A;
            }
            return port;
        }

        public bool AddKeyValue(IUCKeyValue keyValue)
        {
            // An existing ID is never replaced; the first entry added under an ID stays, and the
            // call returns false.
            bool boolReturn = true;
            //　既に登録済みのキーがあるか確認
            if (this.CheckResource(keyValue.ID).ResourceResult == EResourceResult.OK)
            {
                boolReturn = false;
            }
            else
            {
                _tables.Add(keyValue.ID, keyValue);
                boolReturn = true;
            }
            return boolReturn;
        }

        public IUCResourceResult CheckResource(string ID)
        {
            EResourceResult result;
            string description;

            // Hashtable keys compare strings by value, so any ID string with the same characters
            // finds the entry.
            if (_tables.ContainsKey(ID))
            {
                result = EResourceResult.OK;
                description = string.Empty;
            }
            else
            {
                result = EResourceResult.Unavailable;
                description = string.Format("[{0}] is unknown ID", ID);
            }
            return new ResourceResult(result, description);
        }

        public bool CheckResources(string[] IDs, out IUCResourceResult[] results)
        {
            // Null or empty input returns false with null results. Otherwise the return is true
            // even if every ID is unknown, so callers must inspect each result.
            if (IDs == null || IDs.Length == 0)
            {
                results = null;
                return false;
            }

            results = new IUCResourceResult[IDs.Length];
            for (int i = 0; i < IDs.Length; i++)
            {
                results[i] = CheckResource(IDs[i]);
            }

            return true;
        }



        /// <summary>
        /// Actions are not supported, so this always reports Unavailable.
        /// </summary>
        public IUCResourceResult ExecuteResourceAction(string resourceID, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            outParameters = null;
            return new ResourceResult(EResourceResult.Unavailable, "no service");
        }

        public bool GetResourceProperties(string[] IDs, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            if (IDs == null || IDs.Length == 0)
            {
                values = null;
                results = null;
                return false;
            }

            values = new IUCKeyValue[IDs.Length];
            results = new IUCResourceResult[IDs.Length];

            for (int i = 0; i < IDs.Length; i++)
            {
                // Each values slot lines up with its ID; an unknown ID leaves a null value next to
                // an Unavailable result.
                results[i] = GetResourceProperty(IDs[i], out values[i]);
            }
            return true;
        }

        public IUCResourceResult GetResourceProperty(string ID, out IUCKeyValue value)
        {
            IUCResourceResult result2 = CheckResource(ID);
            if (result2.ResourceResult == Calvetix.UniversalControl.ResourceInterfaces.EResourceResult.OK)
            {
                // A clone is returned so callers cannot change the stored entry without going
                // through SetResourceProperty.
                value = Copy(this._tables[ID] as IUCKeyValue);
                if (value == null)
                {
                    // An entry that cannot be cloned is reported as unknown even though its ID is
                    // present.
                    result2 = new ResourceResult(EResourceResult.Unavailable, string.Format("[{0}] is unknown ID", ID));
                }
            }
            else
            {
                value = null;
            }
            return result2;
        }

        /// <summary>
        /// Every value is applied in turn. The rollback flag only makes the return false on an
        /// Unavailable or InvalidValue result; earlier updates stay applied.
        /// </summary>
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            if (values == null || values.Length == 0)
            {
                results = null;
                return false;
            }

            results = new IUCResourceResult[values.Length];

            bool returnValue = true;
            for (int i = 0; i < values.Length; i++)
            {
                // Each item goes through SetResourceProperty, so the event fires once for every
                // known ID in the array.
                results[i] = this.SetResourceProperty(values[i]);

                if (rollbackOnUnavailableProperties)
                {
                    if (results[i].ResourceResult == EResourceResult.Unavailable || results[i].ResourceResult == EResourceResult.InvalidValue)
                    {
                        returnValue = false;
                    }
                }
            }

            return returnValue;
        }



        /// <summary>
        /// Writes into the stored entry, then lets a subscriber veto or confirm. Without a
        /// subscriber, OK is returned for a known ID.
        /// </summary>
        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            IUCResourceResult checkResult = null;

            // valueがnullの場合はチェックしない
            if (value == null)
            {
                // Rejected before any lookup, so no event is raised.
                return new ResourceResult(EResourceResult.InvalidArgument, string.Format("Value of resource property is null"));
            }

            // IDが存在するかチェックする
            checkResult = this.CheckResource(value.ID);

            // An unknown ID returns the Unavailable result from CheckResource without touching the
            // store or raising the event.
            if (checkResult.ResourceResult == EResourceResult.OK)
            {
                // The stored entry is updated before handlers run, so a handler that rejects the
                // write still leaves the new value in place.
                this.UpdateValue(value);

                // イベント呼び出し
                if (SetResourcePropertyEvent != null)
                {
                    MethodUIResourcesEventArgs e = new MethodUIResourcesEventArgs();

                    if (_tables[ResourcePropertyConst.ID_MODULE_TYPE] != null && _tables[ResourcePropertyConst.ID_MODULE_TYPE] is IUCKeyValueInt)
                    {
                        e.DeviceType = ((IUCKeyValueInt)_tables[ResourcePropertyConst.ID_MODULE_TYPE]).Value;
                    }
                    else
                    {
                        // Live View のメソッドなどでは存在しない場合がある。
                        e.DeviceType = -1;
                    }
                    // Passes the stored object, so a handler that modifies e.Value changes what
                    // later reads return.
                    e.Value = (IUCKeyValue)_tables[value.ID];

                    checkResult = SetResourcePropertyEvent(this, e);
                }
            }
            return checkResult;
        }

        private void UpdateValue(IUCKeyValue value)
        {
            if (value == null)
            {
                return;
            }

            IUCKeyValue keyValue;
            keyValue = this._tables[value.ID] as IUCKeyValue;

            // When the caller passes the stored object itself, there is nothing to copy.
            if (object.ReferenceEquals(value, keyValue))
            {
                return;
            }

            // The branch is chosen by the stored entry's type, and the incoming value is cast to
            // that same type. Stored entries of any other type are left unchanged, though
            // SetResourceProperty still goes on to raise the event.
            if (keyValue is KeyValueBool)
            {
                ((KeyValueBool)keyValue).Value = ((KeyValueBool)value).Value;
            }
            else if (keyValue is KeyValueInt)
            {
                ((KeyValueInt)keyValue).Value = ((KeyValueInt)value).Value;
            }
            else if (keyValue is KeyValueDouble)
            {
                ((KeyValueDouble)keyValue).Value = ((KeyValueDouble)value).Value;
            }
        }

        private IUCKeyValue Copy(IUCKeyValue baseValue)
        {
            if (baseValue == null)
            {
                return null;
            }

            // Only entries that implement ICloneable can be read; anything else yields null here.
            System.ICloneable cloneable = baseValue as System.ICloneable;
            if (cloneable == null)
            {
                return null;
            }
            return cloneable.Clone() as IUCKeyValue;
        }
    }
}
