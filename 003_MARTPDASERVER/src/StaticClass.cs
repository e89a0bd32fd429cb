/*
 * Holds process-wide values: the directory of the executing module, ending in a backslash, and a
 * connection string that starts empty.
 */
using System.Windows.Forms;

namespace MART_PDA_SERVER
{
    public class StaticClass
    {
        public static string currentPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\";
        /// <summary>
        /// DBTools copies this value when each instance is constructed, so a value assigned later
        /// only reaches instances created after it.
        /// </summary>
        public static string connectionString = "";

        public StaticClass()
        {
        }

    }
}
