/*
 * Adds OrderGuid to the customer return order entity and defines the dictionary entity, keyed by
 * DictId, with a type and a name.
 */
using System.ComponentModel.DataAnnotations;

namespace ZalbeRio.Data
{
    public partial class TCustomerReturnOrder
    {
        public string OrderGuid { get; set; }
    }

    public partial class TDictionary
    {
        [Key]
        public int DictId { get; set; }
        public string DictType { get; set; }
        public string DictName { get; set; }
    }
}
