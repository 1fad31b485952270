/*
 * Base for encoders that write a configuration object to a file; subclasses implement Encode and
 * can open their output with GetStreamWriter.
 */
using System.IO;
using Shared.Configuration.Interface;

namespace Shared.Configuration
{
    public abstract class ConfigFileEncoder<T> : IConfigEncoder<T>
    {
        public abstract void Encode(T data);

        public StreamWriter GetStreamWriter(string filepath)
        {
            // FileMode.Create truncates an existing file or creates a new one; the caller owns the
            // writer and must dispose it.
            return new StreamWriter(new FileStream(filepath, FileMode.Create));
        }
    }
}
