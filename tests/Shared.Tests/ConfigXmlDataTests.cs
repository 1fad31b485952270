/*
 * Checks the XML layout that ConfigXmlData produces, and that a file written through a
 * ConfigFileEncoder subclass can be read back and rewritten unchanged. It also checks that a short
 * second write leaves nothing of a longer first one. XmlDataEncoder writes temp files, Read parses
 * them with the same shared serializer, and Leaves turns them into flat path strings for
 * comparison.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Shared.Configuration;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// ConfigXmlData and ConfigFileEncoder: the XML names that the attributes fix, and rewriting a file.
    /// </summary>
    public class ConfigXmlDataTests
    {
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(ConfigXmlData));

        /// <summary>
        /// The path is fixed at construction, so repeated Encode calls target the same file.
        /// </summary>
        private class XmlDataEncoder : ConfigFileEncoder<ConfigXmlData>
        {
            private readonly string _path;

            public XmlDataEncoder(string path)
            {
                _path = path;
            }

            public override void Encode(ConfigXmlData data)
            {
                using (var writer = GetStreamWriter(_path))
                {
                    Serializer.Serialize(writer, data);
                }
            }
        }

        private static ConfigXmlData Read(string path)
        {
            using (var reader = File.OpenText(path))
            {
                return (ConfigXmlData)Serializer.Deserialize(reader);
            }
        }

        /// <summary>
        /// Gives one string per element that has no child elements, in document order. Each string
        /// is the local names from the root down, joined by slashes, then = and the text. For
        /// example, Ms with text 2 under CacSetting, Algo and Configs gives
        /// Configs/Algo/CacSetting/Ms=2. Order and repeats are kept, so the comparison also checks
        /// element order.
        /// </summary>
        private static string[] Leaves(string path)
        {
            return XDocument.Load(path).Descendants().Where(e => !e.HasElements)
                .Select(e => string.Join("/", e.AncestorsAndSelf().Reverse().Select(a => a.Name.LocalName)) + "=" + e.Value)
                .ToArray();
        }

        [Fact]
        public void WritesTheFixedNamesAndReadsBack()
        {
            var path = Path.GetTempFileName();
            var encoder = new XmlDataEncoder(path);
            // These paths pin the names the attributes apply: the root is Configs, MultiSample
            // becomes Ms, MultiCapture becomes Mc, and each array entry is a Verification element
            // inside Verifications.
            var expected = new[]
            {
                "Configs/Verifications/Verification/Angle=90",
                "Configs/Verifications/Verification/NbrOfImgs=3",
                "Configs/Verifications/Verification/Angle=-45",
                "Configs/Verifications/Verification/NbrOfImgs=5",
                "Configs/NumberOfVerifyImages=8",
                "Configs/Algo/CacSetting/Ms=2",
                "Configs/Algo/CacSetting/Mc=4"
            };

            encoder.Encode(new ConfigXmlData
            {
                Verifications = new[]
                {
                    new Verification { Angle = 90, NbrOfImgs = 3 },
                    new Verification { Angle = -45, NbrOfImgs = 5 }
                },
                NumberOfVerifyImages = 8,
                Algo = new Algo { CacSetting = new CacSetting { MultiSample = 2, MultiCapture = 4 } }
            });
            Assert.Equal(expected, Leaves(path));

            // What is read back writes the same file again.
            encoder.Encode(Read(path));
            Assert.Equal(expected, Leaves(path));
            File.Delete(path);
        }

        [Fact]
        public void SecondWriteReplacesTheFile()
        {
            var path = Path.GetTempFileName();
            var encoder = new XmlDataEncoder(path);
            // Twenty entries make the first file far longer than the second. Bytes left past the
            // end of the second write would break the XML or add entries, which Assert.Single
            // below would catch.
            encoder.Encode(new ConfigXmlData { Verifications = Enumerable.Repeat(new Verification(), 20).ToArray() });

            encoder.Encode(new ConfigXmlData { Verifications = new[] { new Verification { Angle = 7 } } });

            Assert.Equal(7, Assert.Single(Read(path).Verifications).Angle);
            File.Delete(path);
        }
    }
}
