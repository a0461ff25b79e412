using System.Collections.Generic;

namespace hostool
{
    /// <summary>
    /// A "#### name" section of a hosts file and its entries.
    /// </summary>
    public class HostGroup
    {
        public int Id { get; set; }
        public string GroupName { get; set; }
        public List<HostItem> Items { get; set; }
    }
}
