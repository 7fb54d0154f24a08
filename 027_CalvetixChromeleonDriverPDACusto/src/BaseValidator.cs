/*
 * Holds a validator ID and a list of property IDs, each prefixed with the device's unique ID
 * string as "device.property". The other validators wrap an instance and read that prefixed list
 * through GetTargetPropertyIDs.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataValidator;

namespace Calvetix.ChromeleonDriver.PDA.CustomValidators
{
    internal class BaseValidator
    {
        /// <summary>
        /// Prefix used when the constructor gets a null device ID.
        /// </summary>
        private string _deviceUniqueID = "PDA0";
        public string ValidatorID { get; set; }
        public List<string> DDKIDs { get; set; }

        public BaseValidator(ModuleUniqueID deviceUID, string id, List<string> ddkIDs)
        {
            if ( deviceUID != null )
            {
                _deviceUniqueID = deviceUID.GetUniqueIDString();
            }

            this.DDKIDs = new List<string>();
            if ( ddkIDs == null )
            {
                ddkIDs = new List<string>();
            }

            this.ValidatorID = id;
            // Null or empty entries are skipped, so DDKIDs can be shorter than the list passed in.
            foreach ( var i in ddkIDs )
            {
                if ( !string.IsNullOrEmpty(i) )
                {
                    // For example "Response" becomes "PDA0.Response" when no device ID was given.
                    this.DDKIDs.Add(FormatDDKProperty(i));
                }
            }
        }

        //--------------------------------------------------------------------------

        internal List<string> GetTargetPropertyIDs()
        {
            // Returns a new list, so callers can add or remove entries without changing DDKIDs.
            var res = new List<string>();
            DDKIDs.ForEach(m => { res.Add(m); });

            return res;
        }

        internal string FormatDDKProperty(string ddkID)
        {
            return string.Format("{0}.{1}", _deviceUniqueID, ddkID);
        }
    }
}
