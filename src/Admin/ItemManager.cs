using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.Collections.ObjectModel;
using System.Globalization;
using VideoOS.Platform.Data;

namespace VideoOS.Platform.Admin
{
    /// <summary>
    /// Implement this class if you want to add a new item type in the administrator. Derived types can represent an "Item", where Item maps into the definition in ConfigurationItems
    /// A Manager is expected to take control of the view on the left side (so it can create new children), the view on the upper right side and (if applicable) the Overview tab
    /// </summary>
    public class ItemManager
    {
        /// <summary>
        /// Defines how the administration tab for this item type is supposed to function
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "The build server incorrectly gives an error")]
        public enum AdminTabBehaviour
        {
            /// <summary>
            /// Configuration of all Items of this type can be done in a single instance of the user control
            /// </summary>
            Group,

            /// <summary>
            /// Configuration is done individually per Item. A new user control instance is created and used for each selected instance of this item type.
            /// </summary>
            Individual
        }

        /// <summary>
        /// Describes one column of the item summary grid; GetItemSummary is expected to return one
        /// value per header, in the same order.
        /// </summary>
        public struct ItemSummaryHeader
        {
            /// <summary>
            /// The name of the column - will be used in both a tooltip and a header of the column in the grid
            /// </summary>
            public System.String Name;
            /// <summary>
            /// The type of the content of the cells in this column
            /// </summary>
            public System.Type Type;
            /// <summary>
            /// Editable or not
            /// </summary>
            public bool ReadOnly;
        }

        /// <summary>
        /// Shared by the default FillUserControl, ClearUserControl, SetItemName, GetItemName and
        /// the CurrentItem property, so any of them can replace what the others see.
        /// </summary>
        private Item _currentItem;
        /// <summary>
        /// Starts as Group, the first enum value, until a derived class or caller sets
        /// TabBehaviour.
        /// </summary>
        private AdminTabBehaviour _tabBehaviour;

        #region Construction
        /// <summary>
        /// Default Constructor. If you create a subclass with its own constructor, you should call it from your constructor.
        /// </summary>
        public ItemManager()
        { }

        /// <summary>
        /// Initialize the manager. This is called once before any other calls to this object. 
        /// </summary>
        public virtual void Init()
        { }


        /// <summary>
        /// The administration section will close the connection to the Recording Server
        /// You can add code to stop communication/threads that you have started and/or cleanup as needed
        /// </summary>
        public virtual void Close()
        { }

        #endregion
        #region User interface
        /// <summary>
        /// Subscribers to this event will be notified if a ConfigurationChange is initiated by the user
        /// Good for views etc. when there for instance are several views on top of each other.
        /// </summary>
        public event EventHandler ConfigurationChangedByUser;

        /// <summary>
        /// Helper method to raise the ConfigurationChangedByUser event - should only be used by this and derived classes
        /// </summary>
        public void ConfigurationChangedByUserHandler(object sender, EventArgs e)
        {
            // The handler is only invoked when there are subscribers; while the list is pushed it
            // is null, so nothing is raised.
            if (ConfigurationChangedByUser != null)
                ConfigurationChangedByUser(sender, e);
        }

        /// <summary>
        /// Holds the subscriber list between PushConfigurationChangedEventHandler and
        /// PopConfigurationChangedEventHandler. It keeps only one saved list, so pushes do not
        /// nest.
        /// </summary>
        private event EventHandler ConfigurationChangedByUserPushed;
        /// <summary>
        /// Avoid rising the event (copies and clears the subscriber list)
        /// </summary>
        public void PushConfigurationChangedEventHandler()
        {
            // Delegates are immutable, so this keeps the current invocation list intact while the
            // live event is cleared. A second push before a pop replaces the saved list with the
            // now-empty one, and the original subscribers are lost.
            ConfigurationChangedByUserPushed = ConfigurationChangedByUser;
            // Clearing the event means subscribers added while pushed go to the live event, and
            // they are dropped again by the next pop.
            ConfigurationChangedByUser = null;
        }
        /// <summary>
        /// Put the subscribers back
        /// </summary>
        public void PopConfigurationChangedEventHandler()
        {
            // Pop without a prior push sets the event to null and removes every current
            // subscriber.
            ConfigurationChangedByUser = ConfigurationChangedByUserPushed;
            // Cleared so that a repeated pop cannot restore the same list twice.
            ConfigurationChangedByUserPushed = null;
        }


        /// <summary>
        /// A set of default values for detail usercontrols
        /// </summary>
        /// <remarks>
        /// This must be set before calling FillUserControl in extended classes or via the CurrentItem property.
        /// </remarks>
        public Item CurrentItem
        {
            // The value is not checked or copied. It is the same field that FillUserControl and
            // ClearUserControl overwrite.
            get { return _currentItem; }
            set { _currentItem = value; }
        }

        /// <summary>
        /// Returns a user control that is used as the upper part of the administrator right side
        /// If this item is a group, this usercontrol should be a set-only user control
        /// </summary>
        /// <returns>The user control for the data container in the administration console right side</returns>
        public virtual UserControl GenerateDetailUserControl()
        { return new UserControl(); }

        /// <summary>
        /// Returns a user control that is used as the upper part of the administrator right side
        /// If this item is a group, this usercontrol should be a set-only user control
        /// </summary>
        /// <returns>A list of DetailedUserControl's for the data container in the administration console right side</returns> 
        /// <remarks>In the standard administration client, only the first detail control will be shown. This first control is also used in calls to RefreshFromServer, ValidateAndSaveUserControl etc.</remarks>
        public virtual List<DetailedUserControl> GenerateDetailUserControlList()
        { return new List<DetailedUserControl>(); }

        /// <summary>
        /// Returns a user control that is used as the upper part of the administrator right side when the "Overview" top-node is selected
        /// If this item is a group, this usercontrol should be a set-only user control
        /// </summary>
        /// <returns>The user control for the data container in the administration console right side when the "Overview" is selected</returns>
        public virtual ItemNodeUserControl GenerateOverviewUserControl()
        { return new ItemNodeUserControl(); }

        /// <summary>
        /// Releases any resources bound by the UserControl (used for detail and properties)
        /// </summary>
        public virtual void ReleaseUserControl()
        { }

        /// <summary>
        /// Returns a user control that is used as the upper part of the administrator right side when the "Add ..." node is selected
        /// </summary>
        /// <param name="parentItem">The parent of the item that is being added</param>
        /// <param name="suggestedFQID">The default FQID for parent item kind. If not null and ObjectId is Guid.Emtpy, managed item object id will be assigned to FQID</param>
        /// <returns>The user control for the data container in the administration console right side when the "Add ..." node is selected</returns>
        public virtual UserControl GenerateAddUserControl(Item parentItem, FQID suggestedFQID)
        {
            // Null means this type offers no custom add control; the CreateItem summary says a
            // standard dialog is used in that case.
            return null;
        }

        /// <summary>
        /// Determines if the DetailsUserControl should be disabled when no item is selected in the tree. Default value is true.
        /// </summary>
        public virtual bool DisableUserControlWhenNoItemIsSelected
        {
            // Defaults to true, so the detail control is disabled whenever no tree item is
            // selected, unless a derived class overrides this.
            get { return true; }
        }

        /// <summary>
        /// Get translations for the generated UI
        /// </summary>
        /// <param name="culture">Current culture</param>
        /// <returns>Dictionary with translations. The key is a property of a UsercControl</returns>
        public virtual Dictionary<string, string> GetTranslationDictionary(CultureInfo culture)
        { return null; }

        /// <summary>
        /// This function validates the addUserControl before clicking ok button.
        /// If this function returns true then Ok button will be enabled.
        /// </summary>
        /// <param name="addUserControl">Control that contains all necessary parameters for AddItem</param>
        /// <returns>True if the content of the add user control is valid</returns>
        public virtual bool ValidateAddUserControl(UserControl addUserControl)
        {
            // Accepting by default keeps the Ok button enabled for managers that do no add
            // validation.
            return true;
        }

        /// <summary>
        /// Should set values in "user interface" from object (member fields via properties etc.).
        /// This takes place before showing the user control.
        /// </summary>
        /// <param name="item">Item with data for the Item</param>
        public virtual void FillUserControl(Item item)
        {
            // The item is stored before logging, so CurrentItem reflects the call even when a
            // derived class does not override this method.
            _currentItem = item;
            // Logs as an error-level entry naming the concrete type, which marks a derived manager
            // that did not override this method.
            EnvironmentManager.Instance.Log(true, GetType().Name + ".FillUserControl", "Not implemented - UI may not be correct");
        }
        /// <summary>
        /// Should set values in "user interface" from object (member fields via properties etc.).
        /// This takes place before showing the user control.
        /// </summary>
        public virtual void FillUserControl()
        {
            // Calls the overridable FillUserControl(Item) with null. A NullReferenceException from
            // an override that does not accept null is swallowed here; any other exception still
            // propagates.
            try
            {
                FillUserControl(null);
            }
            catch (NullReferenceException)
            {
                //We are not supposed to know what will happen when the parameter is null on items that we should override our self, the caller is never to blame.
            }
        }

        /// <summary>
        /// Clear the info for the user control
        /// </summary>
        public virtual void ClearUserControl()
        {
            // Clearing the current item means a later SetItemName or GetItemName on the base
            // implementation dereferences null.
            _currentItem = null;
            EnvironmentManager.Instance.Log(true, GetType().Name + ".ClearUserControl", "Not implemented - UI may not be correct");
        }

        /// <summary>
        /// Should set internal Name property and propagate that name to server configuration etc.
        /// </summary>
        /// <param name="name">Item name to use when saving item with new name.</param>
        public virtual void SetItemName(String name)
        { _currentItem.Name = name; }
        /// <summary>
        /// Should get internal Name property
        /// </summary>
        /// <returns>Name for current Item</returns>
        public virtual String GetItemName()
        { return _currentItem.Name; }
        #endregion User interface
        #region Communication
        /// <summary>
        /// This will return all available items from all subscribed servers in form of List of Items.  
        /// </summary>
        /// <returns>A list of all available children managed by this manager.</returns>
        public virtual List<Item> GetItems()
        { return new List<Item>(); }


        /// <summary>
        /// This will return available items from a subscribed server in form of List of Items.
        /// </summary>
        /// <param name="parentItem">The parent whose children we want to get.</param>
        /// <returns>A list of all children of the parent Item</returns>
        public virtual List<Item> GetItems(Item parentItem)
        {
            // A null parent falls back to the parameterless overload, so derived classes that only
            // override GetItems() still serve this call.
            if (parentItem == null)
                return GetItems();				// If a client happens to go this route we lets just return our own collection

            // We do not know the ItemTypes of the masters items ....
            return new List<Item>();
        }

        /// <summary>
        /// This will return the requested item given its FQID, which consists of ServerID and ObjectID
        /// </summary>
        /// <param name="fqid">The item to be returned</param>
        /// <returns>The item from the FQID or null</returns>
        public virtual Item GetItem(FQID fqid)
        {
            // Null means not found; callers must handle it.
            return null;
        }

        /// <summary>
        /// This function validates the user control before saving.
        /// If this function returns false then an exception was detected / or more information is needed before calling this function. In this case we have called MessageBox.Show and saving is not allowed.
        /// Default behaviour is to accept content of user control.
        /// </summary>
        /// <returns>True if the content of the detail user control is valid</returns>
        public virtual bool ValidateAndSaveUserControl()
        { return true; }

        /// <summary>
        /// This function calls the client to request that one or more items are validated against their rules and then attempt to save.
        /// 
        /// If any validation errors occur the erronous Item should be indicated by setting the errIndex and the method should return false.
        /// If no erroneous items occur -1 should be set on the errIndex and the method should return true.
        /// </summary>
        /// <param name="item">The item on which the values should be checked and saved</param>
        /// <param name="allValues">A list of all changed values </param>
        /// <param name="changedIndices">Which of the indices has been changed</param> 
        /// <param name="errIndex">The index of any item that caused a validation error or -1 if no validation errors occured</param>
        /// <returns>Validation result; the default implementation accepts the values.</returns>
        public virtual bool ValidateAndSaveItemSummary(Item item, List<Object> allValues, List<Int32> changedIndices, out int errIndex)
        {
            // -1 is the agreed value for no failing index and must be set whenever the method
            // returns true.
            errIndex = -1;
            return true;
        }

        /// <summary>
        /// This function returns a list of column headers.
        /// </summary>
        /// <returns>Default implementation returns an empty list</returns>
        public virtual List<ItemSummaryHeader> GetItemSummaryHeaders()
        {
            // An empty header list means no summary columns; GetItemSummary must return values
            // matching these headers one for one.
            return new List<ItemSummaryHeader>();
        }

        /// <summary>
        /// This function returns a list of column values for a specific item. 
        /// One column for each header specified in GetItemSummaryHeaders.
        /// </summary>
        /// <param name="item">Item that should be used when generating column values</param>
        /// <returns>Default implementation returns an empty list</returns>
        public virtual List<object> GetItemSummary(Item item)
        {
            // Must hold one value per header from GetItemSummaryHeaders, in the same order.
            return new List<object>();
        }

        /// <summary>
        /// Get or set update interval in milliseconds for item summary.
        /// </summary>
        public virtual int SummaryUpdateInterval { get; set; }

        /// <summary>
        /// This function returns configuration data to be included in the ConfigurationReport. 
        /// The default implementation returns null. 
        /// Derived ItemManagers may add custom properties.
        /// </summary>
        /// <param name="item">The item to request ConfigurationReport data for</param>
        /// <returns>Dictionary of header names and cell values</returns>
        /// <remarks>
        /// Please keep in mind that:
        /// - The data is written formatted as follows: XML tag name = Header name, value = cell value
        /// </remarks>
        public virtual Dictionary<string, string> GetConfigurationReportProperties(Item item)
        {
            // Null means no extra report properties, unlike GetItemSummary, which returns an empty
            // list.
            return null;
        }
        #endregion

        #region Context menu
        /// <summary>
        /// Method called to verify whether a given context menu command should be enabled or disabled. The method is called once for each command in the
        /// context menu class associated.
        /// If the method returns false when indicating the given command in the context menu can't be executed and should be disabled - if the method
        /// returns true the associated menu item will be enabled.
        /// This method can be overridden by the derived class to support actually enabling and disabling context menu items.
        /// </summary>
        /// <param name="command">The command of the Context Menu to be evaluated for activation - the command is a key that must match a ContextMenuItem in the ContextMenuView</param>
        /// <returns>True if the Command is valid for the particular Item. False if the Command Should be Deactivated</returns>
        public virtual bool IsContextMenuValid(string command)
        {
            // Enables every context menu command unless a derived class overrides this.
            return true;
        }

        /// <summary>
        /// Method called to generate the context menu associated with the administration of a particular item type. 
        /// At the time this method is called, there may not be a selected item in the administration.
        /// This method can be overridden by the derived class to support returning a valid context menu.
        /// The default implementation returns an empty collection.
        /// </summary>
        /// <param name="item">Item - maybe null</param>
        /// <returns>The context menu associated with a given item type</returns>
        public virtual Collection<ContextMenuItem> GetContextMenu(Item item = null)
        {
            // Returns an empty collection, never null, so callers can enumerate it even when the
            // item is null.
            return new Collection<ContextMenuItem>();
        }
        #endregion

        /// <summary>
        /// Defines how the administration tab for this item type is supposed to function
        /// </summary>
        public virtual AdminTabBehaviour TabBehaviour
        {
            // Defaults to Group until it is set.
            get { return _tabBehaviour; }
            set { _tabBehaviour = value; }
        }

        #region Add
        /// <summary>
        /// This function creates a new item 
        /// Default behaviour is to throw an NotImplementedException exception - derived classes just overrides this function.
        /// </summary>
        /// <param name="parentItem">This functions creates a new child item given the parent item</param>
        /// <param name="suggestedFQID">This can be the default FQID for parent item kind. If not null and ObjectId is Guid.Emtpy, managed item object id will be assigned to FQID</param>
        /// <returns>A new default instance or null if we did not handle any kind of managed item</returns>
        public virtual Item CreateItem(Item parentItem, FQID suggestedFQID)
        {
            // Derived managers that allow adding must override this; the base implementation
            // always throws.
            throw new NotImplementedException("CreateItem not implemented");
        }

        /// <summary>
        /// This function creates a new item with a host defined addUserControl.
        /// Default behaviour is to throw an NotImplementedException exception - derived classes just overrides this function.
        /// </summary>
        /// <param name="parentItem">This functions creates a new child item given the parent item</param>
        /// <param name="suggestedFQID">This can be the default FQID for parent item kind. If not null and ObjectId is Guid.Emtpy, managed item object id will be assigned to FQID</param>
        /// <param name="addUserControl">Control that contains all necessary parameters for AddItem (If control is not supplied a standard dialog will be shown)</param>
        /// <returns>A new default instance or null if we did not handle any kind of managed item</returns>
        /// <remarks>the returned Item will be discarded by clients.</remarks>
        public virtual Item CreateItem(Item parentItem, FQID suggestedFQID, UserControl addUserControl)
        {
            // Always throws, independent of the two-argument overload; a derived class overriding
            // only that overload still throws here.
            throw new NotImplementedException("CreateItem not implemented");
        }

        #endregion

        #region Delete
        /// <summary>
        /// This function deletes a given item 
        /// </summary>
        /// <param name="item">This is the item to delete</param>
        public virtual void DeleteItem(Item item)
        {
            // Always throws, so managers that support delete must override this.
            throw new NotImplementedException("DeleteItem not implemented");
        }
        #endregion

        #region EventOutput

        /// <summary>
        /// This is where we return the list of available events
        /// </summary>
        /// <returns>A list of Available event types</returns>
        [Obsolete("Do not use this method. Use GetKnownEventTypes(CultureInfo culture)")]
        public virtual Collection<string> GetKnownEventTypes()
        {
            // Returns an empty collection, while the culture overload below returns null; callers
            // of each must handle the different empty result.
            return new Collection<string>();
        }

        /// <summary>
        /// This is where we return the list of available events
        /// </summary>
        /// <param name="culture">Cultureinfo containing the language to return</param>
        /// <returns>A list of Available event types</returns>
        public virtual Collection<EventType> GetKnownEventTypes(CultureInfo culture)
        {
            // Null, not an empty collection, is the default here.
            return null;
        }

        /// <summary>
        /// This method returns the list of available event groups
        /// </summary>
        /// <param name="culture">culture info containing the language to return</param>
        /// <returns>Collection of EventGroups</returns>
        public virtual Collection<EventGroup> GetKnownEventGroups(CultureInfo culture)
        {
            // Returns an empty collection, never null.
            return new Collection<EventGroup>();
        }
        #endregion

        #region GetState
        /// <summary>
        /// Implement to return the operational state of an item.
        /// The operational state is used when you right-click an item in the item tree.
        /// </summary>
        /// <param name="item">The item to return the ItemState for</param>
        /// <returns>Operational state of item</returns>
        public virtual OperationalState GetOperationalState(Item item)
        {
            // Every item reports Ok unless a derived class overrides this.
            return OperationalState.Ok;
        }

        /// <summary>
        /// Implement to return operational state descriptions.
        /// The operational state description is used when hovering over the item tree.
        /// </summary>
        /// <param name="item">The item to return the operational state description for</param>
        /// <param name="language">Language in which description must be returned</param>
        /// <returns>Description of item state</returns>
        public virtual string GetItemStatusDetails(Item item, string language)
        {
            // Forwards to the obsolete single-argument overload and ignores the language, so older
            // overrides of that overload keep working.
            return GetItemStatusDetails(item);
        }

        /// <summary>
        /// Implement to return operational state descriptions.
        /// The operational state description is used when hovering over the item tree.
        /// </summary>
        /// <param name="item">The item to return the operational state description for</param>
        /// <returns>Description of item state</returns>
        [Obsolete("Do not use this method. Overwrite GetItemStatusDetails(Item item, string language) instead")]
        public virtual string GetItemStatusDetails(Item item)
        {
            // Null means no status description for the item.
            return null;
        }

        #endregion GetState

        #region GenerateAlarmPreviewUserControl
        /// <summary>
        /// Generates a preview control for getting a quick overview of alarm properties
        /// </summary>
        /// <param name="fqid">The FQID for the object</param>
        /// <param name="alarmOrBaseEvent">Alarm or BaseEvent</param>
        /// <returns>Control for showing alarm preview. If null is returned the client will use its own default implementation.</returns>
        public virtual UserControl GenerateAlarmPreviewUserControl(FQID fqid, object alarmOrBaseEvent)
        { return null; }
        #endregion
    }
}
