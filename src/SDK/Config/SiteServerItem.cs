/*
 * Wraps a SiteInfo record as a server Item in the configuration tree, copying its addresses and
 * descriptive fields into the string Properties dictionary when it is constructed. Children are
 * not built up front: GetChildren looks up each child Guid through the shared SiteInfoManager and
 * wraps each site it finds in a new SiteServerItem that gets the same manager, so the tree grows
 * one level per call.
 */
using System;
using System.Collections.Generic;
using VideoOS.Platform;

namespace VideoOS.Platform.SDK.Config
{
    internal class SiteServerItem : Item
    {
        private SiteInfo _siteInfo;
        private SiteInfoManager _siteInfoManager;

        public SiteServerItem(ServerId serverId, SiteInfo siteInfo, SiteInfoManager siteInfoManager) : base(serverId, siteInfo.Parent, siteInfo.Id, siteInfo.Name, VideoOS.Platform.FolderType.SystemDefined, VideoOS.Platform.Kind.Server)
        {
            _siteInfo = siteInfo;
            _siteInfoManager = siteInfoManager;

            // index numbers the addresses in collection order, so a site with two addresses gets
            // Address0 and Address1, while plain Address keeps only the last one written.
            int index = 0;
            foreach (Address address in siteInfo.AddressCollection)
            {
                // Only addresses of type "Server" set URL and URL_Server; if several match, the
                // last one wins, and if none match, those keys are not set here.
                if (address.Type == "Server")
                {
                    this.Properties["URL_Server"] = address.Url.ToString();
                    this.Properties["URL"] = address.Url.ToString();
                }
                this.Properties["Address"] = address.Url.ToString();
                this.Properties["Address" + index.ToString()] = address.Url.ToString();
                index++;
            }

            // HasChildren reflects how many child Guids there are, not whether GetSite can resolve
            // them, so GetChildren may still return an empty list.
            this.HasChildren = siteInfo.Children.Count == 0 ? VideoOS.Platform.HasChildren.No : HasChildren.Yes;
            this.HasRelated = VideoOS.Platform.HasRelated.No;

            this.Properties["ServerType"] = siteInfo.ServerSubType;
            this.Properties["Description"] = siteInfo.Description;
            this.Properties["ProductName"] = siteInfo.ProductName;
            // Stored as the culture-formatted short date and short time joined by one space.
            this.Properties["LastModified"] = siteInfo.LastModified.ToShortDateString() + " " + siteInfo.LastModified.ToShortTimeString();
            this.Properties["ConnectionState"] = siteInfo.ConnectionState;
            this.Properties["ServerVersion"] = siteInfo.ServerVersion;
            this.Properties["ServiceAccount"] = siteInfo.ServiceAccount;
            this.Properties["SyncStatus"] = siteInfo.SyncStatus.ToString();
            this.Properties["ProductCode"] = siteInfo.ProductCode.ToString();
        }

        public override List<Item> GetChildren()
        {
            List<Item> items = new List<Item>();

            if (_siteInfo.Children != null)
            {
                foreach (Guid child in _siteInfo.Children)
                {
                    // A child Guid the manager cannot resolve yields null and is skipped rather
                    // than added.
                    SiteInfo childSiteInfo = _siteInfoManager.GetSite(child);
                    if (childSiteInfo != null)
                        items.Add(new SiteServerItem(new ServerId(childSiteInfo.ServerType, childSiteInfo.ServerUri.DnsSafeHost, childSiteInfo.ServerUri.Port, childSiteInfo.Id), childSiteInfo, _siteInfoManager));
                }
            }
            return items;
        }
    }
}
