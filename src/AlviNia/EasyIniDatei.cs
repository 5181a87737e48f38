/*
 * Exposes a static string property, indexed by section and an optional key, whose getter reads
 * from and setter writes to the memory cache of a new INIDatei created on each call. Failures are
 * swallowed: the getter then returns an empty string and the setter simply returns.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace AlviNia;

[Serializable]
internal class EasyIniDatei
{
	[SpecialName]
	public static string get_MemProperty(string sSection, string sKey = "")
	{
		try
		{
			INIDatei iNIDatei = new INIDatei();
			string result = "";
			if (iNIDatei != null)
			{
				result = iNIDatei.GetFromMemCache(sSection, sKey, "");
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			string text = ex2.Message;
			string result2 = "";
			// Resets the VB Err object so the swallowed failure leaves no error state behind.
			Microsoft.VisualBasic.Information.Err().Clear();
			ProjectData.ClearProjectError();
			return result2;
		}
	}

	[SpecialName]
	public static void set_MemProperty(string sSection, [Optional, DefaultParameterValue("")] string sKey, string value)
	{
		try
		{
			INIDatei iNIDatei = new INIDatei();
			if (iNIDatei != null)
			{
				iNIDatei.Add2Memcache(sSection, sKey, value, "");
			}
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			Exception ex2 = ex;
			string text = ex2.Message;
			ProjectData.ClearProjectError();
		}
	}
}
