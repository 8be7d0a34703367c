using System;
using System.Collections.ObjectModel;
using VideoOS.Platform.License.OemResources;

namespace VideoOS.Platform.License
{
    /// <summary>
    /// Holds license information.
    /// </summary>
    public class LicenseInformation
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public LicenseInformation()
        {
            ItemIdentifications = new Collection<LicenseItem>();
            CounterMethod = CounterMethodEnum.Auto;
        }

        /// <summary>
        /// Id of the plugin that owns this license.
        /// </summary>
        public Guid PluginId { get; set; }

        /// <summary>
        /// The name of the the vendor that owns the license.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// A string indication of what license type. This is free for use by any plugins.
        /// </summary>
        public string LicenseType { get; set; }

        /// <summary>
        /// The licensed amount for this platform element type.
        /// 0 means no limit
        /// </summary>
        public int Counter { get; set; }

        /// <summary>
        /// Determines what Counter property is used for in the front-end.
        /// </summary>
        public CounterMethodEnum CounterMethod { get; set; }

        /// <summary>
        /// Indicates if this license information is from from a plugin being in trial mode,
        /// which has not been activated or is activated but plugin still has some functionality
        /// that is running without activation. Only operational during the license period.
        /// </summary>
        public bool TrialMode { get; set; }

        /// <summary>
        /// Expired date.
        /// </summary>
        public DateTime Expire { get; set; }

        /// <summary>
        /// Plugin custom data created by the plugin and encoded as a hex string
        /// Length of returned string is double number of bytes.
        /// Hex string (capital ABCDEF) - 
        /// Examples: 
        /// C0A801000002536F6D657468696E6720666F7200022066726F6D20
        /// 53797374656D0002204D6963726F736F66740002742E001F6E67204D 
        /// ... etc.
        /// </summary>
        public String CustomData { get; set; }

        /// <summary>
        /// A collection of <see cref="LicenseItem"/> configured for the plugin.
        /// Has meaning only for licenses that which the plugin have enabled.
        /// </summary>
        public Collection<LicenseItem> ItemIdentifications { get; set; }

        /// <summary>
        /// Returns a configured licenseItem or null
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns>Configured LicenseItem or null</returns>
        public LicenseItem GetConfiguredLicenseItem(string itemId)
        {
            foreach (LicenseItem li in ItemIdentifications)
                if (li.Id == itemId)
                    return li;
            return null;
        }

        /// <summary>
        /// Register a cameralicense so it can participate in licensing
        /// </summary>
        /// <param name="licenseItem"></param>
        public void RegisterConfiguredLicenseItem(LicenseItem licenseItem)
        {
            // Registering saves through the license manager, which is allowed only in ServerSetup
            // mode. Every other mode throws before the list is touched.
            if (EnvironmentManager.Instance.Mode != Mode.ServerSetup)
                throw new ImplementationMIPException("Only supported in ServerSetup mode");
            bool updated = false;
            // Items are matched by Id. A match has its trial flag, trial end and name overwritten
            // in place; otherwise the given item is appended.
            foreach (LicenseItem li in ItemIdentifications)
                if (li.Id == licenseItem.Id)
                {
                    li.ItemTrial = licenseItem.ItemTrial;
                    li.ItemTrialEnd = licenseItem.ItemTrialEnd;
                    li.Name = licenseItem.Name;
                    updated = true;
                    break;
                }
            if (!updated)
                ItemIdentifications.Add(licenseItem);
            // Every register saves the whole license, so a loop of N registrations performs N
            // saves.
            EnvironmentManager.Instance.LicenseManager.SaveLicenseInformation(this);
        }
        /// <summary>
        /// Unregister a cameralicense so it no longer participates in licensing
        /// </summary>
        /// <param name="licenseItem"></param>
        public void UnRegisterConfiguredLicenseItem(LicenseItem licenseItem)
        {
            foreach (LicenseItem li in ItemIdentifications)
            {
                if (li.Id == licenseItem.Id)
                {
                    // Breaking right after Remove is required, because going on enumerating a
                    // collection that was just changed would throw. Only the first item with the
                    // Id is removed.
                    ItemIdentifications.Remove(li);
                    break;
                }
            }
            // The license is saved even when no item matched.
            EnvironmentManager.Instance.LicenseManager.SaveLicenseInformation(this);
        }

