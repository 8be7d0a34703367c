using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Diagnostics.CodeAnalysis;

namespace VideoOS.Platform.License
{
    /// <summary>
    /// Encapsulates a symmetric crypto logic provider together with some convenience functionality
    /// for encrypting and decrypting streams.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001")]
    public class CryptoHelper
    {
        private SymmetricAlgorithm cryptoServiceProvider;
        private CompressionType compression = CompressionType.None;
        private EncryptionAlgorithm _encryptionAlgorithm;

        /// <summary>
        /// Initializes a new instance of the <see cref="CryptoHelper"/> class using the encryption provided
        /// given the encryption algorithm.
        /// </summary>
        /// <param name="encryptionAlgorithm">Encryption algorithm</param>
        public CryptoHelper(EncryptionAlgorithm encryptionAlgorithm)
        {
            InitCryptoServiceProvider(encryptionAlgorithm);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CryptoHelper"/> class using the encryption provided
        /// given the symmetric algorithm configuration.
        /// </summary>
        /// <param name="symmetricAlgorithmConfigurationXml">Symmetric alogorithm configuration ( rsa key )</param>
        public CryptoHelper(string symmetricAlgorithmConfigurationXml)
        {
            InitFromSymmetricAlgorithmConfigurationXml(symmetricAlgorithmConfigurationXml);
        }

        private void InitCryptoServiceProvider(EncryptionAlgorithm encreyptionAlgorithm)
        {
            _encryptionAlgorithm = encreyptionAlgorithm;
            switch (_encryptionAlgorithm)
            {
                case EncryptionAlgorithm.DES:
                    cryptoServiceProvider = new DESCryptoServiceProvider();
                    break;
                case EncryptionAlgorithm.RC2:
                    cryptoServiceProvider = new RC2CryptoServiceProvider();
                    break;
                case EncryptionAlgorithm.Rijndael:
                    cryptoServiceProvider = new RijndaelManaged();
                    break;
                case EncryptionAlgorithm.TripleDES:
                    cryptoServiceProvider = new TripleDESCryptoServiceProvider();
                    break;
                default:
                    throw new NotSupportedException("The specified encryption algorithm is not supported");
            }

        }

        /// <summary>
        /// Gets or sets the encryption algorithm.
        /// </summary>
        /// <value>The encryption algorithm.</value>
        public EncryptionAlgorithm EncryptionAlgorithm
        {
            get { return _encryptionAlgorithm; }
            set { _encryptionAlgorithm = value; }
        }

        /// <summary>
        /// Gets or sets the crypto service provider.
        /// </summary>
        /// <value>The crypto service provider.</value>
        public SymmetricAlgorithm CryptoServiceProvider
        {
            get { return cryptoServiceProvider; }
            set { cryptoServiceProvider = value; }
        }

        /// <summary>
        /// Gets or sets the compression type used when encrypting streams.
        /// </summary>
        /// <value>The compression type.</value>
        public CompressionType Compression
        {
            get { return compression; }
            set { compression = value; }
        }

        #region EncryptStringData methods

        /// <summary>
        /// Encrypts the specified string data.
        /// </summary>
        /// <param name="inputData">The string data to encrypt.</param>
        /// <param name="encryptionIV">On return: The initialization vector used.</param>
        /// <returns>The encrypted data</returns>
        public byte[] EncryptStringData(string inputData, out string encryptionIV)
        {
            byte[] iv;
            byte[] encrypted = EncryptStringData(inputData, out iv);
            encryptionIV = Convert.ToBase64String(iv);
            return encrypted;
        }

        /// <summary>
        /// Encrypts the specified string data.
        /// </summary>
        /// <param name="inputData">The string data to encrypt.</param>
        /// <param name="encryptionIV">On return: The initialization vector used.</param>
        /// <returns>The encrypted data</returns>
        public byte[] EncryptStringData(string inputData, out byte[] encryptionIV)
        {
            cryptoServiceProvider.GenerateIV();
            encryptionIV = cryptoServiceProvider.IV;
            return EncryptStringData(inputData);
        }


        /// <summary>
        /// Encrypts the specified string data.
        /// </summary>
        /// <param name="inputData">The string data to encrypt.</param>
        /// <returns>The encrypted data</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [SuppressMessage("Microsoft.Usage", "CA2202")]
        public byte[] EncryptStringData(string inputData)
        {
            ICryptoTransform encryptor = cryptoServiceProvider.CreateEncryptor();

            byte[] inputAsBytes;
            MemoryStream compressedInput;

            if (compression==CompressionType.None)
            {
                inputAsBytes = Encoding.Unicode.GetBytes(inputData);
                compressedInput = new MemoryStream(inputAsBytes);
            }
            else
            {
                compressedInput = new MemoryStream();
                byte[] inputDataBytes = Encoding.Unicode.GetBytes(inputData);
                Stream cryptoStrem = CreateCompressionStream(compressedInput, CompressionMode.Compress);
                cryptoStrem.Write(inputDataBytes, 0, inputDataBytes.Length);
                cryptoStrem.Flush();
                cryptoStrem.Close();
            }

            using (MemoryStream outStream = new MemoryStream())
            {
                using (CryptoStream cryptoStream = new CryptoStream(outStream, encryptor, CryptoStreamMode.Write))
                {
                    cryptoStream.Write(compressedInput.ToArray(), 0, (int)compressedInput.Length);
                    cryptoStream.FlushFinalBlock();
                    cryptoStream.Close();
                    return outStream.ToArray();
                }
            }
        }
        #endregion

        #region DecryptStringData methods

        /// <summary>
        /// Decrypts the specified encrypted data using the specified encryption IV.
        /// </summary>
        /// <param name="encrypted">The data to decrypt.</param>
        /// <param name="encryptionIV">The encryption IV.</param>
        /// <returns>The decrypted data.</returns>
        public string DecryptStringData(byte[] encrypted, string encryptionIV)
        {
            cryptoServiceProvider.IV = Convert.FromBase64String(encryptionIV);
            return DecryptStringData(encrypted);
        }

        /// <summary>
        /// Decrypts the specified encryptedData using the specified encryption IV.
        /// </summary>
        /// <param name="encrypted">The encrypted.</param>
        /// <param name="encryptionIV">The encryption IV.</param>
        /// <returns></returns>
        public string DecryptStringData(byte[] encrypted, byte[] encryptionIV)
        {
            cryptoServiceProvider.IV = encryptionIV;
            return DecryptStringData(encrypted);
        }


        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        [SuppressMessage("Microsoft.Usage", "CA2202")]
        public string DecryptStringData(byte[] encrypted)
        {
            ICryptoTransform decryptor = cryptoServiceProvider.CreateDecryptor();
            using (MemoryStream inputStream = new MemoryStream(encrypted))
            {
                using (CryptoStream cryptoStream = new CryptoStream(inputStream, decryptor, CryptoStreamMode.Read))
                {
                    byte[] buffer = new byte[65536];
                    MemoryStream outputStream = new MemoryStream();
                    int bytesRead;
                    while ((bytesRead = cryptoStream.Read(buffer, 0, buffer.Length)) > 0)
                        outputStream.Write(buffer, 0, bytesRead);

                    if (compression != CompressionType.None)
                    {
                        outputStream.Position = 0;
                        using (Stream decompress = CreateCompressionStream(outputStream, CompressionMode.Decompress))
                        {
                            outputStream = new MemoryStream();
                            while ((bytesRead = decompress.Read(buffer, 0, buffer.Length)) > 0)
                                outputStream.Write(buffer, 0, bytesRead);

                            decompress.Close();
                        }
                    }

                    return Encoding.Unicode.GetString(outputStream.ToArray(), 0, (int) outputStream.Length);
                }
            }
        }

        #endregion DecryptStringData methods

        /// <summary>
        /// Gets the secret key and initialization vector as an XML fragment.
        /// </summary>
        /// <returns>The secret key and initialization vector as an XML fragment.</returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public string GetSecretKeyAsXml()
        {
            StringWriter sw = new StringWriter();
            XmlTextWriter writer = new XmlTextWriter(sw);
            writer.Formatting = Formatting.None;

            writer.WriteStartElement("SecretKey");
            writer.WriteElementString("Key", Convert.ToBase64String(cryptoServiceProvider.Key));
            writer.WriteElementString("IV", Convert.ToBase64String(cryptoServiceProvider.IV));
            writer.WriteEndElement();
            writer.Close();

            return sw.ToString().Substring(sw.Encoding.GetPreamble().Length);
        }

        /// <summary>
        /// Initialize the crypto logic provider with a symmetric key and IV already 
        /// present in Base64 encoding in an XML structure. There is no significance in
        /// the actual XML node names. This method merely assumes that the data is there and
        /// is encoded in Base64.
        /// </summary>
        /// <param name="secretKeyXml">An XML structure with the secret key and initialization vector</param>
        public void SetSecretKeyFromXml(string secretKeyXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(secretKeyXml);

            XmlNode nodeKey = doc.SelectSingleNode("/SecretKey/Key");
            cryptoServiceProvider.Key = Convert.FromBase64String(nodeKey.InnerText);

            XmlNode nodeIV = doc.SelectSingleNode("/SecretKey/IV");
            cryptoServiceProvider.IV = Convert.FromBase64String(nodeIV.InnerText);
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public static string CreateSymmetricAlgorithmConfigurationXml(EncryptionAlgorithm encryptionAlgorithm, byte[] key,
                                                                      byte[] iv, CompressionType compression)
        {
            StringBuilder sb = new StringBuilder();
            StringWriter inMemoryWriter = new StringWriter(sb);
            XmlTextWriter xmlWriter = new XmlTextWriter(inMemoryWriter);
            xmlWriter.Formatting = Formatting.Indented;

            xmlWriter.WriteStartDocument();

            xmlWriter.WriteStartElement("SymmetricAlgorithmConfiguration");

            xmlWriter.WriteElementString("Algorithm", encryptionAlgorithm.ToString());
            xmlWriter.WriteElementString("Key", Convert.ToBase64String(key));
            xmlWriter.WriteElementString("IV", Convert.ToBase64String(iv));
            xmlWriter.WriteElementString("Compression", compression.ToString());

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();

            xmlWriter.Close();

            return sb.ToString();
        }

        /// <summary>
        /// Gets the secret key encapsulated in a string with XML tags. This string is, except from encoding and some spacing,
        /// formatted as the following xml representation:
        /// <SymmetricAlgorithmConfiguration><Algorithm>RC2</Algorithm><Key><base64 key value></Key></SymmetricAlgorithmConfiguration>
        /// The Initialization Vector is not included since it is kind of public and not very useful to get from the CryptoHelper class if
        /// this configuration is what you want. If it is what you want you have the option of the <see cref="GetSymmetricAlgorithmConfigurationXml(bool)"/>
        /// method to specify that you need the IV as well.
        /// </summary>
        /// <returns></returns>
        public string GetSymmetricAlgorithmConfigurationXml()
        {
            return GetSymmetricAlgorithmConfigurationXml(false);
        }

        /// <summary>
        /// Gets the symmetric algorithm configuration xml.
        /// The format is: <SymmetricAlgorithmConfiguration><Algorithm>RC2</Algorithm><Key><base64 key value></Key></SymmetricAlgorithmConfiguration>
        /// or:
        /// <SymmetricAlgorithmConfiguration><Algorithm>RC2</Algorithm><Key><base64 key value></Key><IV><Base64 IV value></IV></SymmetricAlgorithmConfiguration>
        /// </summary>
        /// <param name="includeIV">if set to <c>true</c> the IV is included in the string, otherwise not.</param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Reliability", "CA2000")]
        public string GetSymmetricAlgorithmConfigurationXml(bool includeIV)
        {
            StringBuilder sb = new StringBuilder();
            StringWriter inMemoryWriter = new StringWriter(sb);
            XmlTextWriter xmlWriter = new XmlTextWriter(inMemoryWriter);
            xmlWriter.Formatting = Formatting.Indented;

            xmlWriter.WriteStartDocument();

            xmlWriter.WriteStartElement("SymmetricAlgorithmConfiguration");

            xmlWriter.WriteElementString("Algorithm", _encryptionAlgorithm.ToString());
            xmlWriter.WriteElementString("Key", Convert.ToBase64String(cryptoServiceProvider.Key));

            if (includeIV)
                xmlWriter.WriteElementString("IV", Convert.ToBase64String(cryptoServiceProvider.IV));
            
            xmlWriter.WriteElementString("Compression",compression.ToString());

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();

            xmlWriter.Close();

            return sb.ToString();
        }

        private void InitFromSymmetricAlgorithmConfigurationXml(string symmetricAlgorithmConfigurationXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(symmetricAlgorithmConfigurationXml);

            XmlNode nodeAlgorithm = doc.SelectSingleNode("/SymmetricAlgorithmConfiguration/Algorithm");

            EncryptionAlgorithm encryptionAlgorithm = (EncryptionAlgorithm) Enum.Parse(typeof(EncryptionAlgorithm),nodeAlgorithm.InnerText);
            InitCryptoServiceProvider(encryptionAlgorithm);

            XmlNode nodeKey = doc.SelectSingleNode("/SymmetricAlgorithmConfiguration/Key");
            cryptoServiceProvider.Key = Convert.FromBase64String(nodeKey.InnerText);

            XmlNode nodeIV = doc.SelectSingleNode("/SymmetricAlgorithmConfiguration/IV");
            if (nodeIV != null && nodeIV.InnerText.Length > 0)
                cryptoServiceProvider.IV = Convert.FromBase64String(nodeIV.InnerText);

            XmlNode nodeCompression = doc.SelectSingleNode("/SymmetricAlgorithmConfiguration/Compression");
            if (nodeCompression != null && nodeCompression.InnerText.Length > 0)
            {
                try
                {
                    compression = (CompressionType)Enum.Parse(typeof(CompressionType), nodeCompression.InnerText);
                }
                catch (Exception)
                {
                    throw new UnknownCompressionTypeException(
                        "An unsupported compression type was specified. Type: " + nodeCompression.InnerText);
                }
            }
        }

        /// <summary>
        /// Helper method for creating the right compressing/decompressing stream.
        /// </summary>
        /// <param name="s">Other stream to add.</param>
        /// <param name="mode">Mode for compression stream.</param>
        /// <returns></returns>
        private Stream CreateCompressionStream(Stream s, CompressionMode mode)
        {
            switch (compression)
            {
                case CompressionType.None:
                    return s;
                case CompressionType.Deflate:
                    return new DeflateStream(s, mode, true);
                default:
                    return s;
            }
        }
    }
}
