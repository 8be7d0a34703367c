using System;
using System.Collections.Generic;
using System.Linq;
using VideoOS.Platform.License;

namespace VideoOS.Platform.License
{
    /// <summary>
    /// Calculated information about license usage,
    /// given a license request and a license response.
    /// </summary>
    public class ResolvedLicenseCount
    {
        /// <summary>
        /// The number of free license slots for consuming the requested license.
        /// </summary>
        public int? Available { get; set; }

        /// <summary>
        /// The number of license slots which is currently consumed.
        /// </summary>
        public int Used { get; set; }

        /// <summary>
        /// The number of license slots which are formally activated in system.
        /// </summary>
        public int Activated { get; set; }

        /// <summary>
        /// The number of license slots which are required by system itself and formally activated in system.
        /// </summary>
        public int TotalActivated { get; set; }

        /// <summary>
        /// The number of activated license slots on a non-formal basis ("temporarily activated").
        /// </summary>
        public int Temporary { get; set; }

        /// <summary>
        /// The number of license slots with an expired trial license.
        /// </summary>
        public int Expired { get; set; }

        /// <summary>
        /// The total number of license slots which you will need to formally activate in order for the temporary activations to be converted in formal activations.
        /// </summary>
        public int Missing { get; set; }

        /// <summary>
        /// Initialized the object, as a calculated summary
        /// of a license request and a license response.
        /// </summary>
        /// <param name="pluginId">The unique identifier of the plug-in performing current evaluation.</param>
        /// <param name="licenseRequest">The license request with the desired license information.</param>
        /// <exception cref="ArgumentNullException">Thrown if license request is <c>null</c> or incomplete.</exception>
        public ResolvedLicenseCount(Guid pluginId, LicenseInformation licenseRequest)
        {
            if (licenseRequest == null)
            {
                throw new ArgumentNullException(@"licenseRequest");
            }

            // Without an EnvironmentManager, or when GetLicense returns something other than a
            // LicenseResponse, all response-based values fall back to 0 or to the request's
            // values.
            var licenseResponse = EnvironmentManager.Instance != null
                ? EnvironmentManager.Instance.LicenseManager.GetLicense(pluginId, licenseRequest.LicenseType) as LicenseResponse
                : null;

            this.Activated = licenseResponse != null
                ? licenseResponse.Activated
                : 0;
			this.TotalActivated = licenseResponse != null
                ? licenseResponse.TotalActivated
                : 0;

            var requestItemsAllowed = licenseRequest.ItemIdentifications 
                ?? new System.Collections.ObjectModel.Collection<LicenseItem>();

            // Counter mode is used for fixed-count requests and for item-id requests that list no
            // items. In that case the request's Counter is taken as the used count.
            var useRequestCounter = licenseRequest.CounterMethod == LicenseInformation.CounterMethodEnum.CountByCounter ||
                                    (licenseRequest.CounterMethod == LicenseInformation.CounterMethodEnum.CountByItemIdentifications && requestItemsAllowed.Count == 0);
            // A response with an empty item list means the server does not report per-item
            // activations. Activated items are then taken from the request, up to the Activated
            // count.
            var useResponseItemsAllowed = licenseResponse != null && licenseResponse.ItemIdentifications != null && licenseResponse.ItemIdentifications.Count == 0;
            
            this.Used = useRequestCounter
                ? licenseRequest.Counter
                : requestItemsAllowed.Count;
            // Available comes from the response counter. Without a response it is the request
            // counter for item-id mode and unknown (null) in counter mode.
            this.Available = licenseResponse != null
                ? licenseResponse.Counter
                : (useRequestCounter
                    ? (int?)(null)
                    : (int?)(licenseRequest.Counter));

            var now = DateTime.UtcNow;
            if (useRequestCounter)
            {
                // Fixed count license. Too complicated to work out actual values for the parts, so return default values.
                this.Temporary = 0;
                this.Expired = 0;

                // Activated old server where total isn't initialized (TotalActivated is 0, before VMS 2017 R3), is missing
                var temporaryOrMissingIfNotActivated = Math.Max(this.TotalActivated - Activated, 0);
                // For example, Used 10, Available 8, TotalActivated 6, Activated 5: the
                // not-activated share is 1, so Missing = max(0, 10 - (8 - 1)) = 3.
                this.Missing = this.Available.HasValue
                    ? Math.Max(0, this.Used - (this.Available.Value - temporaryOrMissingIfNotActivated))
                    : 0;

                // Only None temporary (base) License Available updates, InactiveAutomatic License Available can't activate remotely (changes by itself)
                if (this.Available.HasValue)
                {
                    var notActivated = Math.Max(0, this.Used - this.Activated);
                    // Continuing the example: notActivated is 5 and the free slots are 8 - 6 = 2,
                    // so Temporary = min(2, 5) = 2.
                    this.Temporary = Math.Min(Math.Max(0, this.Available.Value - this.TotalActivated), notActivated);

                    return;
                }
                // With Available unknown, every used slot counts as temporary.
                this.Temporary = this.Used;

                return;
            }

            // SLC license
            var activatedItemIds = (licenseResponse != null)
                ? (!useResponseItemsAllowed
                    ? new HashSet<string>(licenseResponse.ItemIdentifications.Where(i => !i.ItemTrial).Select(i => i.Id))
                    : new HashSet<string>(requestItemsAllowed.Where(i => !i.ItemTrial).Take(this.Activated).Select(i => i.Id)))
                : new HashSet<string>();
            var expiredActivatedItemIds = (licenseResponse != null && !useResponseItemsAllowed)
                ? new HashSet<string>(licenseResponse.ItemIdentifications.Where(i => i.ItemTrial && i.ItemTrialEnd < now).Select(i => i.Id))
                : new HashSet<string>();
            var temporaryActivatedItemIds = (licenseResponse != null && !useResponseItemsAllowed)
                ? new HashSet<string>(licenseResponse.ItemIdentifications.Where(i => i.ItemTrial && i.ItemTrialEnd >= now).Select(i => i.Id))
                : new HashSet<string>();
            
            // Each request item not activated is classed by its own trial state: a non-trial item
            // is missing, an unexpired trial is temporary, and an expired trial is expired.
            var notActivatedRequestItems = requestItemsAllowed.Where(i => !activatedItemIds.Contains(i.Id)).ToList();
            this.Missing = notActivatedRequestItems.Count(i => !i.ItemTrial);
            this.Temporary = notActivatedRequestItems.Count(i => i.ItemTrial && i.ItemTrialEnd >= now);
            this.Expired = notActivatedRequestItems.Count(i => i.ItemTrial && i.ItemTrialEnd < now);

            // Activated old server where total isn't initialized (TotalActivated is 0, before VMS 2017 R3), without any temporary or expired...
            if (this.Temporary == 0 && this.Expired == 0 && 
                (expiredActivatedItemIds.Any() || temporaryActivatedItemIds.Any()))
            {
                // .. all missing items are instead changed to items for activated items that are considered temporary or expired, inluded in current request
                this.Expired += expiredActivatedItemIds.Count;
                this.Temporary += temporaryActivatedItemIds.Count;
                // Only non-trial request items that the server lists as trial are moved out of
                // Missing.
                this.Missing -= notActivatedRequestItems.Count(i => !i.ItemTrial && (expiredActivatedItemIds.Contains(i.Id) || temporaryActivatedItemIds.Contains(i.Id)));

                // .. and those activated items are removed
                this.Activated -= this.Expired + this.Temporary;
            }
            // New server or old server with filled TotalActivated but still Activated license, and 0 temporary or expired items to be activated...
            if (this.Temporary == 0 && this.Expired == 0 && this.Available.HasValue && this.Available.Value > this.TotalActivated)
            {
                // .. then activate available items as Temporary if possible
                var temporaryToBeActivated = Math.Min(this.Available.Value - this.TotalActivated, this.Missing);
                this.Temporary += temporaryToBeActivated;
                this.Missing -= temporaryToBeActivated;
            }
        }
    }
}
