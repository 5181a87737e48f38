/*
 * An empty class with only a parameterless constructor and no state.
 */
namespace EldeRia
{
    class DotNetFunctions
    {
        public DotNetFunctions()
        {
        }
    }
}
