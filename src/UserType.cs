namespace MailSend.Other.Type.Setting
{
    public class UserType
    {
        public string UserName;
    }
}
