using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MailSend.Other;
using MailSend.AppLogin;
using MailSend.AppMain;
using MailSend.Other.Type.Setting;
using MailSend.Update;

namespace MailSend.AppStart
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //先解决hosts问题
            CheckHosts();

            TUpdate.CheckUpdate(0);

            RunMain();
        }

        static void RunMain()
        {
            UserType UserInfo = null;
            OEM O = null;
            TAppLogin Login = new TAppLogin();
            // The main window opens only when login returns OK, which also supplies the user and
            // OEM data.
            if (Login.ShowDialog(ref UserInfo, ref O) == DialogResult.OK)
            {
                var Main = new TAppMain();
                Main.OEM = O;
                Main.LoginUser = UserInfo;
                Main.InitForm();
                Main.ShowDialog();
            }
        }

        static void CheckHosts()
        {
            StreamReader sr = null;
            StreamWriter sw = null;
            StringBuilder sbHosts = null;
            bool Modify = false;
            try
            {
                sbHosts = new StringBuilder();

                // The default ANSI code page is used for both reading and writing, so the kept
                // lines are written back in the same encoding.
                sr = new StreamReader(@"C:\Windows\System32\drivers\etc\hosts", Encoding.Default);
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();
                    // A line is dropped if any of these names appears anywhere in it,
                    // case-insensitively, so comment lines and subdomains are removed too.
                    if (line.ToLower().IndexOf("vendor-one.example")>=0 || line.ToLower().IndexOf("vendor-mail.example")>=0 || line.ToLower().IndexOf("vendor-bulk.example")>=0 || line.ToLower().IndexOf("vendor-market.example")>=0)
                    {
                        Modify = true;
                    }
                    else
                    {
                        sbHosts.AppendLine(line);
                    }
                }
                sr.Close();
                if (Modify)
                {
                    MessageBox.Show("官方检测到您的系统hosts文件被盗版、破解版软件劫持，可能导致软件无法正常运行或软件官网无法打开。\n点击确定后将自动修复，若360等杀毒软件拦截，请允许操作，以便软件可以正常使用！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    // The file is rewritten only when a line was removed. This needs write access
                    // to the system folder; any failure is swallowed and startup continues.
                    sw = new StreamWriter(@"C:\Windows\System32\drivers\etc\hosts", false, Encoding.Default);
                    sw.Write(sbHosts.ToString());               

                    sw.Close();
                }
            }
            catch { }
            finally
            {
                if (sr != null) sr.Close();
                if (sw != null) sw.Close();
            }
        }
    }
}
