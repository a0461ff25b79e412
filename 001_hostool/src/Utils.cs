using System.Collections.Generic;
using System.IO;
using System.Text;

namespace hostool
{
    /// <summary>
    /// File access and the entry moves behind Form1's menus. An entry's group is the one whose Items
    /// hold it: renaming a group in the grid changes the GroupName of the group and its entries.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// The file's lines; a missing file gives none.
        /// </summary>
        public static List<string> Read(string path, Encoding encoding)
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, encoding)) : new List<string>();
        }

        /// <summary>
        /// Writes text in the named encoding, without a byte order mark.
        /// </summary>
        public static void Write(string path, string text, string encodingName)
        {
            File.WriteAllBytes(path, Encoding.GetEncoding(encodingName).GetBytes(text));
        }

        /// <summary>
        /// Pads with spaces to width; a longer text is kept whole.
        /// </summary>
        public static string FixedLength(string text, int width)
        {
            return text.PadRight(width);
        }

        public static bool isMoveUpEnable(List<HostGroup> groups, HostItem item)
        {
            List<HostItem> items = GroupOf(groups, item).Items;
            return items.IndexOf(item) > 0;
        }

        public static bool isMoveDownEnable(List<HostGroup> groups, HostItem item)
        {
            List<HostItem> items = GroupOf(groups, item).Items;
            return items.IndexOf(item) < items.Count - 1;
        }

        /// <summary>
        /// Swaps the item with its neighbour above (-1) or below (1); nothing at the group's edge.
        /// </summary>
        public static void MoveRow(List<HostGroup> groups, HostItem item, int offset)
        {
            List<HostItem> items = GroupOf(groups, item).Items;
            int index = items.IndexOf(item);
            int other = index + offset;
            if (other >= 0 && other < items.Count)
            {
                items[index] = items[other];
                items[other] = item;
            }
        }

        /// <summary>
        /// Appends the item to the group named groupName and takes it out of its own.
        /// </summary>
        public static void MoveToHostItem(List<HostGroup> groups, HostItem item, string groupName)
        {
            HostGroup target = groups.Find(group => group.GroupName == groupName);
            if (target != null)
            {
                GroupOf(groups, item).Items.Remove(item);
                target.Items.Add(item);
                item.GroupName = groupName;
            }
        }

        public static void DelHostItem(List<HostGroup> groups, HostItem item)
        {
            GroupOf(groups, item).Items.Remove(item);
        }

        internal static HostGroup GroupOf(List<HostGroup> groups, HostItem item)
        {
            return groups.Find(group => group.Items.Contains(item));
        }
    }
}
