using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Proxy.ConfigApi;

namespace VideoOS.Platform.Util.GisMap
{
  /// <summary>
  /// Serves GIS map location items from the master site only; the server id is captured in Init.
  /// </summary>
  class GisMapLocationItemManager : ItemManager
  {
    /// <summary>
    /// Null until Init runs; Init uses that null check so its setup happens once.
    /// </summary>
    ServerId _serverId;
    private Guid _myKind;
    private string _myAllName;
    private string _myItemType = "GisMapLocationFolder";

    internal GisMapLocationItemManager()
    {
    }

    /// <summary>
    /// Initialize the manager
    /// </summary>
    public override void Init()
    {
      // The guard makes repeated Init calls a no-op after the first one.
      if (_serverId == null)
      {
        _myKind = Kind.GisMapLocation;
        _serverId = EnvironmentManager.Instance.MasterSite.ServerId;
        _myAllName = Resources.Strings.AllGisMapLocations;
      }
    }

    /// <summary>
    /// The Administrator section will close the connection to the Recording Server
    /// You can add code to stop communication/threads that you have started and/or cleanup as needed
    /// </summary>
    public override void Close()
    { }


    /// <summary>
    /// This will return the requested Item, given it's FQID
    /// </summary>
    /// <param name="fqid">The Item to be returned</param>
    /// <returns>The Item from the FQID</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "TA throws InvalidProgram")]
    public override Item GetItem(FQID fqid)
    {
      // Guarded explicitly because fqid.ObjectId and fqid.ServerId are read right below.
      if (fqid == null)
        throw new ArgumentNullException(@"fqid");

      // Find root folder?
      if (fqid.ObjectId == _myKind)
      {
        // The root folder is only built for a server whose ServerType is "XPCO"; for any other
        // server type the root lookup returns null.
        if (fqid.ServerId.ServerType != "XPCO")
          return null;
        try
        {
          // Both the wrapper and the folder are built inside the try, so any exception while
          // building the root folder becomes a null result instead of being thrown.
          ConfigurationApiItemWrapper wrapper = new ConfigurationApiItemWrapper(fqid.ServerId, "/" + _myItemType);
          return new GisMapLocationItemWrapper(fqid.ServerId, Guid.Empty, _myKind, _myAllName, FolderType.SystemDefined, _myKind, wrapper);
        }
        catch (Exception)
        {
          // Failures are reported as not found, the same as an unsupported server type.
          return null;
        }
      }

      // Find a single item
      ConfigurationItemPath itemPath = new ConfigurationItemPath(fqid);

      // Unlike the root lookup, this path has no try/catch, so exceptions while resolving a single
      // item reach the caller.
      ConfigurationApiItemWrapper wrapper2 = new ConfigurationApiItemWrapper(fqid.ServerId, itemPath.Path);
      if (!wrapper2.IsValid)
        return null;

      // Single items are marked as having no children, so the tree will not try to expand them.
      return new GisMapLocationItemWrapper(fqid, wrapper2.ConfigurationItem) { HasChildren = HasChildren.No };
    }


    /// <summary>
    /// This will return all available items from the master site
    /// </summary>
    /// <returns>All available items</returns>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public override List<Item> GetItems()
    {
      try
      {
        // Rebuilds the root folder wrapper on each call and returns its children.
        ConfigurationApiItemWrapper wrapper = new ConfigurationApiItemWrapper(_serverId, "/" + _myItemType);
        GisMapLocationItemWrapper itemWrapper = new GisMapLocationItemWrapper(_serverId, Guid.Empty, _myKind, _myAllName, FolderType.SystemDefined, _myKind, wrapper);
        return itemWrapper.GetChildren();
      }
      catch (Exception)
      {
        // Any failure yields an empty list, never null.
        return new List<Item>();
      }
    }

    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    public override List<Item> GetItems(Item parentItem)
    {
      try
      {
        // We don't know how to get item children, so we just return an empty list
        EnvironmentManager.Instance.Log(false, this.GetType().Name, "Unexpected call to GetItems(parentItem) - not implemented");
        // Child lookup below an item is not supported; the result is always an empty list, even
        // for a null parent.
        var res = new List<Item>();
        return res;
      }
      catch (Exception)
      {
        return new List<Item>();
      }
    }
  }
}
