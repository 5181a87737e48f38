/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;


namespace AlviNia
{
    class DotNetFunctions
    {
        public DotNetFunctions() { }
    }
}
