/*
 * Resolves type names during deserialization of batch table data by searching the assembly that
 * defines HS10BatchTable for a type with that full name, then accepting the list of
 * HS10BatchPreprocess, and then asking Type.GetType with that assembly's name appended.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Calvetix.GCDriver.HS10Definitions;
using System.Collections.Generic;

namespace Calvetix.GCDriver.HS10CtrlNET
{
    internal sealed class HS10BatchTableDeserializationBinder : SerializationBinder
    {
        /// <summary>
        /// The incoming assembly name is not consulted; only the type's full name is matched.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Assembly asm = Assembly.GetAssembly(typeof(HS10BatchTable));
            Type[] types = asm.GetTypes();
            foreach (Type t in types)
            {
                if (t != null && t.FullName == typeName)
                {
                    return t;
                }
            }

            Type lType = typeof(List<HS10BatchPreprocess>);
            if (lType != null && lType.FullName == typeName)
            {
                return lType;
            }

            string aName = System.Reflection.Assembly.GetAssembly(typeof(HS10BatchTable)).FullName;
            // Type.GetType returns null here when the name still does not resolve.
            Type systemBindType = Type.GetType(String.Format("{0}, {1}", typeName, aName));
            return systemBindType;
        }
    }
}
