// Stand-in for the media toolkit's database bank reader, which this library does not have.
// It cannot read a bank's encryption header, so it treats every bank as encrypted and
// refuses every password: no bank opens without a real password check.
namespace VideoOS.Platform.SDK.Config
{
    /// <summary>
    /// An exported media database bank in a folder.
    /// </summary>
    internal class DatabaseBank
    {
        internal DatabaseBank(string path)
        {
            Path = path;
        }

        /// <summary>The folder of the bank.</summary>
        internal string Path { get; private set; }

        /// <summary>True when the bank is protected by a password.</summary>
        internal bool IsEncrypted
        {
            get { return true; }
        }

        /// <summary>Checks a password against the bank; the stand-in can verify none.</summary>
        internal bool IsPasswordValid(string password)
        {
            return false;
        }
    }
}
