using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// The helper class for generating the list of Universal control property name.
    /// </summary>
    public class ResourceExpander
    {
        /// <summary>
        /// Constructor
        /// </summary>
        private ResourceExpander() { }

        /// <summary>
        /// Getting the list of Universal control property name
        /// </summary>
        /// <param name="identifier">ucprefix</param>
        /// <param name="keyIDs">IKeyIdentification type list</param>
        /// <returns></returns>
        public static List<string> GetPropertyList(string identifier, IUCKeyIdentification[] keyIDs)
        {
            // A null input gives null rather than an empty list, so callers must check for null.
            // An empty array gives an empty list.
            if (keyIDs == null)
            { return null; }

            // generate the Universal control property name list
            List<string> propertyList = new List<string>();
            foreach (IUCKeyIdentification keyID in keyIDs)
            {
                // A leaf is added as "identifier@id". A collection is not added itself; only its
                // leaves are, through GetCollection.
                if (keyID is IUCKeyIdentificationCollection == false)
                {
                    propertyList.Add(identifier + ID_SEPARATOR + keyID.ID);
                }
                else
                {
                    GetCollection(propertyList, identifier + ID_SEPARATOR + ((IUCKeyIdentification)keyID).ID, (IUCKeyIdentificationCollection)keyID);
                }
            }
            return propertyList;
        }

        /// <summary>
        /// Getting the collection
        /// </summary>
        /// <param name="propertyList">name of IKeyIdentification </param>
        /// <param name="root">root of name of IKeyIdentification</param>
        /// <param name="collectionId">IKeyIdentification type collection</param>
        private static void GetCollection(List<string> propertyList, string root, IUCKeyIdentificationCollection collectionId)
        {
            foreach (IUCKeyIdentification keyID in collectionId.Entries)
            {
                if (keyID is IUCKeyIdentificationCollection == false)
                {
                    propertyList.Add(root + TREE_SEPARATOR + keyID.ID);
                }
                else
                {
                    GetCollection(propertyList, root + TREE_SEPARATOR + ((IUCKeyIdentification)keyID).ID, (IUCKeyIdentificationCollection)keyID);
                }
            }
        }

        /// <summary> user properties ID separator</summary>
        private static readonly char ID_SEPARATOR = '@';

        /// <summary> user properties tree separator </summary>
        private static readonly char TREE_SEPARATOR = '.';
    }
}
