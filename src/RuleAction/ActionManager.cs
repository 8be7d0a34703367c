namespace VideoOS.Platform.RuleAction
{
    using System;
    using System.Collections.ObjectModel;

    using VideoOS.Platform.Data;

    /// <summary>
    /// ActionManager is an abstract implementation of a class used by plugins to trigger their RuleActions on FQID's, as defined in the rule. 
    /// The ActionManager defines what actions in the plugin can be used by rules in the rule wizard.
    /// </summary>
    public abstract class ActionManager
    {
        /// <summary>
        /// Triggers the action with the specified actionId for the specified items.
        /// </summary>
        /// <param name="actionId">The actionId of the action to trigger.</param>
        /// <param name="actionItems">The FQIDs of the items to trigger the action for.</param>
        /// <param name="sourceEvent">The event which triggered the execution of this action.</param>
        public abstract void ExecuteAction(Guid actionId, Collection<FQID> actionItems, BaseEvent sourceEvent);

        /// <summary>
        /// Get a description of the actions that are supported in this ActionManager.
        /// </summary>
        /// <returns>List of possible actions that can be selected for the plugin in the rule wizard.</returns>
        public abstract Collection<ActionDefinition> GetActionDefinitions();

        /// <summary>
        /// Client must support ActionConfigurationChanged to update the action list if it changes.
        /// </summary>
        public event EventHandler ActionConfigurationChanged = delegate
            {
            };

        /// <summary>
        /// Triggers the action with the specified actionId for the specified items.
        /// </summary>
        /// <param name="actionId">The actionId of the action to trigger.</param>
        /// <param name="actionItems">The FQIDs of the items to trigger the action for.</param>
        /// <param name="actionItems2">The FQIDs of the items to trigger the action for (second set of items)</param>
        /// <param name="sourceEvent">The event which triggered the execution of this action.</param>
        public virtual void ExecuteAction2(Guid actionId, Collection<FQID> actionItems, Collection<FQID> actionItems2, BaseEvent sourceEvent)
        {
            // The second set of items is dropped here, so an override is needed for any action
            // that uses ActionItemKind2.
            if (actionItems2 != null)
                EnvironmentManager.Instance.Log(false, "ActionManager", "Paramaters for action2 found, but ExecuteAction2 not implemented");
            ExecuteAction(actionId, actionItems, sourceEvent);
        }
    
        /// <summary>
        /// Raises the ActionConfigurationChanged event.
        /// </summary>
        /// <param name="e">The event arguments.</param>
        protected virtual void OnActionConfigurationChanged(EventArgs e)
        {
            // The event is created with an empty delegate, so this null check only matters if a
            // subclass assigns null through reflection.
            if (ActionConfigurationChanged != null)
                ActionConfigurationChanged(this, e);
        }
    }
}
