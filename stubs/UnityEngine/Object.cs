// A stand-in for Unity's engine: UnityEngine.Object, with cloning and end-of-frame destruction.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, position, rotation, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var clones = new Dictionary<Object, Object>();
            GameObject clone = GameObject.Clone(source, null, clones);
            foreach (KeyValuePair<Object, Object> pair in clones)
            {
                if (pair.Key is Component component)
                {
                    CopyFields(component, (Component)pair.Value, clones);
                }
            }
            clone.name = source.name + "(Clone)";
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            clone.transform.parent = parent;
            return (T)clones[original];
        }

        // Copies the serialized fields, pointing what referred into the original at the clone's own parts.
        static void CopyFields(Component from, Component to, Dictionary<Object, Object> clones)
        {
            // Only public instance fields are copied here, so private fields marked with
            // SerializeField keep their defaults in the clone, unlike Unity, which copies them as
            // well.
            foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.IsDefined(typeof(NonSerializedAttribute)) || field.IsInitOnly)
                {
                    continue;
                }
                object value = field.GetValue(from);
                if (value is Object[] array)
                {
                    array = (Object[])array.Clone();
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array[i] is Object item && clones.TryGetValue(item, out Object own))
                        {
                            array[i] = own;
                        }
                    }
                    value = array;
                }
                else if (value is Object reference && clones.TryGetValue(reference, out Object own))
                {
                    value = own;
                }
                // Values other than Object references and Object arrays, such as lists or
                // instances of serializable classes, end up shared with the original in this stub,
                // whereas Unity's serializer gives the clone its own copies.
                field.SetValue(to, value);
            }
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.destroys.Add((obj, Engine.time + t));
        }
    }
}
