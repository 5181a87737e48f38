/*
 * Holds one process-wide static flag, DoForceUniCode, which is false until something sets it.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia;

[Serializable]
[StandardModule]
internal sealed class IniFileCache
{
	public static bool DoForceUniCode;
}
