/*
 * Plain property-only classes for device JSON data: a root object holds arrays of communication
 * types and product types, and each product type refers to communication types through an array of
 * integers.
 */
using System;

namespace GalvoNex.Models
{
    public class DeviceJsonObject
    {
        public CommunicationType[] CommunicationTypes { get; set; }
        public ProductsType[] ProductsTypes { get; set; }
    }

    public class CommunicationType
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class ProductsType
    {
        public int[] CommunicationTypes { get; set; }
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class CommunicationTypeDTO
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public ProductsType[] ProductsTypes { get; set; }
    }
}
