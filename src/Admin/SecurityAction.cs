namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Data class for security actions.
    /// </summary>
    /// <example>
    /// <code lang="CS">
    /// List&lt;SecurityAction&gt; securityActions = new SecurityAction[] {
    ///		new SecurityAction(View.ActionId, View.DisplayName),
    ///		new SecurityAction(Edit.ActionId, Edit.DisplayName)
    /// }.ToList();
    /// </code>
    /// </example>
    public class SecurityAction
    {
        /// <summary>
        /// The ActionId for the security setting.
        /// </summary>
        public string ActionId { get; set; }


        /// <summary>
        /// The display name for the security setting.
        /// </summary>
        public string DisplayName { get; set; }


        /// <summary>
        /// Construct a single security action for an ItemNode.
        /// </summary>
        /// <param name="actionId">The ActionId for the security setting.</param>
        /// <param name="displayName">The display name for the security setting.</param>
        public SecurityAction(string actionId, string displayName)
        {
            // Both values are stored without checks; duplicates across a list are not detected
            // here.
            ActionId = actionId;
            DisplayName = displayName;
        }
    }
}
