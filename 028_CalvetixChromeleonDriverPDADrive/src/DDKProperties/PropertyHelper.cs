/*
 * Provides static helpers shared by the property classes. They split dotted DDK names into an
 * owner path and a short name, and look up help text in a resource manager. They also load the
 * property ID map from an XML file under the driver folder and flatten a tree of resource
 * descriptions into a dictionary keyed by dotted path. Finally, they create DDK properties on
 * either a device or a struct. Property creation checks the short name against the
 * StandardPropertyID enum names: a matching name becomes a Chromeleon standard property, and any
 * other name becomes a custom one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;

using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;
using Calvetix.ChromeleonDriver.PDA.CustomConverters;
using Calvetix.ChromeleonDriver.PDA.Driver.Properties;
using Calvetix.ChromeleonDriver.DataConverter;

using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties
{
    internal class PropertyHelper
    {
        #region Fields

        /// <summary>
        /// Separates the parts of a dotted DDK name and also joins nested description IDs.
        /// </summary>
        private static readonly char IDSeparetor = '.';
        /// <summary>
        /// Holds the names of all StandardPropertyID members, read once. CreateProperty compares
        /// against them with exact, case-sensitive string equality.
        /// </summary>
        private static readonly string[] _standardPropertyNames =
        System.Enum.GetNames(typeof(StandardPropertyID));

        #endregion Fields

        #region Methods

        /// <summary>
        /// A single-part name belongs straight to the module. Otherwise the last part is removed:
        /// "Signal.A.Wavelength" gives "Signal.A". Only the final part is removed, so a name that
        /// repeats it elsewhere keeps its earlier parts.
        /// </summary>
        public static string GetOwnerPath(PropertyIDMap methodID)
        {
            if (methodID.DDKName.Split(IDSeparetor).Length == 1)
            {
                return methodID.ModuleID;
            }
            // Trim removes separators left at either end, so "Signal..A" gives "Signal" rather
            // than "Signal.".
            return methodID.DDKName
              .Substring(0, methodID.DDKName.LastIndexOf(IDSeparetor))
              .Trim(IDSeparetor);
        }

        /// <summary>
        /// Returns the text after the last separator, or the whole string if there is none:
        /// "Signal.A.Wavelength" gives "Wavelength".
        /// </summary>
        public static string GetName(string fullpath)
        {
            return fullpath.Split(IDSeparetor).Last();
        }

        /// <summary>
        /// Looks the DDK name up under its sanitized key. An empty or missing entry, or any
        /// exception from the lookup, falls back to the name with dots turned into spaces. For
        /// "Signal.A.Wavelength" the key is "Signal_A_Wavelength" and the fallback is "Signal A
        /// Wavelength".
        /// </summary>
        public static string GetHelpText(ResourceManager resourceManager, string ddkName)
        {
            string fallback = ddkName.Replace(".", " ");
            try
            {
                string sanitizedHashPath = SanitizePath(ddkName);
                string result = resourceManager.GetString(sanitizedHashPath);
                if (string.IsNullOrEmpty(result))
                {
                    return fallback;
                }
                return result;
            }
            catch
            {
                return fallback;
            }
        }

        private static string SanitizePath(string path)
        {
            return path.Replace("@", "_").Replace("#", "_").Replace(".", "_").Trim('_');
        }

        /// <summary>
        /// Reads the map file from the driver folder into a list of ID mappings, using an XMLStore
        /// created for the instrument name.
        /// </summary>
        public static List<PropertyIDMap> CreatePropertyIDMap(string instrumentNane, string mapFileName)
        {
            var store = new XMLStore(instrumentNane);
            string filePath = PathCreator.GetUnderDriverFolder(mapFileName);
            return store.Load<List<PropertyIDMap>>(filePath);
        }

        /// <summary>
        /// Fetches the resource interface for the given identifier, takes its descriptions for the
        /// same identifier string, and flattens them from an empty root, so top-level IDs carry no
        /// prefix.
        /// </summary>
        public static Dictionary<string, IUCKeyIdentification> CreateDescriptionMap(IUCResourcesProvider rcResourceProvider, RCResourceIdentifier resourceID)
        {
            IUCResources resources;
            rcResourceProvider.GetResourceInterface(resourceID.ToStringExt(), out resources);
            IUCResourceDescriptions desObject = resources as IUCResourceDescriptions;

            IUCKeyIdentification[] descriptions = desObject.GetResourceDescriptions(resourceID.ToStringExt());

            var descriptionMap = new Dictionary<string, IUCKeyIdentification>();
            AddDescription("", descriptions, descriptionMap);
            return descriptionMap;
        }

        /// <summary>
        /// Walks the descriptions depth first. Null and executable entries are skipped. A
        /// collection recurses with its own key as the new root, and every other entry is added
        /// under its dotted path, so an entry "Wavelength" inside collection "Signal" is stored as
        /// "Signal.Wavelength". Collections themselves get no entry.
        /// </summary>
        private static void AddDescription(string rootID, IUCKeyIdentification[] descriptions, Dictionary<string, IUCKeyIdentification> map)
        {
            foreach (var description in descriptions)
            {
                if (description == null || description is IUCKeyIdentificationExecutable)
                    continue;

                // The key is built from the parent key and this entry's ID.
                string keyID = string.IsNullOrEmpty(rootID)
                    ? description.ID
                    : rootID + IDSeparetor + description.ID;

                if (description is IUCKeyIdentificationCollection)
                {
                    var collection = description as IUCKeyIdentificationCollection;
                    AddDescription(keyID, collection.Entries, map);
                }
                else
                {
                    // Dictionary.Add throws ArgumentException if two entries produce the same
                    // dotted key.
                    map.Add(keyID, description);
                }
            }
        }

        /// <summary>
        /// Dispatches first on owner kind (device or struct), then on value type (double, int or
        /// string). Returns null when the owner is neither kind or the type is none of the three.
        /// </summary>
        public static IProperty CreateProperty(ISymbol ownerSymbol, IType type, string name, string help)
        {
            if (ownerSymbol is IDevice)
            {
                IDevice owner = ownerSymbol as IDevice;

                if (type is ITypeDouble)
                {
                    ITypeDouble ttype = type as ITypeDouble;

                    // A name equal to a StandardPropertyID member creates that standard property.
                    // The help text is set on the returned property because it is not passed to
                    // that call.
                    if (_standardPropertyNames.Any(propertyName => propertyName == name))
                    {
                        StandardPropertyID id = (StandardPropertyID)System.Enum.Parse(typeof(StandardPropertyID), name);
                        var prop = owner.CreateStandardProperty(id, ttype);
                        prop.HelpText = help;
                        return prop;
                    }
                    else
                    {
                        return owner.CreateProperty(name, help, ttype);
                    }
                }
                else if (type is ITypeInt)
                {
                    ITypeInt ttype = type as ITypeInt;

                    if (_standardPropertyNames.Any(propertyName => propertyName == name))
                    {
                        StandardPropertyID id = (StandardPropertyID)System.Enum.Parse(typeof(StandardPropertyID), name);
                        var prop = owner.CreateStandardProperty(id, ttype);
                        prop.HelpText = help;
                        return prop;
                    }
                    else
                    {
                        return owner.CreateProperty(name, help, ttype);
                    }
                }
                else if (type is ITypeString)
                {
                    ITypeString ttype = type as ITypeString;

                    if (_standardPropertyNames.Any(propertyName => propertyName == name))
                    {
                        StandardPropertyID id = (StandardPropertyID)System.Enum.Parse(typeof(StandardPropertyID), name);
                        var prop = owner.CreateStandardProperty(id, ttype);
                        prop.HelpText = help;
                        return prop;
                    }
                    else
                    {
                        return owner.CreateProperty(name, help, ttype);
                    }
                }
                else
                {
                    return null;
                }
            }
            else if (ownerSymbol is IStruct)
            {
                // Uses the same branches as the device case, applied to a struct owner.
                IStruct owner = ownerSymbol as IStruct;

                if (type is ITypeDouble)
                {
                    ITypeDouble ttype = type as ITypeDouble;

                    if (_standardPropertyNames.Any(propertyName => propertyName == name))
                    {
                        StandardPropertyID id = (StandardPropertyID)System.Enum.Parse(typeof(StandardPropertyID), name);
                        var prop = owner.CreateStandardProperty(id, ttype);
                        prop.HelpText = help;
                        return prop;
                    }
                    else
                    {
                        return owner.CreateProperty(name, help, ttype);
                    }
                }
                else if (type is ITypeInt)
                {
                    ITypeInt ttype = type as ITypeInt;

                    if (_standardPropertyNames.Any(propertyName => propertyName == name))
                    {
                        StandardPropertyID id = (StandardPropertyID)System.Enum.Parse(typeof(StandardPropertyID), name);
                        var prop = owner.CreateStandardProperty(id, ttype);
                        prop.HelpText = help;
                        return prop;
                    }
                    else
                    {
                        return owner.CreateProperty(name, help, ttype);
                    }
                }
                else if (type is ITypeString)
                {
                    ITypeString ttype = type as ITypeString;

                    if (_standardPropertyNames.Any(propertyName => propertyName == name))
                    {
                        StandardPropertyID id = (StandardPropertyID)System.Enum.Parse(typeof(StandardPropertyID), name);
                        var prop = owner.CreateStandardProperty(id, ttype);
                        prop.HelpText = help;
                        return prop;
                    }
                    else
                    {
                        return owner.CreateProperty(name, help, ttype);
                    }
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates a two-state property with the given labels on a device or struct owner; any
        /// other owner kind yields null.
        /// </summary>
        public static IIntProperty CreateBooleanProperty(ISymbol ownerSymbol, string name, string help, string falseLabel, string trueLabel)
        {
            if (ownerSymbol is IDevice)
            {
                var owner = ownerSymbol as IDevice;
                return owner.CreateBooleanProperty(name, help, falseLabel, trueLabel);
            }
            else if (ownerSymbol is IStruct)
            {
                var owner = ownerSymbol as IStruct;
                return owner.CreateBooleanProperty(name, help, falseLabel, trueLabel);
            }
            return null;
        }

        #endregion Methods
    }
}
