/*
 * Exposes two embedded resources as typed properties; each get reads the entry afresh through one
 * shared ResourceManager.
 */
using System.Drawing;
using System.Resources;

namespace oem_cleaner.My.Resources
{
    /// <summary>
    /// Reads the entries of Resources.resx, embedded as oem_cleaner.My.Resources.resources.
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("oem_cleaner.My.Resources", typeof(Resources).Assembly);

        internal static Bitmap istockphoto_498478219_170667a
        {
            get { return (Bitmap)resourceMan.GetObject("istockphoto_498478219_170667a"); }
        }

        /// <summary>
        /// Raw bytes of the esl entry, which the tests compare with the helper file the form writes
        /// at start.
        /// </summary>
        internal static byte[] esl
        {
            get { return (byte[])resourceMan.GetObject("esl"); }
        }
    }
}
