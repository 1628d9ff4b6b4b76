namespace lanneTra.logic
{
    public class PartyConfig
    {
        public string ipPort
        {
            get;
            set;
        }

        public uint company_id
        {
            get;
            set;
        }

        public string company_name
        {
            get;
            set;
        }

        public string company_token
        {
            get;
            set;
        }

        public uint encrypt_type
        {
            get;
            set;
        }

        public string encrypt_key
        {
            get;
            set;
        }

        public string encrypt_iv
        {
            get;
            set;
        }

        public uint access_bar_count
        {
            get;
            set;
        }

    }
}
