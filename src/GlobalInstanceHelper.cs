/*
 * Keeps one process-wide instance per Type in a dictionary, guarded by a lock on that dictionary.
 * Registration keeps the first instance and returns false for a duplicate type. Resolve looks up
 * the exact typeof(T) and returns null when it is absent.
 */
using System;
using System.Collections.Generic;

namespace CommonHelper
{
    public static class GlobalInstanceHelper
    {
        public static bool RegisterInstance(Type type, object instance)
        {
            lock (_typeInstanceDic)
            {
                if (!_typeInstanceDic.ContainsKey(type))
                {
                    _typeInstanceDic.Add(type, instance);
                    return true;
                }
                else
                {
                    return false;
                }
            }            
        }

        public static T Resolve<T>() where T : class
        {
            lock(_typeInstanceDic)
            {
                Type type = typeof(T);

                if (_typeInstanceDic.ContainsKey(type))
                {
                    // Matches only the exact key, so an instance registered under a concrete type
                    // is not found by Resolve on its interface, and an instance that does not fit
                    // T throws on this cast.
                    return (T)_typeInstanceDic[type];
                }
                else
                {
                    return null;
                }
            }
        }

        private static Dictionary<Type, Object> _typeInstanceDic = new Dictionary<Type, object>();
    }
}
