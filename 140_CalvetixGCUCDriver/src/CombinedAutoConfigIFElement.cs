/*
 * Wraps one auto-config interface under an ID and a usage flag, forwards auto-config XML to it,
 * and turns its device information into CombinedAutoConfigDataElement entries tagged with that ID
 * and flag. TryGetInterface lets callers reach the wrapped object as a more specific type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;

namespace Calvetix.GCUCDriver
{
    public class CombinedAutoConfigIFElement
    {
        private IUCAutoConfigControlIF _autoConfigIF;
        private string _id = string.Empty;
        /// <summary>
        /// Starts as in use until SetUsing(false); Create copies the current value into each
        /// element it builds.
        /// </summary>
        private bool _isUsing = true;

        public CombinedAutoConfigIFElement(string id, IUCAutoConfigControlIF autoConfigIF)
        {
            _id = id;
            _autoConfigIF = autoConfigIF;
        }

        public void SetUsing(bool isUsing)
        {
            _isUsing = isUsing;
        }

        public bool IsUsing()
        {
            return _isUsing;
        }

        public string GetID()
        {
            return _id;
        }

        public List<CombinedAutoConfigDataElement> Create()
        {
            List<CombinedAutoConfigDataElement> output = new List<CombinedAutoConfigDataElement>();

            string[] strIDArr, strXMLArr;

            _autoConfigIF.GetDeviceInformation(out strIDArr, out strXMLArr);

            // XML strings are paired with IDs by index, and each element carries _id rather than
            // the reported device ID; IDs past the end of strXMLArr are skipped, so 3 IDs and 2
            // XML strings give 2 elements.
            for (int i = 0; i < strIDArr.Count(); i++)
            {
                if (strXMLArr.Count() <= i)
                {
                    continue;
                }
                CombinedAutoConfigDataElement one = new CombinedAutoConfigDataElement(_id, strXMLArr[i], _isUsing);
                output.Add(one);
            }
            return output;
        }

        public void SetAutoConfigInfo(string infoXML)
        {
            _autoConfigIF.SetAutoConfigInfo(infoXML);
        }

        /// <summary>
        /// Returns false with a null out value when the wrapped interface is not a T, including
        /// when it is null.
        /// </summary>
        public bool TryGetInterface<T>(out T autoConfigIF) where T : class
        {
            autoConfigIF = null;
            T element = _autoConfigIF as T;
            if (element == null)
            {
                return false;
            }
            autoConfigIF = element;
            return true;
        }
    }
}
