/*
 * Holds a private generic dictionary alongside a dedicated lock object; both are created with each
 * instance.
 */
using System;
using System.Collections.Generic;

namespace EldeRia
{
    [Serializable]
    internal class Safe_Dictionary<TKey, TValue>
    {
        private readonly object _Padlock = new object();
        private readonly Dictionary<TKey, TValue> _Dictionary = new Dictionary<TKey, TValue>();
    }
}
