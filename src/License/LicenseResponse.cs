using System.Collections.ObjectModel;

namespace VideoOS.Platform.License
{
    /// <summary>
    /// License information extended with activation details.
    /// </summary>
    public class LicenseResponse : LicenseInformation
    {
        /// <summary>
        /// Software license code.
        /// </summary>
        public string Slc { get; set; }

        /// <summary>
        /// Number of activated items.
        /// </summary>
        public int Activated { get; set; }

        /// <summary>
        /// Total number of activated items.
        /// </summary>
        public int TotalActivated { get; set; }

        /// <summary>
        /// Returns a deep copy of the current <see cref="LicenseResponse"/>.
        /// </summary>
        /// <returns>A clone of the current <see cref="LicenseResponse"/></returns>
        public override LicenseInformation Clone()
        {
            // This repeats the base copy with the activation fields added; a field added to the
            // base class must be copied in both overrides.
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
            // The result is a LicenseResponse, so Slc, Activated and TotalActivated survive
            // cloning when the object is held as a LicenseInformation.
            return new LicenseResponse
            {
                PluginId = PluginId,
                Counter = Counter,
                LicenseType = LicenseType,
                Name = Name,
                Expire = Expire,
                TrialMode = TrialMode,
                CustomData = CustomData,
                CounterMethod = CounterMethod,
                ItemIdentifications = collection,
                Activated = Activated,
                Slc = Slc,
                TotalActivated = TotalActivated
            };
        }
    }
}
