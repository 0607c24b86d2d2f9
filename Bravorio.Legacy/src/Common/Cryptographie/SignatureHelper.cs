/*
 * Saves XML documents as symmetric-encrypted files and reads them back, signs documents with an
 * enveloped XML-DSig signature and checks it, and creates or loads RSA keys stored as XML strings.
 * The encryption, decryption, signing and verification methods each have overloads that take the
 * key either as an RSA object or as a key file path. These overloads load their input through
 * FileToString and pass it to the core overload that takes an RSA object. The file-based signing
 * overloads write the signed document back to the same file. The decryption overloads that take an
 * output name also write the plain XML to that file.
 */
using System;
using System.IO;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Bravorio.Legacy.Common.Cryptographie
{
	/// <summary>
	/// It holds no state, and all members are static, so no instance is needed.
	/// </summary>
	public class SignatureHelper
    {
        #region Constants
        /// <summary>
        /// Local name of the XML-DSig signature element. It is looked up together with
        /// SignedXml.XmlDsigNamespaceUrl both when old signatures are removed before signing and
        /// when the signature is found for verification.
        /// </summary>
        public const string cElementSignature = "Signature";
        #endregion

        #region Static Functions
        public static void StringToFile(string filename, string data)
        {
            // Overwrites any existing file because append is false. Encoding.UTF8 makes the writer
            // put a byte order mark at the start of the file.
            using (StreamWriter file = new StreamWriter(filename, false, Encoding.UTF8))
            {
                file.Write(data);
                file.Close();
            }
        }

        public static string FileToString(string filename)
        {
            // Uses the reader's default encoding detection, so text written by StringToFile, with
            // its UTF-8 byte order mark, reads back unchanged.
            using (StreamReader file = new StreamReader(filename))
            {
                string data = file.ReadToEnd();
                file.Close();
                return data;
            }
        }
        #endregion

        #region Encryption
        /// <summary>
        /// The document will be encrypted and saved as "nameOfEncryptedXmlFile".
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="nameOfEncryptedXmlFile"></param>
        /// <param name="xmlDocumentToEncryptAndSave"></param>
        public static void SaveXmlDocumentEncrypted(RSA aKey, XmlDocument xmlDocumentToEncryptAndSave, string nameOfEncryptedXmlFile)
        {
            // FileMode.Create replaces an existing output file, which then holds only the
            // encrypted bytes of the serialized document.
            using (FileStream output = new FileStream(nameOfEncryptedXmlFile, FileMode.Create, FileAccess.Write))
            using (RijndaelManaged rmCrypto = new RijndaelManaged())
            {
                rmCrypto.Mode = CipherMode.CBC;

                // The key and IV are filled from the leading bytes of the public modulus, exactly
                // as DecryptXmlDocument fills them, so a file decrypts only with a key that has
                // the same modulus.
                RSAParameters parameters = aKey.ExportParameters(false);
                byte[] keyBytes = new byte[rmCrypto.KeySize / 8];
                Array.Copy(parameters.Modulus, keyBytes, Math.Min(keyBytes.Length, parameters.Modulus.Length));
                byte[] IVBytes = new byte[rmCrypto.IV.Length];
                Array.Copy(parameters.Modulus, IVBytes, Math.Min(IVBytes.Length, parameters.Modulus.Length));

                using (CryptoStream cs = new CryptoStream(output, rmCrypto.CreateEncryptor(keyBytes, IVBytes), CryptoStreamMode.Write))
                using (XmlTextWriter tw = new XmlTextWriter(cs, Encoding.UTF8))
                {
                    xmlDocumentToEncryptAndSave.Save(tw);
                    // Flushing and closing the writer pushes the text into the CryptoStream, and
                    // closing the CryptoStream writes the final padded block. The file is
                    // incomplete until that has happened.
                    tw.Flush();
                    tw.Close();
                    cs.Close();
                }
                output.Close();
            }
        }
        public static void SaveXmlDocumentEncrypted(RSA aKey, string nameOfXmlFileToBeEncrypted, string nameOfEncryptedXmlFile)
        {
            XmlDocument aDocument = new XmlDocument();
            // A null resolver keeps the parser from fetching external resources such as DTDs while
            // loading. The other loaders in this class do the same.
            aDocument.XmlResolver = null;
            aDocument.LoadXml(FileToString(nameOfXmlFileToBeEncrypted));

            SaveXmlDocumentEncrypted(aKey, aDocument, nameOfEncryptedXmlFile);
        }
        public static void SaveXmlDocumentEncrypted(string keyFile, XmlDocument xmlDocumentToEncryptAndSave, string nameOfEncryptedXmlFile)
        {
            // The key file holds an RSA key in ToXmlString form, as CreateNewKeys writes it. A
            // public-only key file is enough here, because only the modulus is used.
            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(keyFile));

            SaveXmlDocumentEncrypted(aKey, xmlDocumentToEncryptAndSave, nameOfEncryptedXmlFile);
        }
        public static void SaveXmlDocumentEncrypted(string keyFile, string nameOfXmlFileToBeEncrypted, string nameOfEncryptedXmlFile)
        {
            XmlDocument aDocument = new XmlDocument();
            aDocument.XmlResolver = null;
            aDocument.LoadXml(FileToString(nameOfXmlFileToBeEncrypted));

            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(keyFile));

            SaveXmlDocumentEncrypted(aKey, aDocument, nameOfEncryptedXmlFile);
        }
        #endregion

        #region Decryption
        /// <summary>
        /// The document will be decrypted and loaded as XmlDocument.
        /// </summary>
        /// <param name="aKey"></param>
        /// <param name="nameOfXmlFileToBeDecrypted"></param>
        /// <returns></returns>
        public static XmlDocument DecryptXmlDocument(RSA aKey, string nameOfXmlFileToBeDecrypted)
        {
            // Read the contents of the file and return them as an object.
            XmlDocument aDocument = null;

            using (FileStream inputStream = new FileStream(nameOfXmlFileToBeDecrypted, FileMode.Open, FileAccess.Read))
            using (RijndaelManaged rmCrypto = new RijndaelManaged())
            {
                // The cipher mode and the way key and IV are built must match
                // SaveXmlDocumentEncrypted exactly. Any difference yields a padding error or text
                // that does not parse as XML.
                rmCrypto.Mode = CipherMode.CBC;

                RSAParameters parameters = aKey.ExportParameters(false);
                byte[] keyBytes = new byte[rmCrypto.KeySize / 8];
                Array.Copy(parameters.Modulus, keyBytes, Math.Min(keyBytes.Length, parameters.Modulus.Length));
                byte[] IVBytes = new byte[rmCrypto.IV.Length];
                Array.Copy(parameters.Modulus, IVBytes, Math.Min(IVBytes.Length, parameters.Modulus.Length));

                using (CryptoStream cs = new CryptoStream(inputStream, rmCrypto.CreateDecryptor(keyBytes, IVBytes), CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs, Encoding.UTF8))
                {
                    // The whole decrypted text is read before parsing, so a wrong key fails either
                    // while reading or in LoadXml.
                    string s = sr.ReadToEnd();
                    sr.Close();
                    aDocument = new XmlDocument();
                    aDocument.XmlResolver = null;
                    aDocument.LoadXml(s);
                    cs.Close();
                }
                inputStream.Close();
            }
            return aDocument;
        }
        public static XmlDocument DecryptXmlDocument(RSA aKey, string nameOfXmlFileToBeDecrypted, string nameOfDecryptedXmlFile)
        {
            XmlDocument aDocument = DecryptXmlDocument(aKey, nameOfXmlFileToBeDecrypted);
            // The decrypted document is written as plain UTF-8 text, replacing any existing file,
            // and is still returned to the caller.
            StringToFile(nameOfDecryptedXmlFile, aDocument.OuterXml);
            return aDocument;
        }
        public static XmlDocument DecryptXmlDocument(string keyFile, string nameOfXmlFileToBeDecrypted)
        {
            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(keyFile));

            return DecryptXmlDocument(aKey, nameOfXmlFileToBeDecrypted);
        }
        public static XmlDocument DecryptXmlDocument(string keyFile, string nameOfXmlFileToBeDecrypted, string nameOfDecryptedXmlFile)
        {
            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(keyFile));

            XmlDocument aDocument = DecryptXmlDocument(aKey, nameOfXmlFileToBeDecrypted);
            StringToFile(nameOfDecryptedXmlFile, aDocument.OuterXml);
            return aDocument;
        }
        #endregion

        #region Signature
        public static void SignXmlDocument(RSA aKey, XmlDocument aDocument)
        {
            // Remove existing signatures.
            XmlNodeList aSignatures = aDocument.GetElementsByTagName(cElementSignature, SignedXml.XmlDsigNamespaceUrl);
            // GetElementsByTagName returns a live list, so each removal shrinks Count and the loop
            // keeps taking item 0 until no signature is left. Re-signing therefore leaves only the
            // new signature, which VerifyXmlDocument requires.
            while (aSignatures.Count > 0)
            {
                XmlNode aNode = aSignatures[0];
                aNode.ParentNode.RemoveChild(aNode);
            }

            // Sign the XML document.                        
            SignedXml aSignedXml = new SignedXml(aDocument);
            aSignedXml.SigningKey = aKey;

            // An empty URI references the whole document. The enveloped-signature transform leaves
            // the Signature element itself out of the digest, so appending it afterwards does not
            // change the signed content.
            Reference aReference = new Reference("");
            aReference.AddTransform(new XmlDsigEnvelopedSignatureTransform());

            aSignedXml.AddReference(aReference);

            // SignedInfo is canonicalized with Canonical XML without comments.
            aSignedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigCanonicalizationUrl;

            aSignedXml.ComputeSignature();
            XmlElement xmlDigitalSignature = aSignedXml.GetXml();
            // The signature is placed under the root element. ComputeSignature must run before
            // GetXml so that the element carries the signature value.
            aDocument.DocumentElement.AppendChild(xmlDigitalSignature);
        }
        public static void SignXmlDocument(RSA aKey, string xmlFile)
        {
            XmlDocument aDocument = new XmlDocument();
            aDocument.XmlResolver = null;
            aDocument.LoadXml(FileToString(xmlFile));

            SignXmlDocument(aKey, aDocument);
            // The signed document overwrites the source file.
            StringToFile(xmlFile, aDocument.OuterXml);
        }
        public static void SignXmlDocument(string privateFile, XmlDocument aDocument)
        {
            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(privateFile));

            SignXmlDocument(aKey, aDocument);
        }        
        public static void SignXmlDocument(string privateFile, string xmlFile)
        {
            XmlDocument aDocument = new XmlDocument();
            aDocument.XmlResolver = null;
            aDocument.LoadXml(FileToString(xmlFile));

            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(privateFile));

            SignXmlDocument(aKey, aDocument);
            StringToFile(xmlFile, aDocument.OuterXml);
        }
        #endregion

        #region Verification
        public static bool VerifyXmlDocument(RSA aKey, XmlDocument aDocument)
        {
            // Verify the signature of the signed XML.                        
            SignedXml aSignedXml = new SignedXml(aDocument);

            XmlNodeList aSignatures = aDocument.GetElementsByTagName(cElementSignature, SignedXml.XmlDsigNamespaceUrl);
            // An unsigned document counts as unverified rather than as an error. A document with
            // several signatures throws instead of picking one.
            if (aSignatures.Count == 0)
                return false;
            if (aSignatures.Count > 1)
                throw new Exception("More than one signature found");

            XmlNode aNode = aSignatures[0];
            // Load the signature node.                    
            aSignedXml.LoadXml((XmlElement)aNode);
            // Check the signature and return the result.                    
            return aSignedXml.CheckSignature(aKey);
        }
        public static bool VerifyXmlDocument(string nameOfPublicKeyXmlFile, string nameOfXmlFileToBeVerified)
        {
            XmlDocument aDocument = new XmlDocument();
            aDocument.XmlResolver = null;
            aDocument.LoadXml(FileToString(nameOfXmlFileToBeVerified));

            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(nameOfPublicKeyXmlFile));

            return VerifyXmlDocument(aKey, aDocument);            
        }
        public static bool VerifyXmlDocument(RSA aKey, string nameOfXmlFileToBeVerified)
        {
            // Create a new XML document.
            XmlDocument aDocument = new XmlDocument();
            aDocument.XmlResolver = null;
            // Unlike the overload that takes both paths, this one returns false instead of
            // throwing when the file is missing or the XML is malformed. Errors from the
            // verification step itself still propagate.
            try
            {
                // Load an XML file into the XmlDocument object.
                aDocument.LoadXml(FileToString(nameOfXmlFileToBeVerified));
            }
            catch
            {
                return false;
            }

            return VerifyXmlDocument(aKey, aDocument);
        }
        public static bool VerifyXmlDocument(string nameOfPublicKeyXmlFile, XmlDocument aDocument)
        {
            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(nameOfPublicKeyXmlFile));

            return VerifyXmlDocument(aKey, aDocument);            
        }
        #endregion

        #region Key Management
        public static RSA CreateNewKeys()
        {   
            // Returns a fresh key pair that is held only in memory; nothing is written to disk.
            return RSA.Create();
        }
        public static RSA CreateNewKeys(string nameOfPublicKeyXmlFile, string nameOfprivateKeyXmlFile)
        {
            // Create a new RSA signing key and save it to the key files.
            RSA aKey = RSA.Create();

            StringToFile(nameOfPublicKeyXmlFile, aKey.ToXmlString(false));
            // ToXmlString(true) includes the private parameters, so only the second file can be
            // used for signing. The first file is enough for verification.
            StringToFile(nameOfprivateKeyXmlFile, aKey.ToXmlString(true));

            return aKey;
        }
        public static RSA CreateExistingKey(string nameOfKeyXmlFile)
        {
            // Load an existing RSA key.
            RSA aKey = RSA.Create();
            aKey.FromXmlString(FileToString(nameOfKeyXmlFile));

            return aKey;
        }
        public static RSA CreateExistingKey(XmlDocument keyXmlDocument)
        {
            // Load an existing RSA key.
            RSA aKey = RSA.Create();
            // The document's OuterXml must be the RSAKeyValue XML that ToXmlString produces.
            aKey.FromXmlString(keyXmlDocument.OuterXml);

            return aKey;
        }
        #endregion
    }
}
