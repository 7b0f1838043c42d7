/*
 * Holds one shared Computer instance, created when the class is first used.
 */
using Microsoft.VisualBasic.Devices;

namespace oem_cleaner.My
{
    internal static class MyProject
    {
        internal static readonly Computer Computer = new Computer();
    }
}
