using System;
using System.Windows.Forms;
using MailSend.Other;
using MailSend.Other.Type.Setting;

namespace MailSend.AppLogin
{
    public class TAppLogin : Form
    {
        TextBox TxtUserName = new TextBox();
        TextBox TxtPassword = new TextBox { PasswordChar = '*', Top = 30 };
        UserType UserInfo;
        OEM O;

        public TAppLogin()
        {
            Text = "登录";
            Button BtnLogin = new Button { Text = "登录", Top = 60 };
            BtnLogin.Click += BtnLogin_Click;
            AcceptButton = BtnLogin;
            Controls.AddRange(new Control[] { TxtUserName, TxtPassword, BtnLogin });
        }

        void BtnLogin_Click(object sender, EventArgs e)
        {
            UserInfo = TLoginServer.Login(TxtUserName.Text, TxtPassword.Text, ref O);
            if (UserInfo == null)
            {
                MessageBox.Show("用户名或密码错误！", "提示");
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        public DialogResult ShowDialog(ref UserType UserInfo, ref OEM O)
        {
            DialogResult Result = ShowDialog();
            UserInfo = this.UserInfo;
            O = this.O;
            return Result;
        }
    }
}
