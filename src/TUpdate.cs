using System;
using System.Configuration;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace MailSend.Update
{
    public static class TUpdate
    {
        public static void CheckUpdate(int Mode)
        {
            try
            {
                Version NewVersion = new Version(new WebClient().DownloadString(ConfigurationManager.AppSettings["UpdateUrl"]).Trim());
                if (NewVersion > Assembly.GetExecutingAssembly().GetName().Version)
                {
                    MessageBox.Show("发现新版本 " + NewVersion + "，请到官网下载更新！", "提示");
                }
            }
            catch { }
        }
    }
}
