// A plain stand-in for Jotunn.Configs.PieceConfig, written from the callers in src/Transporter.
namespace Jotunn.Configs
{
    public class PieceConfig
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public string PieceTable { get; set; }
        public string Category { get; set; }
    }
}
