/*
 * Object model for an XML document rooted at Configs, read or written with XmlSerializer: a
 * Verifications list of angle and image-count pairs, an image count, and an Algo element holding
 * multi-sample and multi-capture counts.
 */
using System.Xml.Serialization;

namespace Shared.Configuration
{
    [XmlRoot("Configs")]
    public class ConfigXmlData
    {
        [XmlArray("Verifications")]
        [XmlArrayItem("Verification", typeof(Verification))]
        public Verification[] Verifications { get; set; }

        /// <summary>
        /// With no XmlElement attribute, the element name is the property name itself.
        /// </summary>
        public uint NumberOfVerifyImages { get; set; }

        [XmlElement("Algo")]
        public Algo Algo { get; set; }
    }

    public class Verification
    {
        [XmlElement("Angle")]
        public int Angle { get; set; }

        [XmlElement("NbrOfImgs")]
        public int NbrOfImgs { get; set; }
    }

    public class CacSetting
    {
        [XmlElement("Ms")]
        public int MultiSample { get; set; }

        [XmlElement("Mc")]
        public int MultiCapture { get; set; }
    }

    public class Algo
    {
        [XmlElement("CacSetting", typeof(CacSetting))]
        public CacSetting CacSetting { get; set; }
    }
}
