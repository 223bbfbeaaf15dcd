// Stand-in for CompactFormatter.CompactFormatterPlus, a serializer library for the .NET Compact
// Framework that no package registry here serves. It hands on to the framework's BinaryFormatter,
// with only the members clsSaveGame calls.
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CompactFormatter
{
    public class CompactFormatterPlus
    {
        private BinaryFormatter formatter = new BinaryFormatter();

        public void Serialize(Stream stream, object graph)
        {
            formatter.Serialize(stream, graph);
        }

        public object Deserialize(Stream stream)
        {
            return formatter.Deserialize(stream);
        }
    }
}
