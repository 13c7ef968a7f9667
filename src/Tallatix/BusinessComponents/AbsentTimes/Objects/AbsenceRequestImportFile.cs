namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    public enum AbsenceRequestStatus
    {
        Unknown,
        Approved,
        Rejected
    }

    public enum AbsenceRequestType
    {
        Antrag,
        Krankmeldung,
        Storno
    }

    /// <summary>
    /// A deputy of the employee for a part of the absence.
    /// </summary>
    public class AbsenceRequestRepresentationPeriod
    {
        public DateTime Begin { get; set; }

        public DateTime End { get; set; }

        public int RepId { get; set; }

        public string RepName { get; set; }
    }

    /// <summary>
    /// The import file of a request step, which the desktop application imports.
    /// </summary>
    public class AbsenceRequestImportFile
    {
        public Guid AntragId { get; set; }

        public Guid? AntragIdSourceAntrag { get; set; }

        public string Guid { get; set; }

        public AbsenceRequestType AbsenceRequestType { get; set; }

        public AbsenceRequestStatus AbsenceRequestStatus { get; set; }

        /// <summary>
        /// The status text: "beantragt", "gemeldet" for a sick note, "genehmigt" or "abgelehnt";
        /// a cancellation is prefixed with "Storno ".
        /// </summary>
        public string Status
        {
            get
            {
                var state = AbsenceRequestStatus == AbsenceRequestStatus.Approved ? "genehmigt"
                    : AbsenceRequestStatus == AbsenceRequestStatus.Rejected ? "abgelehnt"
                    : AbsenceRequestType == AbsenceRequestType.Krankmeldung ? "gemeldet" : "beantragt";
                return AbsenceRequestType == AbsenceRequestType.Storno ? "Storno " + state : state;
            }
        }

        public int AbsenceTypeId { get; set; }

        public string HalfDay { get; set; }

        public DateTime Begin { get; set; }

        public DateTime End { get; set; }

        public int CompanyId { get; set; }

        public string CompanyName { get; set; }

        public int EmployeeId { get; set; }

        public string Personalnummer { get; set; }

        public string EmployeeNachname { get; set; }

        public string EmployeeVorname { get; set; }

        public int SuperiorId { get; set; }

        public string SuperiorName { get; set; }

        public string Comments2 { get; set; }

        public List<AbsenceRequestRepresentationPeriod> RepresentationPeriods { get; } = new List<AbsenceRequestRepresentationPeriod>();

        public string SerializeToXmlString()
        {
            using (var writer = new Utf8StringWriter())
            {
                new XmlSerializer(typeof(AbsenceRequestImportFile)).Serialize(writer, this);
                return writer.ToString();
            }
        }

        /// <summary>Declares UTF-8, the encoding in which the import file is stored.</summary>
        private sealed class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }
    }
}
