/*
 * Base for XML-serialized app settings holding three small numeric values, each setter checking
 * its range and throwing ArgumentException when out of range; since XmlSerializer assigns through
 * these setters, a file holding such a value fails to deserialize.
 */
using System;
using System.Xml.Serialization;

namespace Shared.Configuration
{
    public abstract class AbstractAppConfig
    {
        private byte _gain;

        [XmlElement("Gain")]
        public virtual byte Gain
        {
            get { return _gain; }
            set
            {
                // Valid range is 0 to 31, the largest 5-bit value; 32 throws.
                if (value > 31)
                {
                    throw new ArgumentException("Gain is 5 bit wide, can't be set to " + value);
                }

                _gain = value;
            }
        }

        private byte _shift;

        [XmlElement("Shift")]
        public virtual byte Shift
        {
            get { return _shift; }
            set
            {
                // Valid range is 0 to 15, the largest 4-bit value; 16 throws.
                if (value > 15)
                {
                    throw new ArgumentException("Shift is 4 bit wide, can't be set to " + value);
                }

                _shift = value;
            }
        }

        private byte _pixelGain;

        [XmlElement("PixelGain")]
        public virtual byte PixelGain
        {
            get { return _pixelGain; }
            set
            {
                // Only 1 to 4 are accepted, so 0 can never be assigned, though the getter still
                // returns 0 until a value is set.
                if (value < 1 || value > 4)
                {
                    throw new ArgumentException("PixelGain value is not supported, suppoted integer range are: 1-4", "PixelGain");
                }

                _pixelGain = value;
            }
        }
    }
}
