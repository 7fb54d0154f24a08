/*
 * Exposes a single optional controller setting, the boolean "OverrideWaitCto", through the
 * universal-control resource interfaces. Reads and writes go straight to the matching property of
 * the ControlIF passed in, so the value lives in that control object, not here. The batch methods
 * call their single-item counterparts in input order and collect one result per item. They return
 * true only if every item came back OK. Any other ID yields UnknownID, and no resource actions
 * exist.
 */
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.CBM20A.SystemController
{
    /// <summary>
    /// Cbm 20Aの任意の機能
    /// </summary>
    internal class OptionalSettingsResources : IUCResourceDescriptions, IUCResources
    {
        /// <summary>
        /// Holds the actual OverrideWaitCto value. It must be non-null before that setting is read
        /// or written.
        /// </summary>
        ControlIF _control = null;

        public OptionalSettingsResources(ControlIF control)
        {
            this._control = control;
        }

        public IUCResourceResult CheckResource(string id)
        {
            // The ID comparison is exact and case-sensitive, so "overridewaitcto" returns
            // UnknownID.
            if (id == "OverrideWaitCto")
            {
                return UCResourceResult.OK;
            }
            return UCResourceResult.UnknownID;
        }

        public bool CheckResources(string[] ids, out IUCResourceResult[] results)
        {
            results = null;
            bool allOk = true;

            // Results keep the order of ids, so results[i] belongs to ids[i]. The loop does not
            // stop at the first failure.
            List<IUCResourceResult> input = new List<IUCResourceResult>();
            foreach (string id in ids)
            {
                IUCResourceResult checkResult = this.CheckResource(id);
                if (checkResult.ResourceResult != EResourceResult.OK)
                {
                    allOk = false;
                }
                input.Add(checkResult);
            }
            results = input.ToArray();

            return allOk;
        }

        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters)
        {
            // No action IDs exist, so every call returns UnknownID with no output collection.
            outParameters = null;

            return UCResourceResult.UnknownID;
        }

        public IUCKeyIdentification GetResourceDescription(string id)
        {
            if (id == "OverrideWaitCto")
            {
                // The description defaults the setting to false and allows both reading and
                // writing. A new description is built on each call.
                return UCPropertyDescription.CreateBool(id, "OverrideWaitCto", false, eKeyIdentificationAccessModeTypes.ReadWrite);
            }

            return null;
        }

        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids)
        {
            List<IUCKeyIdentification> input = new List<IUCKeyIdentification>();
            foreach (string id in ids)
            {
                // An unknown ID adds a null entry rather than being skipped, which keeps the array
                // aligned with ids.
                input.Add(this.GetResourceDescription(id));
            }
            return input.ToArray();
        }

        /// <summary>
        /// The category is ignored. The same one-item list is returned for any category.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string strCategory)
        {
            return new IUCKeyIdentification[]{
                UCPropertyDescription.CreateBool("OverrideWaitCto", "OverrideWaitCto", false, eKeyIdentificationAccessModeTypes.ReadWrite),
            };
        }

        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results)
        {
            values = null;
            results = null;
            bool allOk = true;

            List<IUCKeyValue> inputValue = new List<IUCKeyValue>();
            List<IUCResourceResult> inputResult = new List<IUCResourceResult>();
            foreach (string id in ids)
            {
                IUCKeyValue value;
                // value is null for an unknown ID, and that null is still added so that values and
                // results stay index-aligned with ids.
                IUCResourceResult result = this.GetResourceProperty(id, out value);
                if (result.ResourceResult != EResourceResult.OK)
                {
                    allOk = false;
                }
                inputValue.Add(value);
                inputResult.Add(result);
            }
            values = inputValue.ToArray();
            results = inputResult.ToArray();

            return allOk;
        }

        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
        {
            value = null;
            if (id == "OverrideWaitCto")
            {
                value = DataFactory.CreateKeyValueBool();
                value.ID = id;
                ((IUCKeyValueBool)value).Value = this._control.OverrideWaitCto;

                return UCResourceResult.OK;
            }

            return UCResourceResult.UnknownID;
        }

        public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results)
        {
            bool allOk = true;

            List<IUCResourceResult> input = new List<IUCResourceResult>();
            // Each value is applied on its own, in order. Values set before a failing one stay
            // set.
            foreach (IUCKeyValue value in values)
            {
                IUCResourceResult checkResult = this.SetResourceProperty(value);
                if (checkResult.ResourceResult != EResourceResult.OK)
                {
                    allOk = false;
                }
                input.Add(checkResult);
            }
            results = input.ToArray();

            return allOk;
        }

        public IUCResourceResult SetResourceProperty(IUCKeyValue value)
        {
            // Dispatch uses the key's ID alone. The key's type is checked only afterwards, in
            // SetOverrideWaitCto.
            string id = value.ID;
            if (id == "OverrideWaitCto")
            {
                return this.SetOverrideWaitCto(value);
            }

            return UCResourceResult.UnknownID;
        }

        private IUCResourceResult SetOverrideWaitCto(IUCKeyValue value)
        {
            // A key with the right ID but a non-boolean type is rejected with InvalidType and
            // leaves the control unchanged.
            IUCKeyValueBool keyValueBool = value as IUCKeyValueBool;
            if (keyValueBool == null)
            {
                return UCResourceResult.InvalidType;
            }

            this._control.OverrideWaitCto = keyValueBool.Value;

            return UCResourceResult.OK;
        }
    }
}
