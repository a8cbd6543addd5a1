using System;
using System.Reflection;
using Database;
using SolraDor.Utils;

namespace SharedBaseLib.BBSerialization
{
    /// <summary>
    /// Makes an empty instance of a numbered database entry class (see <see cref="DataClassTypeFactory"/>), ready to be read.
    /// </summary>
    public class EnumeratedDataClassTypeFactory : Singleton<EnumeratedDataClassTypeFactory>
    {
        public object Instantiate(ushort _classType)
        {
            Type type = DataClassTypeFactory.Instance[_classType];
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // A parameterless constructor is preferred, whether public or not.
            if (type.GetConstructor(flags, null, Type.EmptyTypes, null) != null)
            {
                return Activator.CreateInstance(type, true);
            }
            // Otherwise one constructor taking a single argument is called with null; a type with
            // neither throws MissingMethodException.
            return Activator.CreateInstance(type, flags, null, new object[] { null }, null);
        }
    }
}
