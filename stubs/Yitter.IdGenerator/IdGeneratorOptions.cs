// Stands in for Yitter.IdGenerator's IdGeneratorOptions: the settings of the snowflake generator.
namespace Yitter.IdGenerator
{
    public class IdGeneratorOptions
    {
        /// <summary>The worker number written into every id (0 to 63).</summary>
        public ushort WorkerId { get; set; }
    }
}
