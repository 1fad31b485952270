/*
 * Runs three demonstrations in turn. It queues three items on a TaskQueue, finishes the queue and
 * prints their results. It registers a FingerActiveMessage handler with that queue object as
 * recipient and sends one message. It then writes a ConfigXmlData through a ConfigFileEncoder
 * subclass to a temp file and reads it back with a separate XmlSerializer.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Shared.Configuration;
using Shared.Messaging;
using Shared.Messaging.Messages;
using Shared.Threading.Tasks;
using SharedTypes.Enums;

namespace Example
{
    /// <summary>
    /// Uses Shared as a program of the product would: a task queue, a message and a config file.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Encode writes the whole object as XML to FilePath through the base class's
        /// GetStreamWriter. Disposing the writer at the end of the using block finishes the file
        /// before Main opens the same path.
        /// </summary>
        private class XmlDataEncoder : ConfigFileEncoder<ConfigXmlData>
        {
            public string FilePath { get; set; }

            public override void Encode(ConfigXmlData data)
            {
                using (var writer = GetStreamWriter(FilePath))
                {
                    new XmlSerializer(typeof(ConfigXmlData)).Serialize(writer, data);
                }
            }
        }

        public static async Task Main()
        {
            var queue = new TaskQueue();
            // The task is discarded, so the FinishAsync call below is the only wait on this item.
            _ = queue.CallAsync(() => Console.WriteLine("Queue: first item ran"));
            var sum = queue.CallAsync(() => 2 + 3);
            var delayed = queue.CallAsync(async () => { await Task.Delay(10); return "done"; });
            await queue.FinishAsync();
            // sum and delayed are awaited only after FinishAsync, so this prints sum 5 and async
            // item done.
            Console.WriteLine("Queue: sum " + await sum + ", async item " + await delayed);

            var handler = new MessageHandler();
            handler.Register<FingerActiveMessage>(queue, message => Console.WriteLine("Message: active finger " + message.Finger));
            handler.Send(new FingerActiveMessage(Finger.RightIndex));

            // The name is fixed, so every run rewrites the same file in the temp folder.
            var encoder = new XmlDataEncoder { FilePath = Path.Combine(Path.GetTempPath(), "SharedExampleConfig.xml") };
            encoder.Encode(new ConfigXmlData
            {
                Verifications = new[] { new Verification { Angle = 90, NbrOfImgs = 3 } },
                NumberOfVerifyImages = 6,
                Algo = new Algo { CacSetting = new CacSetting { MultiSample = 2, MultiCapture = 4 } }
            });
            using (var reader = File.OpenText(encoder.FilePath))
            {
                // The file is read by a new serializer, not by the encoder, so this line depends
                // on Encode having written plain XmlSerializer output.
                var read = (ConfigXmlData)new XmlSerializer(typeof(ConfigXmlData)).Deserialize(reader);
                Console.WriteLine("Config: " + encoder.FilePath + " read back with angle " + read.Verifications[0].Angle
                    + ", " + read.NumberOfVerifyImages + " verify images, Ms " + read.Algo.CacSetting.MultiSample
                    + ", Mc " + read.Algo.CacSetting.MultiCapture);
            }
        }
    }
}
