/*
 * Maps native object addresses to their .NET wrappers, so a native object seen again can be
 * matched to the wrapper already made for it. Entries hold weak references, so wrappers can still
 * be collected. Lookup and Remove purge dead entries as they meet them. Add, Remove and Lookup
 * take a lock on the shared dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WinDarabNet
{
    class ComWrapperMap
    {
		/// <summary>
		/// Keyed by the raw IUnknown address. Locking this dictionary serialises Add, Remove and
		/// Lookup.
		/// </summary>
		static Dictionary<IntPtr, WeakReference> _map = new Dictionary<IntPtr, WeakReference>();

        /// <summary>
        /// Registers the wrapper for the pointer, replacing any entry already held for it.
        /// </summary>
        public static unsafe void Add(IUnknown* pUnk, object target)
        {
            lock (_map)
            {
                _map[(IntPtr)pUnk] = new WeakReference(target);
            }
        }

        public static unsafe void Remove(IUnknown* pUnk, object target)
        {
            IntPtr key = (IntPtr)pUnk;
            lock (_map)
            {
                WeakReference weakReference = null;
                // Removes the entry only if it is dead or belongs to this target. Without that
                // test, a wrapper being torn down could evict another wrapper registered since for
                // the same address.
                if (_map.TryGetValue(key, out weakReference) &&
                    (!weakReference.IsAlive || weakReference.Target == target))
                {
                    _map.Remove(key);
                }
            }
        }

        public static unsafe object Lookup(IUnknown* pUnk)
        {
            IntPtr key = (IntPtr)pUnk;
            lock (_map)
            {
                WeakReference weakReference = null;
                if (_map.TryGetValue(key, out weakReference))
                {
                    // A dead entry is dropped and null is returned, exactly as for an unknown key.
                    if (weakReference.IsAlive)
                    {
                        return weakReference.Target;
                    }
                    else
                    {
                        _map.Remove(key);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Disposes every still-live wrapper that implements IDisposable. The values are copied
        /// first, so Dispose calls that change the map cannot disturb the loop.
        /// </summary>
        public static void DeleteAll()
        {
            WeakReference[] values = new WeakReference[_map.Values.Count];
            _map.Values.CopyTo(values, 0);
            for (int i = 0; i < values.Length; ++i)
            {
                IDisposable disposable = values[i].Target as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
        }
    }
}
