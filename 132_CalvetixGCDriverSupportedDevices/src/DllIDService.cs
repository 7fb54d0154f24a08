/*
 * Extracts a driver DLL identifier from XML text. TryGet parses the text and passes the root to a
 * recursive depth-first search. The search stops at the first element, in document order, whose
 * local name is DriverDllID and reads its text as an EDllID.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Calvetix.GCDriver.SupportedDevices
{
    public class DllIDService
    {
        public const string XMLID_DLL_ID = "DriverDllID";

        /// <summary>
        /// XMLからDLL IDの取得を試みる
        /// </summary>
        public bool TryGet(string targetXML, out EDllID dllID)
        {
            // Malformed XML makes Parse throw rather than return false.
            XElement root = XElement.Parse(targetXML, LoadOptions.PreserveWhitespace);

            return FindInSubXElement(root, out dllID);
        }

        /// <summary>
        /// 自身以下のXMLにDLL IDがないか探し、LocalName がそれに一致していたら返す
        /// </summary>
        /// <returns>一致していたかどうか、要素自身を含む</returns>
        private bool FindInSubXElement(XElement targetElement, out EDllID dllID)
        {
            if (targetElement.Name.LocalName == XMLID_DLL_ID)
            {
                // Enum.Parse is case-sensitive and throws if the text names no member. It also
                // accepts a number, so "3" gives GCZ.
                dllID = (EDllID)Enum.Parse(typeof(EDllID), targetElement.Value);
                return true;
            }

            var subElements = targetElement.Elements();
            if (subElements == null || subElements.Count() <= 0)
            {
                // A leaf that is not the target ends this branch with Other.
                dllID = EDllID.Other;
                return false;
            }

            // 子要素のひとつが、ヒットするまで探索を行い最初にヒットしたものをセットして終了する
            foreach (var loopElement in subElements)
            {
                if (FindInSubXElement(loopElement, out EDllID foundId))
                {
                    dllID = foundId;
                    return true;
                }
            }

            dllID = EDllID.Other;
            return false;
        }
    }
}
