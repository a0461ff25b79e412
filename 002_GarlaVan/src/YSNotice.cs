/*
 * Fetches an application's notice list as JSON over HTTP and falls back to three built-in notices
 * when anything fails. The request object item is shared static state, and LoadNotice overwrites
 * its URL on every call.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace GarlaVan
{
    public class YSNotice
    {

        /// <summary>
        /// {0} is filled with the appname passed to LoadNotice.
        /// </summary>
        public static string noticeurl = "http://notice.example:8180/notice.ys?soft={0}";
        public static YSHttpUtility http = new YSHttpUtility();
        public static HttpItem item = new HttpItem();

        public static List<Notice> LoadNotice(String appname)
        {
            List<Notice> rlist = null;
            try
            {
                item.URL = String.Format(noticeurl,appname);
                HttpResult result = http.GetHtml(item);
                // A reply whose StatusDescription is "Not Found" is treated as no data.
                if (result != null && !result.StatusDescription.Equals("Not Found"))
                {
                    String json = result.Html;
                    // The text must contain both braces, so an empty JSON array "[]" falls back to
                    // the defaults.
                    if (json != null && json.Length > 0 && json.IndexOf("{") != -1 && json.IndexOf("}") != -1)
                    {
                        rlist = JsonConvert.DeserializeObject<List<Notice>>(json);
                    }
                }
            }
            catch (Exception) { }
            if (rlist == null)
            {
                rlist = getDefaultNotice();
            }
            return rlist;
        }


        /// <summary>
        /// Builds a fresh list on each call; color is left null and type is 1 for every entry.
        /// </summary>
        public static List<Notice> getDefaultNotice()
        {
            List<Notice> noticeList = new List<Notice>();
            Notice notice = new Notice();
            notice.id = 1;
            notice.title = "示例技术交流社区";
            notice.url = "http://community.example";
            notice.type = 1;
            noticeList.Add(notice);
            Notice notice1 = new Notice();
            notice1.id = 2;
            notice1.title = "Show Code";
            notice1.url = "http://notice.example:8180";
            notice1.type = 1;
            noticeList.Add(notice1);
            Notice notice2 = new Notice();
            notice2.id = 3;
            notice2.title = "密聊 - Hide Chat";
            notice2.url = "http://notice.example:8180/chat";
            notice2.type = 1;
            noticeList.Add(notice2);

            return noticeList;
        }
    }
}
