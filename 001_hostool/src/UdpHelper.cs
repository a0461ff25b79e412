using System;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace hostool
{
    /// <summary>
    /// Asks the update server (UpdateHost and UpdatePort in App.config) for the latest version of
    /// the app and tells the user when it is newer than the running one.
    /// </summary>
    public class UdpHelper
    {
        public static readonly UdpHelper Instance = new UdpHelper();

        /// <summary>
        /// Returns at once; the check runs on a background thread, and no answer or a network error
        /// shows nothing.
        /// </summary>
        public void Start(string appName, string appVersion)
        {
            SynchronizationContext ui = SynchronizationContext.Current ?? new SynchronizationContext();
            new Thread(() => Check(appName, appVersion, ui)) { IsBackground = true }.Start();
        }

        private void Check(string appName, string appVersion, SynchronizationContext ui)
        {
            try
            {
                using (UdpClient client = new UdpClient())
                {
                    client.Client.ReceiveTimeout = 5000;
                    byte[] request = Encoding.UTF8.GetBytes(appName + " " + appVersion);
                    client.Send(request, request.Length, ConfigurationManager.AppSettings["UpdateHost"],
                        int.Parse(ConfigurationManager.AppSettings["UpdatePort"]));
                    IPEndPoint server = null;
                    string latest = Encoding.UTF8.GetString(client.Receive(ref server)).Trim();
                    if (new Version(latest) > new Version(appVersion))
                    {
                        ui.Post(state => MessageBox.Show(appName + " " + latest + " 已发布，当前版本 " + appVersion, "版本更新"), null);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
