/*
 * Extension methods on IAcierDataSerializable, each taking an IDataWriter, a tag and a value of
 * one kind: a colour, a 2D or 3D vector, an entity id, a type, a string, any T, a list, a
 * dictionary or an enum-keyed map.
 */
using System.Collections.Generic;
using Assets.Scripts.Mission.Logic;
using LORNEREX.Serialization;
using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// As static methods with a this parameter, they are called on the object itself, as in
    /// _dataSerializable.WriteColor(writer, color, tag).
    /// </summary>
    public static class XmlHelpers
    {
        /// <summary>
        /// The overloads ending in a template take a second value of the same type as the first;
        /// the shorter overload of each pair omits it.
        /// </summary>
        public static void WriteColor(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, Color _color, string _tag, Color _template)
        {
           
        }

        public static void WriteColor(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, Color _color, string _tag)
        {
           
        }

        public static void WriteVector2(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, Vector2 _value, string _tag, Vector2 _template)
        {
            
        }

        public static void WriteVector2(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, Vector2 _value, string _tag)
        {
           
        }

        public static void WriteVector3(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, Vector3 _value, string _tag, Vector3 _template)
        {
           
        }

        public static void WriteVector3(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, Vector3 _value, string _tag)
        {
          
        }

        public static void WriteEntityId(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, EntityId _value, string _tag, EntityId _template)
        {
            
        }

        public static void WriteEntityId(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, EntityId _value, string _tag)
        {
           
        }

        public static void WriteType(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, System.Type _value, string _tag)
        {
           
        }

        public static void WriteString(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, string _value, string _tag, string _template)
        {
           
        }

        public static void WriteString(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, string _value, string _tag)
        {
           
        }

        /// <summary>
        /// T is inferred from the value, so Write(writer, 3, tag) binds T to int.
        /// </summary>
        public static void Write<T>(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, T _value, string _tag, T _template)
        {
           
        }

        public static void Write<T>(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, T _value, string _tag)
        {
           
        }
        public static void WriteArray<T>(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, IList<T> _valueArray, string _tag)
        {
            
        }
        /// <summary>
        /// Both the key type and the value type are inferred from the dictionary passed in.
        /// </summary>
        public static void WriteDict<TKey, TValue>(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, IDictionary<TKey, TValue> _dict, string _tag)
        {
           
        }

        /// <summary>
        /// TKey appears in no parameter and must be a value type, so it has to be named at the
        /// call, as in WriteEnumMap&lt;EKind, float&gt;(writer, map, tag); the template may be left
        /// out, and it is then null.
        /// </summary>
        public static void WriteEnumMap<TKey, TValue>(this IAcierDataSerializable _dataSerializable, IDataWriter _dataWriter, IList<TValue> _map, string _tag, IList<TValue> _template = null)
            where TKey : struct
        {
           
        }
    }
}
