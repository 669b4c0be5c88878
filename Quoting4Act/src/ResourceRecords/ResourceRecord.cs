/*
 * Holds a byte payload plus title and label strings.
 */
namespace ResourceRecords
{
    internal class ResourceRecord
    {
        public byte[] Payload { get; set; }

        public string Title { get; set; }

        public string Label { get; set; }
    }
}
