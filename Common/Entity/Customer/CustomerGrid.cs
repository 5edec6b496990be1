namespace Common.Entity.Customer
{
    /// <summary>
    /// One row of the customer grid
    /// </summary>
    public class CustomerGrid
    {
        public int id { get; set; }

        /// <summary>
        /// The id as text, so it can be searched by prefix
        /// </summary>
        public string idStr { get; set; }

        public string company { get; set; }
        public string accountNo { get; set; }
        public string contactPerson { get; set; }
        public string phone { get; set; }
        public string fax { get; set; }
        public string email { get; set; }
        public string city { get; set; }
        public string region { get; set; }
        public string country { get; set; }
        public int countryId { get; set; }
        public int balance { get; set; }
    }
}
