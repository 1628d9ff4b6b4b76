using System.Collections.Generic;

namespace lanneTra.logic
{
    public class Order
    {
        public string printer
        {
            get;
            set;
        }

        public string labelprinter
        {
            get;
            set;
        }

        public long orderid
        {
            get;
            set;
        }

        public string orderway
        {
            get;
            set;
        }

        public string ordertype
        {
            get;
            set;
        }

        public int orderfee
        {
            get;
            set;
        }

        public string paytime
        {
            get;
            set;
        }

        public string source
        {
            get;
            set;
        }

        public string address
        {
            get;
            set;
        }

        public string remark
        {
            get;
            set;
        }

        public List<OrderProduct> productList
        {
            get;
            set;
        }

    }

    public class OrderProduct
    {
        public int producttype
        {
            get;
            set;
        }

        public string productname
        {
            get;
            set;
        }

        public int price
        {
            get;
            set;
        }

        public string count
        {
            get;
            set;
        }

        public string len
        {
            get;
            set;
        }

        public string remark
        {
            get;
            set;
        }

    }
}
