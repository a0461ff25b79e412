namespace hostool
{
    /// <summary>
    /// One line of a hosts file.
    /// </summary>
    public class HostItem
    {
        public int Id { get; set; }
        /// <summary>
        /// 1 active, 2 disabled, 3 comment.
        /// </summary>
        public int Status { get; set; }
        public string GroupName { get; set; }
        public string Ip { get; set; }
        public string Domain { get; set; }
        public string Desc { get; set; }
    }
}
