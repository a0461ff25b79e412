namespace GarlaVan
{
    /// <summary>
    /// What the server answered to YSHttpUtility.GetHtml.
    /// </summary>
    public class HttpResult
    {
        public string Html;
        /// <summary>
        /// The server's status text, such as "OK" or "Not Found".
        /// </summary>
        public string StatusDescription;
    }
}
