/*
 * Loads X509 certificates from a file or from a certificate store. The environment-variable
 * overloads read a file path and an optional encoded password, then pass them to
 * GetFileCertificate. GetFileCertificate checks that the file exists before constructing the
 * certificate. GetStoreCertificate searches a store and returns the first match or null.
 */
using System;
using System.IO;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Brivevan.Common.Utilities.Security
{
    public static class CertificateHelper
    {
        public static X509Certificate2 GetFileCertificateByEnvironment(string fileNameVariable)
        {
            return GetFileCertificateByEnvironment(fileNameVariable, null);
        }

        public static X509Certificate2 GetFileCertificateByEnvironment(string fileNameVariable, string passwordVariable)
        {
            string fileName = Environment.GetEnvironmentVariable(fileNameVariable);
            // Both arguments are the names of environment variables, not their values. A missing
            // or empty password variable loads the file without a password.
            string password = passwordVariable == null ? null : Environment.GetEnvironmentVariable(passwordVariable);

            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException(fileNameVariable, "Could not find a valid file name in variable " + fileNameVariable);
            }

            if (string.IsNullOrEmpty(password))
            {
                return GetFileCertificate(fileName);
            }

            var securePassword = new SecureString();
            // The variable holds the UTF-8 password encoded as Base64, and invalid Base64 throws
            // FormatException. Each decoded char is then appended to the SecureString.
            string unencodedPassword = Encoding.UTF8.GetString(Convert.FromBase64String(password));
            foreach (var x in unencodedPassword)
            {
                securePassword.AppendChar(x);
            }

            return GetFileCertificate(fileName, securePassword);
        }

        public static X509Certificate2 GetFileCertificate(string fileName)
        {
            return GetFileCertificate(fileName, null);
        }

        public static X509Certificate2 GetFileCertificate(string fileName, SecureString password)
        {
            X509Certificate2 certificate = null;
            // A missing file is reported as FileNotFoundException carrying the path.
            if (File.Exists(fileName))
            {
                if (password == null)
                {
                    certificate = new X509Certificate2(fileName);
                }
                else
                {
                    certificate = new X509Certificate2(fileName, password);
                }
            }
            else
            {
                throw new FileNotFoundException("The certificate file could not be found", fileName);
            }

            return certificate;
        }

        public static X509Certificate2 GetStoreCertificate(string name, StoreName storeName = StoreName.My, StoreLocation storeLocation = StoreLocation.LocalMachine, X509FindType findType = X509FindType.FindBySubjectName, bool onlyValidCertificates = true)
        {
            X509Store store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadOnly);
            // By default only certificates that pass validation match. With several matches the
            // first is returned; with none the method returns null instead of throwing.
            var coll = store.Certificates.Find(findType, name, onlyValidCertificates);
            store.Close();

            if (coll.Count > 0)
            {
                return coll[0];
            }

            return null;
        }
    }
}
