/*
 * Holds one unencoded name/value pair queued by QueryStringBuilder.
 */
namespace LorveRio.Core
{
    internal class QueryStringArgument
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
