/*
 * Turns inbox items into data-contract XML strings and back again, using a single serializer typed
 * to InboxItemV1. Serialize has no format choice. Deserialize first checks the file extension and
 * only then parses.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Xml;
    using Lannetra.Service.Intranet.Connection;

    /// <summary>
    /// Writes and reads inbox items as data-contract XML; the file extension names the format,
    /// ".v1" for <see cref="InboxItemV1"/>.
    /// </summary>
    internal static class InboxItemXmlSerializer
    {
        /// <summary>
        /// Built once and shared by both methods. Serialize accepts any IInboxItemV1, so the
        /// object's runtime type must be one this serializer can write.
        /// </summary>
        private static readonly DataContractSerializer SerializerV1 = new DataContractSerializer(typeof(InboxItemV1));

        public static string Serialize(IInboxItemV1 item)
        {
            using (var writer = new StringWriter())
            {
                // The XmlWriter is disposed before writer.ToString() runs, which flushes its
                // buffer; reading the string inside this block could return incomplete XML.
                using (var xml = XmlWriter.Create(writer))
                {
                    SerializerV1.WriteObject(xml, item);
                }

                return writer.ToString();
            }
        }

        public static InboxItemV1 Deserialize(string xml, string fileExtension)
        {
            // The comparison ignores case, so ".V1" is accepted as well; a null or any other
            // extension throws before the XML is read.
            if (!string.Equals(fileExtension, ".v1", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Unknown inbox item format " + fileExtension);
            }

            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                return (InboxItemV1)SerializerV1.ReadObject(reader);
            }
        }
    }
}
