/*
 * Checks Gain, Shift and PixelGain on a bare AbstractAppConfig subclass. In-range values survive
 * an XmlSerializer round trip. Values just past the edges make the read fail: Gain 31 and Shift 15
 * are accepted but 32 and 16 are not, and PixelGain 4 is accepted but 0 and 5 are not.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Shared.Configuration;
using Xunit;

namespace Shared.Tests
{
    /// <summary>
    /// AbstractAppConfig's value ranges hold while XmlSerializer reads a file.
    /// </summary>
    public class AbstractAppConfigTests
    {
        /// <summary>
        /// Its class name becomes the XML root element, which the hand-built XML below depends on.
        /// </summary>
        public class SensorConfig : AbstractAppConfig
        {
        }

        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(SensorConfig));

        [Fact]
        public void ValuesInRangeWriteAndReadBack()
        {
            var writer = new StringWriter();
            Serializer.Serialize(writer, new SensorConfig { Gain = 31, Shift = 15, PixelGain = 4 });

            var read = (SensorConfig)Serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(31, read.Gain);
            Assert.Equal(15, read.Shift);
            Assert.Equal(4, read.PixelGain);
        }

        [Theory]
        [InlineData("Gain", 32)]
        [InlineData("Shift", 16)]
        [InlineData("PixelGain", 0)]
        [InlineData("PixelGain", 5)]
        public void ValueOutOfRangeFailsToRead(string name, int value)
        {
            var xml = "<SensorConfig><" + name + ">" + value + "</" + name + "></SensorConfig>";

            // XmlSerializer wraps what a property setter throws in an InvalidOperationException.
            // The range check's ArgumentException is therefore asserted as the inner exception.
            var error = Assert.Throws<InvalidOperationException>(() => Serializer.Deserialize(new StringReader(xml)));

            Assert.IsType<ArgumentException>(error.InnerException);
        }
    }
}
