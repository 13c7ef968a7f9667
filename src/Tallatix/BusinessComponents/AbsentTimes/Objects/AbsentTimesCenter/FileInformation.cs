/*
 * Mutable data holder that pairs a file name with its creation time, exposed through
 * IFileInformation.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects.AbsentTimesCenter
{
    using System;

    public class FileInformation : IFileInformation
    {
        public DateTime CreatedAt { get; set; }

        public string FileName { get; set; }
    }
}
