namespace VideoOS.Platform.Util
{
    /// <summary>
    /// For future use: the specific administration rights of a user or a user group. Nothing is defined yet.
    /// </summary>
    public class DifferentiatedAdministrationRights
    {
    }
}
