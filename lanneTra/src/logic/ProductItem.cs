namespace lanneTra.logic
{
    public class ProductItem
    {
        public int productid
        {
            get;
            set;
        }

        public string productname
        {
            get;
            set;
        }

        public int inventory
        {
            get;
            set;
        }

    }
}
