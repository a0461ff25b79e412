using System.IO;

namespace hostool
{
    /// <summary>
    /// A file in the file list; Using marks the active "hosts".
    /// </summary>
    public class HostFile
    {
        public string Name { get; set; }
        public string Path { get; set; }
        public FileInfo File { get; set; }
        public bool Using { get; set; }
    }
}
