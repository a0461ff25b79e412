using System.IO;
using System.Net;

namespace GarlaVan
{
    public class YSHttpUtility
    {
        /// <summary>
        /// GETs item.URL. An error status such as 404 comes back as a result, not as an exception;
        /// a failed connection throws.
        /// </summary>
        public HttpResult GetHtml(HttpItem item)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(item.URL);
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                response = (HttpWebResponse)ex.Response;
            }
            using (response)
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return new HttpResult() { Html = reader.ReadToEnd(), StatusDescription = response.StatusDescription };
            }
        }
    }
}
