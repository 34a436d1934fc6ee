namespace ContentCore.Models
{
    /// <summary>
    /// A value read from the device, kept by command.
    /// </summary>
    public class QueryParam
    {
        public Cmd cmd { get; set; }

        public string param { get; set; }
    }
}
