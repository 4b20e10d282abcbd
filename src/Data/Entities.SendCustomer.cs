/*
 * Adds the CustomerGetType text to the customer send order entity.
 */
namespace ZalbeRio.Data
{
    public partial class TSendCustomerOrder
    {
        public string CustomerGetType { get; set; }
    }
}
