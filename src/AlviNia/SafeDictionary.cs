/*
 * Wraps a private generic Dictionary together with a private lock object, both created in the
 * constructor and held in readonly fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace AlviNia;

[Serializable]
internal class SafeDictionary<TKey, TValue>
{
	private readonly object _Padlock;

	private readonly Dictionary<TKey, TValue> _Dictionary;

	public SafeDictionary()
	{
		_Padlock = RuntimeHelpers.GetObjectValue(new object());
		_Dictionary = new Dictionary<TKey, TValue>();
	}
}
