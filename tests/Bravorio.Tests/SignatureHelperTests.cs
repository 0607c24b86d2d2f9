/*
 * Tests SignatureHelper's two round trips. One signs an XML file with a private key file and
 * checks it with the matching public key file. The other saves an XmlDocument encrypted with an
 * in-memory key and reads it back with the same key. Both tests work in temporary files and delete
 * them afterwards.
 */
using System.IO;
using System.Xml;
using Bravorio.Legacy.Common.Cryptographie;
using Xunit;

namespace Bravorio.Tests
{
    public class SignatureHelperTests
    {
        [Fact]
        public void SignedDocumentVerifiesAndAChangedOneFails()
        {
            // A random subfolder of the temp path keeps the three files of this run apart from any
            // other run. The finally block deletes the subfolder recursively, even when an
            // assertion fails.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            try
            {
                string publicKey = Path.Combine(folder, "public.xml");
                string privateKey = Path.Combine(folder, "private.xml");
                string document = Path.Combine(folder, "licence.xml");
                SignatureHelper.CreateNewKeys(publicKey, privateKey);
                SignatureHelper.StringToFile(document, "<Licence><Customer>Range 1</Customer><Lanes>10</Lanes></Licence>");

                SignatureHelper.SignXmlDocument(privateKey, document);
                Assert.True(SignatureHelper.VerifyXmlDocument(publicKey, document));

                // Changing one element value after signing, from 10 to 20 lanes, must make the
                // same public key reject the file.
                SignatureHelper.StringToFile(document, SignatureHelper.FileToString(document).Replace("<Lanes>10<", "<Lanes>20<"));
                Assert.False(SignatureHelper.VerifyXmlDocument(publicKey, document));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EncryptedSaveLoadsBackWithTheSameKey()
        {
            string file = Path.GetTempFileName();
            // The parameterless overload returns the key instead of writing key files, and that
            // one object is used for both encrypting and decrypting.
            var key = SignatureHelper.CreateNewKeys();
            var document = new XmlDocument();
            document.LoadXml("<Settings><Value Name=\"Port\">4711</Value></Settings>");

            SignatureHelper.SaveXmlDocumentEncrypted(key, document, file);
            // The element value 4711 must not appear as plain text in the saved file.
            Assert.DoesNotContain("4711", File.ReadAllText(file));
            XmlDocument loaded = SignatureHelper.DecryptXmlDocument(key, file);
            File.Delete(file);

            // Only the outer XML of the root elements is compared, so anything outside the root
            // element, such as a declaration, does not affect the result.
            Assert.Equal(document.DocumentElement.OuterXml, loaded.DocumentElement.OuterXml);
        }
    }
}
