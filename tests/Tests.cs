using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MailSend.AppLogin;
using MailSend.AppMain;
using MailSend.Other;
using MailSend.Other.Type.Setting;
using MailSend.Update;
using Xunit;

public class Tests
{
    int Boxes;

    Timer CloseBoxes()
    {
        Timer Closer = new Timer { Interval = 300, Enabled = true };
        Closer.Tick += (s, e) =>
        {
            if (Application.OpenForms.Count > 0)
            {
                Application.OpenForms[0].Close();
                Boxes++;
            }
        };
        return Closer;
    }

    [Fact]
    public void HostsDropsVendorLines()
    {
        string Hosts = @"C:\Windows\System32\drivers\etc\hosts";
        File.WriteAllLines(Hosts, new[] { "1.2.3.4 keep.example", "1.2.3.4 WWW.Vendor-One.Example", "# vendor-mail.example" });
        using (CloseBoxes())
        {
            typeof(TAppMain).Assembly.GetType("MailSend.AppStart.Program").GetMethod("CheckHosts", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }
        Assert.Equal(new[] { "1.2.3.4 keep.example" }, File.ReadAllLines(Hosts));
        Assert.Equal(1, Boxes);
    }

    [Fact]
    public void UpdateShowsBoxOnlyForNewerVersion()
    {
        using (CloseBoxes())
        {
            File.WriteAllText("/tmp/MailSendVersion.txt", "9.0");
            TUpdate.CheckUpdate(0);
            File.WriteAllText("/tmp/MailSendVersion.txt", typeof(TUpdate).Assembly.GetName().Version.ToString());
            TUpdate.CheckUpdate(0);
        }
        Assert.Equal(1, Boxes);
    }

    [Fact]
    public void LoginOpensMainWindow()
    {
        UserType UserInfo = null;
        OEM O = null;
        TAppLogin Login = new TAppLogin();
        Login.Shown += (s, e) =>
        {
            Login.Controls[0].Text = "alice";
            Login.Controls[1].Text = "secret";
            ((Button)Login.AcceptButton).PerformClick();
        };
        Assert.Equal(DialogResult.OK, Login.ShowDialog(ref UserInfo, ref O));
        TAppMain Main = new TAppMain { OEM = O, LoginUser = UserInfo };
        Main.InitForm();
        Assert.Equal("MailSend - alice", Main.Text);
    }
}
