using System.Windows.Forms;
using MailSend.Other;
using MailSend.Other.Type.Setting;

namespace MailSend.AppMain
{
    public class TAppMain : Form
    {
        public OEM OEM;
        public UserType LoginUser;

        public void InitForm()
        {
            Text = OEM.Name + " - " + LoginUser.UserName;
        }
    }
}
