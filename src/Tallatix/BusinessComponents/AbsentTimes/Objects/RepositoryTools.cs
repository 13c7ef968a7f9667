using System;
using System.Linq;
using System.Text;
using Tallatix.BusinessComponents.AbsentTimes.Objects.AbsentTimesCenter;
using Tallatix.BusinessComponents.Core.Objects;
using Microsoft.Win32;


namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System.Collections.Generic;
    using System.IO;

    using System.Security;

    /// <summary>
    /// Reads and writes files in the service repository under the data directory, per company
    /// (F&lt;id&gt;) and per employee (MA&lt;id&gt;). File contents are kept encrypted on disk.
    /// </summary>
    public class RepositoryTools : IRepositoryTools
    {
        // Felder
        private string _repositoryPath;
        private string _dataPath;
        private readonly ITextEncrypter _textEncrypter;
        private readonly IFileEncrypter _fileEncrypter;

        // Konstanten

        // Konstanten für die Dateinamen
        private const string UrlaubskarteFileName = @"UL_KARTE.pdf";

        // Konstruktoren ##############################################################################

        public RepositoryTools()
        {
            // Both encrypters come from the session kernel, so SessionInstance.Instance must be
            // set up before construction.
            _textEncrypter =
                SessionInstance.Instance.Kernel.GetService<ITextEncrypter>();
            _fileEncrypter =
                SessionInstance.Instance.Kernel.GetService<IFileEncrypter>();

        }
        /// <summary>
        /// Holt den Inhalt der Urlaubskarte
        /// </summary>
        /// <param name="firmaId">ID der Firma</param>
        /// <param name="mitarbeiterId">ID des Mitarbeiters</param>
        /// <param name="jahr">Jahr der Urlaubskarte</param>
        /// <returns>Inhalt eines PDF-Dokuments als Base64-String</returns>
        public string GetUrlaubskarte(int firmaId, int mitarbeiterId, int jahr)
        {
            // The vacation card is stored text-encrypted, hence encrypted is true. The result
            // carries a type prefix added by GetReportAsBase64String.
            return GetReportAsBase64String(firmaId, mitarbeiterId, Path.Combine(GetUrlaubskarteDirectory(jahr), UrlaubskarteFileName), true);
        }

        /// <summary>
        /// Muss gleichzeitig die Existenz der Unterordner sicher stellen!
        /// </summary>
        /// <param name="firmaId">ID der Firma</param>
        /// <param name="mitarbeiterId">ID des Mitarbeiters</param>
        /// <param name="jahr">Jahr der Urlaubskarte</param>
        /// <param name="sourcePath">Pfad der Quelldatei</param>
        public void UpdateUrlaubskarte(int firmaId, int mitarbeiterId, int jahr, string sourcePath)
        {
            // The target folder is created even when no source file turns up below.
            var dest = SpecificRepositoryPath(firmaId, mitarbeiterId,
                                   Path.Combine(GetUrlaubskarteDirectory(jahr), UrlaubskarteFileName));

            Directory.CreateDirectory(Path.GetDirectoryName(dest));

            if (!File.Exists(sourcePath))
            {
                // If the source is not found as given, its part from "temp\" on is re-rooted under
                // the data directory. Example: "X:\a\temp\k.pdf" becomes DataPath\temp\k.pdf. pos
                // must be above 0, so a path starting with "\temp\" is not rewritten.
                var pos = sourcePath.IndexOf(@"\temp\", StringComparison.OrdinalIgnoreCase);
                if (pos > 0)
                {
                    sourcePath = sourcePath.Substring(pos + 1);
                    sourcePath = Path.Combine(DataPath, sourcePath);
                }
            }

            // A missing source returns silently and leaves any earlier card untouched.
            if (!File.Exists(sourcePath))
                return;

            _textEncrypter.EncryptTextAndWriteToFile(sourcePath, dest);
        }

        /// <summary>
        /// Holt den Antragsbeleg zu einem Antrag auf Abwesenheit
        /// </summary>
        /// <param name="firmaId">ID der Firma</param>
        /// <param name="guid">GUID des Antrags</param>
        /// <param name="fileName">Dateiname</param>
        /// <returns>Inhalt einer Datei als binäre Daten</returns>
        public byte[] GetAntragsdokument(int firmaId, string guid, string fileName)
        {
            // Request documents are kept at company level (employee 0) under
            // fehlzeiten\import\<guid>. Path.GetFileName drops any folder part of the given name.
            return GetReportAsByteArray(firmaId, 0, Path.Combine("fehlzeiten", "import", guid, Path.GetFileName(fileName)), false);
        }


        public IFileInformation GetFileInformationForUrlaubskarte(int firmaId, int mitarbeiterId, int jahr)
        {
            // Returns the first file in the year's card folder, with ".crypted" removed from its
            // name. Returns null when the folder is missing or empty.
            return GetDirectoryContents(firmaId, mitarbeiterId, GetUrlaubskarteDirectory(jahr)).FirstOrDefault();
        }
        /// <summary>
        /// Speichert einen Base64-codierten Dateiinhalt in dem Service-Repository
        /// </summary>
        /// <param name="firmaId">ID der Firma</param>
        /// <param name="antragGuid">GUID des Antrags</param>
        /// <param name="fileName">Dateiname</param>
        /// <param name="base64Content">Inhalt der Datei als Base64-String</param>
        /// <returns>relativer Pfad der gespeicherten Datei</returns>
        public string SaveAntragsdokumentToDisk(int firmaId, string antragGuid, string fileName, string base64Content)
        {
            // This is the same relative path that GetAntragsdokument reads, so the returned value
            // can be passed back to it.
            var path = Path.Combine("fehlzeiten", "import", antragGuid, Path.GetFileName(fileName));
            // With false, the bytes are file-encrypted into a ".crypted" file rather than
            // text-encrypted.
            SaveBase64ContentToDisk(firmaId, 0, path, base64Content, false);

            return path;
        }

        public void SaveImportFileToDisk(int firmaId, string fileName, string contents, bool encrypted)
        {
            var destFile = SpecificRepositoryPath(firmaId, 0, Path.Combine("fehlzeiten", "import", Path.GetFileName(fileName)));

            Directory.CreateDirectory(Path.GetDirectoryName(destFile));

            // Encrypted contents are written text-encrypted. Otherwise plain text is written,
            // replacing any existing file.
            if (encrypted)
            {
                var parsedContents = _textEncrypter.EncryptText(contents);
                File.WriteAllText(destFile, parsedContents);
                return;
            }

            using (var destinationStream = new StreamWriter(destFile))
            {
                destinationStream.Write(contents);
            }
        }

        public void SaveInboxItemToDisk(IInboxItemV1 inboxItem)
        {
            // Company and employee ids arrive as strings, and Int32.Parse throws on null or
            // non-numeric values. Domain and Area are lower-cased so folder names do not vary with
            // case; they are checked with the rest of the path to stay inside the repository.
            var destFolder = SpecificRepositoryPath(Int32.Parse(inboxItem.CompanyId), Int32.Parse(inboxItem.EmployeeIdTo), Path.Combine("inbox", inboxItem.Domain.ToLowerInvariant(), inboxItem.Area.ToLowerInvariant()));

            Directory.CreateDirectory(destFolder);

            // There is one file per item guid. An existing file with the same guid is replaced.
            // Path.GetFileName drops any folder part of the guid.
            var destFile = Path.Combine(destFolder, Path.GetFileName(inboxItem.Guid + ".v1"));

            if (File.Exists(destFile))
            {
                File.Delete(destFile);
            }

            var rawContent = InboxItemXmlSerializer.Serialize(inboxItem);
            var parsedContents = _textEncrypter.EncryptText(rawContent);
            File.WriteAllText(destFile, parsedContents);
        }

        // Methoden ##############################################################################

        private void SaveBase64ContentToDisk(int firmaId, int mitarbeiterId, string path, string base64Content, bool encrypt)
        {
            var dest = SpecificRepositoryPath(firmaId, mitarbeiterId, path);

            Directory.CreateDirectory(Path.GetDirectoryName(dest));

            if (encrypt)
            {
                var content = _textEncrypter.EncryptText(base64Content);
                File.WriteAllText(dest, content);
            }
            else
            {
                // FormatException on invalid base64. The bytes are first written as a plain file,
                // then encrypted to the ".crypted" name, then the plain copy is deleted.
                var base64Bytes = Convert.FromBase64String(base64Content);
                using (var stream = new FileStream(dest, FileMode.Create, FileAccess.Write))
                {
                    stream.Write(base64Bytes, 0, base64Bytes.Length);
                }
                _fileEncrypter.EncryptFile(dest, ToCryptedName(dest));
                try
                {
                    File.Delete(dest);
                }
                catch (IOException)
                {
                    // Occurs if we had files with clear text name and encrypted name. Are now missing cleartext
                }
            }
        }

        /// <summary>
        /// Lists the folder's files with ".crypted" removed from their names. Returns an empty list
        /// when the folder does not exist.
        /// </summary>
        public IList<IFileInformation> GetDirectoryContents(int companyId, int employeeId, string path)
        {
            var contents = new List<IFileInformation>();
            var destPath = SpecificRepositoryPath(companyId, employeeId, path);
            if (!Directory.Exists(destPath))
            {
                return contents;
            }

            foreach (var fileinfo in Directory.GetFiles(destPath))
            {
                var name = FromCryptedName(fileinfo);
                contents.Add(new AbsentTimesCenter.FileInformation
                             {
                                 CreatedAt = File.GetLastWriteTime(fileinfo),
                                 FileName = Path.GetFileName(name)
                             });
            }
            return contents;
        }

        private string GetUrlaubskarteDirectory(int jahr)
        {
            return String.Format(@"fehlzeiten\urlaubskarte_{0}", jahr);
        }

        /// <summary>
        /// Erzeugt einen absoluten Pfad zu einer bestimmten Datei im ServiceRepository
        /// </summary>
        /// <param name="companyId">ID der Firma</param>
        /// <param name="employeeId">ID des Mitarbeiters</param>
        /// <param name="subPath">Name der Datei</param>
        /// <returns>absoluter Dateiname</returns>
        public string SpecificRepositoryPath(int companyId, int employeeId, string subPath)
        {
            // Example: company 3 and employee 17 give <repo>\F3\MA17. The employee is only used
            // when company > 0, and company 0 gives the repository root.
            var sb = new StringBuilder();
            sb.Append(RepositoryPath);
            if (companyId > 0)
            {
                sb.Append(@"\F").Append(companyId);
                if (employeeId > 0)
                {
                    sb.Append(@"\MA").Append(employeeId);
                }
            }
            // Both paths are normalised, so ".." in subPath resolves before the check, and
            // anything outside the prefix throws SecurityException. Appending the separator keeps
            // a sibling such as F30 from matching F3.
            var prefix = Path.GetFullPath(sb.ToString());
            var fullPath = Path.GetFullPath(Path.Combine(prefix, subPath));
            if (!fullPath.Equals(prefix, StringComparison.OrdinalIgnoreCase) &&
                !fullPath.StartsWith(prefix + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new SecurityException(nameof(subPath));
            }
            return fullPath;
        }

        /// <summary>
        /// Read from the registry once and then cached. The "Daten" value under the first key is
        /// tried first, then "DatenRoot" plus "Daten" under the server key. Throws
        /// InvalidOperationException when neither key exists.
        /// </summary>
        private string DataPath
        {
            get
            {
                if (_dataPath == null)
                {
                    using (var localMachine = Registry.LocalMachine)
                    {
                        var path = @"SOFTWARE\Tallatix\Tallatix professional\Verzeichnisse";
                        var key = localMachine.OpenSubKey(path);
                        if (key != null)
                        {
                            _dataPath = (string)key.GetValue("Daten");
                        }
                        else
                        {
                            path = @"SOFTWARE\Tallatix\Server\Verzeichnisse";
                            key = localMachine.OpenSubKey(path);
                            if (key == null)
                            {
                                throw new InvalidOperationException("Reg Path doesn't exist");
                            }

                            _dataPath = (string)key.GetValue("DatenRoot");
                            _dataPath = Path.Combine(_dataPath, "Daten");
                        }
                        key.Close();
                    }
                }

                return _dataPath;
            }
        }

        private string RepositoryPath
        {
            get
            {
                // Built from DataPath on first access and kept for later calls.
                return _repositoryPath ?? (_repositoryPath = Path.Combine(DataPath, @"service_repository"));
            }
        }

        /// <summary>
        /// Holt eine Datei aus dem Service-Repository und gibt ihren Inhalt zurück
        /// </summary>
        /// <param name="companyId">ID der Firma</param>
        /// <param name="employeeId">ID des Mitarbeiters</param>
        /// <param name="path">Dateiname der Datei</param>
        /// <returns>Inhalt der Datei als binäre Daten</returns>
        private byte[] GetReportAsByteArray(int companyId, int employeeId, string path, bool encrypted)
        {
            if (path == null)
            {
                throw new System.ArgumentNullException("path");
            }

            var file = SpecificRepositoryPath(companyId, employeeId, path);

            // Plain files are decrypted from their ".crypted" name to the plain name, read, then
            // the plain copy is deleted. Any leftover plain copy is removed first, and failures
            // there are ignored.
            if (!encrypted)
            {
                var destFile = FromCryptedName(file);
                try
                {
                    if (File.Exists(destFile))
                    {
                        File.Delete(destFile);
                    }
                }
                catch (Exception)
                {
                }
                _fileEncrypter.DecryptFile(ToCryptedName(file), destFile);
                file = destFile;
            }
            // FileNotFoundException carries only the file name, not the full repository path.
            if (File.Exists(file))
            {
                byte[] result;
                if (encrypted)
                    result = _textEncrypter.DecryptFileContent(file);
                else
                {
                    result = File.ReadAllBytes(file);
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception)
                    {
                        // Die Datei wird immer, wenn sie neu erstellt wurde, automatisch entschlüsselt und gelöscht
                        // Falls hier eine Exception auftritt, ist vermutlich die Datei manuell neu erstellt worden.
                    }

                }
                return result;
            }
            else
            {
                throw new FileNotFoundException("Die angeforderte Datei ist nicht vorhanden", Path.GetFileName(path));
            }
        }

        /// <summary>
        /// Holt eine Datei aus dem Service-Repository und gibt den Base64-codierten Inhalt zurück
        /// </summary>
        /// <param name="companyId">ID der Firma</param>
        /// <param name="employeeId">ID des Mitarbeiters</param>
        /// <param name="path">Dateiname der Datei</param>
        /// <returns>Inhalt der Datei als Base64-String</returns>
        private string GetReportAsBase64String(int companyId, int employeeId, string path, bool encrypted)
        {
            var result = GetReportAsByteArray(companyId, employeeId, path, encrypted);

            string response;

            // Most results are "binary:<mime>:" followed by base64. HTML is returned as "direct:"
            // plus UTF-8 text. Extension checks ignore case.
            if (path.EndsWith(@".pdf", StringComparison.OrdinalIgnoreCase))
            {
                response = @"binary:application/pdf:"; // PDF
                response += Convert.ToBase64String(result);
            }
            else if (path.EndsWith(@".htm", StringComparison.OrdinalIgnoreCase) ||
                     path.EndsWith(@".html", StringComparison.OrdinalIgnoreCase))
            {
                var encoding = new UTF8Encoding();
                response = @"direct:" + encoding.GetString(result); // HTML
            }
            else if (path.EndsWith(@".ics", StringComparison.OrdinalIgnoreCase))
            {
                response = @"binary:text/calendar:"; // ICS => text/calendar
                response += Convert.ToBase64String(result);
            }
            else
            {
                response = @"binary:application/octet-stream:"; // Alles andere:
                response += Convert.ToBase64String(result);
            }

            return response;
        }

        private string FromCryptedName(string path)
        {
            // Cuts at the last ".crypted" anywhere in the path, not only at its end. Example:
            // "a.pdf.crypted" gives "a.pdf".
            if (path.LastIndexOf(".crypted", StringComparison.Ordinal) < 0)
            {
                return path;
            }

            return path.Substring(0, path.LastIndexOf(".crypted", StringComparison.Ordinal));
        }

        private string ToCryptedName(string path)
        {
            // A path that already contains ".crypted" is returned unchanged, so the suffix is
            // never doubled.
            if (path.LastIndexOf(".crypted", StringComparison.Ordinal) >= 0)
            {
                return path;
            }

            return path + ".crypted";
        }
    }
}
