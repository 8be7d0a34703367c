/*
 * Supplies a fixed symmetric algorithm configuration XML, with the algorithm, key, IV and
 * compression elements that CryptoHelper's string constructor parses.
 */
namespace VideoOS.Platform.License
{
    internal static class Keys
    {
        public static string SymmetricAlgorithmConfigurationXml
        {
            get
            {
                return @"<?xml version=""1.0"" encoding=""utf-16""?>
							<SymmetricAlgorithmConfiguration>
								<Algorithm>RC2</Algorithm>
								<Key>AAAAAAAAAAAAAAAAAAAAAA==</Key>
								<IV>AAAAAAAAAAA=</IV>
								<Compression>Deflate</Compression>
							</SymmetricAlgorithmConfiguration>";
            }
        }
    }
}
