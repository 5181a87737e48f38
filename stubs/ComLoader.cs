// Stand-in for the maker's COM loader (SelravioCreateCOMObject.ComLoader), which can't be had
// here: it created a COM object from a DLL that need not be registered. This plain stand-in only
// asks the system for the registered ProgID; where there is none (always under Mono on Linux) it
// returns Nothing and leaves the failure in Err, as the callers check Err().Number.
using System;
using Microsoft.VisualBasic.CompilerServices;

namespace SelravioCreateCOMObject
{
    public static class ComLoader
    {
        public static object get_COMObject(string ProgID, string DllPath, string ClassName, bool Flag)
        {
            try
            {
                Type t = Type.GetTypeFromProgID(ProgID, true);
                return Activator.CreateInstance(t);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                return null;
            }
        }
    }
}
