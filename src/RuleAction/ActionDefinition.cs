namespace VideoOS.Platform.RuleAction
{
    using System;

    /// <summary>
    /// ActionDefinition describes a rule action, which are used to trigger the RuleActions of a plugin. 
    /// A description is provided for the Name, SelectionText and DescriptionText parameters to give further 
    /// details for these values.
    /// </summary>
    public class ActionDefinition
    {
        /// <summary>
        /// Gets or sets the unique identifier of the RuleAction.
        /// </summary>
        public virtual Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the action. Used in the Name list in the rule wizard.
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// Gets or sets the text displayed in the rule when the action is selected.
        /// </summary>
        public virtual string SelectionText { get; set; }

        /// <summary>
        /// Gets or sets description of the RuleAction.
        /// </summary>
        public virtual string DescriptionText { get; set; }

        /// <summary>
        /// Gets or sets a ActionElement to define what kind of item the action operates on.
        /// </summary>
        public virtual ActionElement ActionItemKind { get; set; }

       /// <summary>
       /// Gets or sets a ActionElement to define what kind of item the second list of items operates on.
       /// </summary>
        public virtual ActionElement ActionItemKind2 { get; set; }
    }
}
