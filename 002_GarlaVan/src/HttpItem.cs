namespace GarlaVan
{
    /// <summary>
    /// What YSHttpUtility.GetHtml requests.
    /// </summary>
    public class HttpItem
    {
        public string URL;
    }
}
