// Stand-in for Unity's prefab assets: reads the plain form a prefab ships in here, a JSON GameObject tree:
//   { "name": "Popup", "active": true, "tag": "Untagged", "layer": 5,
//     "position": {"x":0,"y":0,"z":0}, "rotation": {"x":0,"y":0,"z":0}, "scale": {"x":1,"y":1,"z":1},
//     "components": [ { "type": "UILabel", "enabled": true,
//                       "fields": { "text": "Hello", "target": {"$ref": "Child/Sub", "$component": "UILabel"},
//                                   "atlas": {"$resource": "UI/Atlas"} } } ],
//     "children": [ { ... } ] }
// "rotation" is Euler angles; a field (or property, private ones too) takes its JSON value; "$ref" is a
// path from the prefab's root ("" for the root), "$resource" a Resources path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    internal static class PrefabReader
    {
        private static readonly JsonSerializerOptions s_options = new JsonSerializerOptions { IncludeFields = true, PropertyNameCaseInsensitive = true };

        private sealed class Pending
        {
            public object Target;
            public MemberInfo Member;
            public JsonElement Value;
        }

        public static GameObject Read(string name, byte[] data, Func<string, Type, Object> loadOther)
        {
            using (JsonDocument doc = JsonDocument.Parse(data))
            {
                var pending = new List<Pending>();
                GameObject root = Build(doc.RootElement, pending);
                if (string.IsNullOrEmpty(root.name) || root.name == "New Game Object")
                {
                    root.name = name;
                }
                foreach (Pending p in pending)
                {
                    Type t = p.Member is FieldInfo f ? f.FieldType : ((PropertyInfo)p.Member).PropertyType;
                    object value = Convert(p.Value, t, root, loadOther);
                    if (p.Member is FieldInfo fi)
                    {
                        fi.SetValue(p.Target, value);
                    }
                    else
                    {
                        ((PropertyInfo)p.Member).SetValue(p.Target, value);
                    }
                }
                foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
                {
                    t.gameObject.m_isAsset = true;
                    GameObject.s_all.Remove(t.gameObject);
                }
                return root;
            }
        }

        private static GameObject Build(JsonElement e, List<Pending> pending)
        {
            var go = new GameObject(Str(e, "name") ?? "New Game Object");
            go.m_isAsset = true;
            if (e.TryGetProperty("tag", out JsonElement tag)) { go.tag = tag.GetString(); }
            if (e.TryGetProperty("layer", out JsonElement layer)) { go.layer = layer.GetInt32(); }
            if (e.TryGetProperty("position", out JsonElement pos)) { go.transform.localPosition = pos.Deserialize<Vector3>(s_options); }
            if (e.TryGetProperty("rotation", out JsonElement rot)) { go.transform.localEulerAngles = rot.Deserialize<Vector3>(s_options); }
            if (e.TryGetProperty("scale", out JsonElement scale)) { go.transform.localScale = scale.Deserialize<Vector3>(s_options); }
            if (e.TryGetProperty("components", out JsonElement comps))
            {
                foreach (JsonElement c in comps.EnumerateArray())
                {
                    string typeName = Str(c, "type");
                    Type type = PlayerLoop.FindType(typeName);
                    if (type == null)
                    {
                        Debug.LogWarning("Prefab " + go.name + ": no component type " + typeName);
                        continue;
                    }
                    // Two entries of the same type land on one component here, though a Unity
                    // prefab can hold several components of that type.
                    Component comp = type == typeof(Transform) ? go.transform : go.GetComponent(type) ?? go.AddComponent(type);
                    if (c.TryGetProperty("enabled", out JsonElement en) && comp is Behaviour b)
                    {
                        b.enabled = en.GetBoolean();
                    }
                    if (c.TryGetProperty("fields", out JsonElement fields))
                    {
                        foreach (JsonProperty f in fields.EnumerateObject())
                        {
                            MemberInfo m = FindMember(type, f.Name);
                            if (m == null)
                            {
                                Debug.LogWarning("Prefab " + go.name + ": " + typeName + " has no field " + f.Name);
                                continue;
                            }
                            pending.Add(new Pending { Target = comp, Member = m, Value = f.Value.Clone() });
                        }
                    }
                }
            }
            if (e.TryGetProperty("children", out JsonElement children))
            {
                foreach (JsonElement child in children.EnumerateArray())
                {
                    Build(child, pending).transform.SetParent(go.transform, false);
                }
            }
            if (e.TryGetProperty("active", out JsonElement active) && !active.GetBoolean())
            {
                go.SetActive(false);
            }
            return go;
        }

        private static string Str(JsonElement e, string name)
        {
            return e.TryGetProperty(name, out JsonElement v) ? v.GetString() : null;
        }

        private static MemberInfo FindMember(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null; t = t.BaseType)
            {
                MemberInfo m = (MemberInfo)t.GetField(name, flags) ?? t.GetProperty(name, flags);
                if (m != null && (!(m is PropertyInfo p) || p.CanWrite))
                {
                    return m;
                }
            }
            return null;
        }

        private static object Convert(JsonElement v, Type type, GameObject root, Func<string, Type, Object> loadOther)
        {
            if (v.ValueKind == JsonValueKind.Object && v.TryGetProperty("$ref", out JsonElement r))
            {
                GameObject target = r.GetString().Length == 0 ? root : root.transform.Find(r.GetString())?.gameObject;
                if (target == null)
                {
                    return null;
                }
                if (v.TryGetProperty("$component", out JsonElement c))
                {
                    Type componentType = PlayerLoop.FindType(c.GetString());
                    return componentType == null ? null : target.GetComponent(componentType);
                }
                return type == typeof(GameObject) || type == typeof(Object) ? target : (object)target.GetComponent(type);
            }
            if (v.ValueKind == JsonValueKind.Object && v.TryGetProperty("$resource", out JsonElement res))
            {
                return loadOther(res.GetString(), type);
            }
            if (v.ValueKind == JsonValueKind.Array && (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))))
            {
                Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (JsonElement item in v.EnumerateArray())
                {
                    list.Add(Convert(item, element, root, loadOther));
                }
                if (!type.IsArray)
                {
                    return list;
                }
                Array array = Array.CreateInstance(element, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            if (v.ValueKind == JsonValueKind.Object && type.IsClass && type != typeof(string) && !typeof(Object).IsAssignableFrom(type) && HasReference(v))
            {
                // A plain serialized object holding references (e.g. an EventDelegate's target): member by member.
                object plain = Activator.CreateInstance(type, true);
                foreach (JsonProperty f in v.EnumerateObject())
                {
                    MemberInfo m = FindMember(type, f.Name);
                    if (m is FieldInfo fi)
                    {
                        fi.SetValue(plain, Convert(f.Value, fi.FieldType, root, loadOther));
                    }
                    else if (m is PropertyInfo pi)
                    {
                        pi.SetValue(plain, Convert(f.Value, pi.PropertyType, root, loadOther));
                    }
                }
                return plain;
            }
            return v.Deserialize(type, s_options);
        }

        private static bool HasReference(JsonElement v)
        {
            foreach (JsonProperty f in v.EnumerateObject())
            {
                if (f.Name == "$ref" || f.Name == "$resource" || (f.Value.ValueKind == JsonValueKind.Object && HasReference(f.Value)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
