namespace TowersOfSeldenia
{
    /// <summary>
    /// The registered account as read from mydata.scr by clsWriteReadAccount.ReadData.
    /// </summary>
    public class clsUserdata
    {
        private string email;
        private string id;

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
    }
}
