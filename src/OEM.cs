namespace MailSend.Other
{
    public class OEM
    {
        public string Name;
    }
}
