namespace CashLibrary.model
{
    public class NetbarMember
    {
        public string account { get; set; }
        public string password { get; set; }
    }
}
