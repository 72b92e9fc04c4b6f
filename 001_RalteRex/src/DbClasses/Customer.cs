namespace RalteRex.DbClasses
{
    /// <summary>
    /// A customer as ApiClient sends it to the CRM (add_customers.php); property names are the JSON keys.
    /// </summary>
    public class Customer
    {
        public string CustomerNameAr { get; set; }
        public string CustomerNameEn { get; set; }
        public string Mobile1 { get; set; }
        public string Mobile2 { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public string TaxNumber { get; set; }
        public string CommercialRegister { get; set; }
        public string ZipCode { get; set; }
        public int IsSystemActive { get; set; }
        public string ActivationCode { get; set; }
        public string SerialNumber { get; set; }
        public string ActivationKey { get; set; }
        public string ActivationDate { get; set; }
        public int IsCustomerActive { get; set; }
        public string ExpiryDate { get; set; }
        public int is_online { get; set; }
        public string last_seen { get; set; }
        public string added_date { get; set; }
        public int added_by_user_id { get; set; }
        public string Notes { get; set; }
        public string NoSireal_PCtes { get; set; }
        public string Tax2_melrono_Count { get; set; }
        public string PC_Name { get; set; }
    }

    /// <summary>
    /// A stored customer as get_one_cust.php returns it and update_customer.php takes it back: the
    /// same fields plus the CRM's id, which tells the update which customer it changes.
    /// </summary>
    public class get_Customer : Customer
    {
        public int id { get; set; }
    }

    /// <summary>
    /// The CRM's answer to an add: Status "success" or "error", a message and the new customer's id.
    /// </summary>
    public class ApiResponse
    {
        public string Status { get; set; }
        public string Message { get; set; }
        public int? CustomerId { get; set; }
    }

    /// <summary>
    /// The CRM's answer to an update.
    /// </summary>
    public class ApiResponse_Update
    {
        public string Status { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// The CRM's answer to a fetch: the customer under Data.
    /// </summary>
    public class ApiResponse_Data
    {
        public string Status { get; set; }
        public string Message { get; set; }
        public get_Customer Data { get; set; }
    }
}