        /// <summary>
        /// Trial licenses configuration handler.
        /// </summary>
        /// <param name="maxCount">Number of trial items that should be assigned.
        /// If great then number of license items configured number of items in trial state.
        /// If less then number of license items configured number of items in not-trial state.
        /// All operations on lisense items are done by creation time order.
        /// Implemented by adding/removing items in Item Identification list.
        /// </param>
        public void ActivateTrialsConfiguredLicenseItems(int maxCount)
        {
            try
            {
                // Calc number of full camera license items.
                int camCount = 0;
                // Only full (non-trial) items are counted. maxCount is the number of full items
                // wanted, for example 5 full items with maxCount 3 means two become trial.
                foreach (LicenseItem li in ItemIdentifications)
                    if (!li.ItemTrial)
                        camCount++;

                if (maxCount > camCount)
                {
                    // Convert some trial licenses to full licenses
                    // For all trial licenses in order: oldest first
                    bool continueConvert = true;
                    // The loop stops once the count is reached or no trial item is left, so
                    // maxCount may stay above the full count.
                    while (continueConvert && maxCount > camCount)
                    {
                        continueConvert = false;
                        DateTime firstExpire = DateTime.MaxValue;
                        LicenseItem firstLi = null;
                        // Each pass picks the trial item that ends first. The strict < means a
                        // trial ending at DateTime.MaxValue is never picked.
                        foreach (LicenseItem li in ItemIdentifications)
                            if (li.ItemTrial && li.ItemTrialEnd < firstExpire)
                            {
                                firstExpire = li.ItemTrialEnd;
                                firstLi = li;
                            }
                        if (firstLi != null)
                        {
                            firstLi.ItemTrial = false;
                            firstLi.ItemTrialEnd = DateTime.MaxValue;
                            // This goes through RegisterConfiguredLicenseItem, so it needs
                            // ServerSetup mode and saves once per converted item.
                            RegisterConfiguredLicenseItem(firstLi);
                            continueConvert = true;
                            camCount++;
                        }
                    }
                }
                else if (maxCount < camCount)
                {
                    // Convert some full licenses to trial licenses
                    for (; maxCount < camCount; camCount--)
                    {
                        LicenseItem oldest = null;
                        // This takes the last full item in list order, which the newly appended
                        // items are, even though the variable name says oldest.
                        foreach (LicenseItem li in ItemIdentifications)
                            if (!li.ItemTrial)
                                oldest = li;

                        // If no full item is left, the loop still counts down to maxCount without
                        // changing anything.
                        if (oldest != null)
                        {
                            oldest.ItemTrial = true;
                            // A demoted item gets a 30-day trial counted from now in UTC.
                            oldest.ItemTrialEnd = DateTime.UtcNow + TimeSpan.FromDays(30);
                            RegisterConfiguredLicenseItem(oldest);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception dialog is shown and the error is then wrapped and rethrown, so
                // callers still see the failure.
                EnvironmentManager.Instance.ExceptionDialog("ActivateTrialsConfiguredLicense", ex);
                throw new InternalMIPException("ActivateTrialsConfiguredLicense", ex);
            }
        }

        /// <summary>
        /// Returns a deep copy of the current <see cref="LicenseInformation"/>.
        /// </summary>
        /// <returns>A clone of the current <see cref="LicenseInformation"/></returns>
        public virtual LicenseInformation Clone()
        {
            // License items are copied field by field, so the clone and the original never share
            // LicenseItem instances. A null list becomes an empty one.
            Collection<LicenseItem> collection = new Collection<LicenseItem>();
            if (ItemIdentifications != null)
            {
                foreach (LicenseItem item in ItemIdentifications)
                {
                    collection.Add(new LicenseItem
                    {
                        Id = item.Id, 
                        ItemTrial = item.ItemTrial,
                        ItemTrialEnd = item.ItemTrialEnd,
                        Name = item.Name
                    });
                }
            }
            return new LicenseInformation
            {
                PluginId = PluginId,
                Counter = Counter, 
                LicenseType = LicenseType,
                Name = Name,
                Expire = Expire,
                TrialMode =  TrialMode,
                CustomData = CustomData,
                CounterMethod = CounterMethod,
                ItemIdentifications = collection
            };
        }

        /// <summary>
        /// Represents property CounterMethod
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "The build server incorrectly gives an error")]
        public enum CounterMethodEnum
        {
            /// <summary>
            /// Decided by behaviour of the computer and this license
            /// </summary>
            Auto,

            /// <summary>
            /// Take all Item Identifications in this license and find out
            /// </summary>
            CountByItemIdentifications,
            /// <summary>
            /// Take value from Counter property on this license
            /// </summary>
            CountByCounter
        }
    }

}
