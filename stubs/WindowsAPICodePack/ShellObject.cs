// A stand-in for the Windows shell's item objects (Windows API Code Pack), for Mono on Linux, where there
// is no shell: a ShellObject is a file or folder of the file system, named by its full path.
using System.IO;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class ShellObject
    {
        internal ShellObject(string parsingName)
        {
            ParsingName = parsingName;
            Name = Path.GetFileName(parsingName);
            if (Name == "")
            {
                Name = parsingName;
            }
        }

        /// <summary>
        /// The item at a path, which must exist. The full path, without a trailing separator
        /// (but for a root), becomes its ParsingName.
        /// </summary>
        public static ShellObject FromParsingName(string parsingName)
        {
            string fullPath = Path.GetFullPath(parsingName);
            if (fullPath.Length > Path.GetPathRoot(fullPath).Length)
            {
                fullPath = fullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            }
            if (!Directory.Exists(fullPath) && !File.Exists(fullPath))
            {
                throw new FileNotFoundException("The item does not exist.", fullPath);
            }
            return new ShellObject(fullPath);
        }

        public string ParsingName { get; }

        public string Name { get; }
    }
}

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    // Nothing of the property system is used; this only lets the namespace resolve.
    internal static class NamespaceMarker
    {
    }
}
