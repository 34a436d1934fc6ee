namespace ContentCore.Models
{
    /// <summary>
    /// One air rate level with its LoRa spreading factor and bandwidth (kHz).
    /// </summary>
    public class RateModel
    {
        public int RateLevel { get; set; }

        public int SpreadingFactor { get; set; }

        public double BandWidth { get; set; }
    }
}
