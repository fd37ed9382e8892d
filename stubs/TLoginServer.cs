// Stand-in for the sign-in server: refuses an empty name or password.
using System.Windows.Forms;
using MailSend.Other;
using MailSend.Other.Type.Setting;

namespace MailSend.AppLogin
{
    public static class TLoginServer
    {
        public static UserType Login(string UserName, string Password, ref OEM O)
        {
            if (UserName == "" || Password == "")
            {
                return null;
            }
            O = new OEM { Name = Application.ProductName };
            return new UserType { UserName = UserName };
        }
    }
}
