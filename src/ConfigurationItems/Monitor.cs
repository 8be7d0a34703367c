using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

using VideoOS.Platform.Proxy.ConfigApi;

using VC = VideoOS.ConfigurationApi.ClientService;

namespace VideoOS.Platform.ConfigurationItems
{
    /// <summary>
    /// Monitor configuration item.
    /// </summary>
   [ExcludeFromCodeCoverage]
    public class Monitor : IConfigurationItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serverId">ServerId</param>
        /// <param name="monitor">Configuration Item</param>
        public Monitor(ServerId serverId, VC.ConfigurationItem monitor) : base(serverId, monitor) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serverId">ServerId</param>
        /// <param name="path">Path</param>
        public Monitor(ServerId serverId, string path) : base(serverId, path) { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="fqid">FQID</param>
        public Monitor(FQID fqid) : base(fqid) { }

        /// <summary>
        /// Get Monitor Preset folder object.
        /// </summary>
        /// <value>Monitor Preset folder.</value>
        public MonitorPresetFolder MonitorPresetFolder
        {
            get
            {
                // Children are fetched again on every read. The first child whose ItemType is
                // "MonitorPresetFolder" wins, and null is returned if there is none, so callers
                // must check for null.
                VC.ConfigurationItem[] items = Wrapper.Children();
                foreach (VC.ConfigurationItem item in items)
                    if (item.ItemType == "MonitorPresetFolder")
                        return new MonitorPresetFolder(ServerId, item);
                // No preset folder child exists.
                return null;
            }
        }

        /// <summary> 
        /// Get GUID
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string Id
        {
            get
            {
                // The value is returned as the raw string held by the item, not parsed into a
                // Guid.
                return Wrapper.GetPropertyValue("Id");
            }
        }

        /// <summary> 
        /// Get last modified date. Can be datetime.minValue if when item is new and 
        /// has not yet been saved.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime LastModified
        {
            get
            {
                string temp = Wrapper.GetPropertyValue("LastModified");
                DateTime d;
                // TryParse uses the current culture. If the stored text is empty or does not
                // parse, DateTime.MinValue is returned, which is also the value for an item that
                // has not been saved.
                if (DateTime.TryParse(temp, out d))
                    return d;
                return DateTime.MinValue;
            }
        }

        /// <summary> 
        /// Get creation date. Can be datetime.minValue if when item is new and has not yet been 
        /// saved.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public DateTime CreatedDate
        {
            get
            {
                string temp = Wrapper.GetPropertyValue("CreatedDate");
                DateTime d;
                if (DateTime.TryParse(temp, out d))
                    return d;
                return DateTime.MinValue;
            }
        }

         /// <summary>
         /// Gets the AspectRatio values possible for this item.
         /// </summary>
         /// <value>Dictionary&lt;string, string&gt;.</value>
         public Dictionary<string, string> AspectRatioValues => Wrapper.GetEnumValues("AspectRatio");

         /// <summary>
         ///    AspectRatio value of the Monitor. The key value corresponding to the display value can be found in AspectRatioValues.
         /// </summary>
         [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
         public string AspectRatio
         {
             // The value is a key from AspectRatioValues, not the display text. Setting it also
             // marks the item as modified.
             get=> Wrapper.GetPropertyValue("AspectRatio");
             set
             {
                 Wrapper.SetPropertyValue("AspectRatio", value);
                 // Every setter in this class flags the item as modified after writing the value,
                 // so the change is recognized as pending.
                 Wrapper.IsDirty = true;
             }
         }

         /// <summary>
         /// Gets the EmptyViewItems values possible for this item.
         /// </summary>
         /// <value>Dictionary&lt;string, string&gt;.</value>
         public Dictionary<string, string> EmptyViewItemsValues => Wrapper.GetEnumValues("EmptyViewItems");

         /// <summary>
         ///    Empty View Items value of the Monitor. The key value corresponding to the display value can be found in EmptyViewItemsValues.
         /// </summary>
         [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
         public string EmptyViewItems
         {
             // This holds a key from EmptyViewItemsValues, not its display text.
             get=> Wrapper.GetPropertyValue("EmptyViewItems");
             set
             {
                 Wrapper.SetPropertyValue("EmptyViewItems", value);
                 Wrapper.IsDirty = true;
             }
         }

         /// <summary>
         /// Gets the InsertionMethod values possible for this item.
         /// </summary>
         /// <value>Dictionary&lt;string, string&gt;.</value>
         public Dictionary<string, string> InsertionMethodValues => Wrapper.GetEnumValues("InsertionMethod");

         /// <summary>
         ///    InsertionMethod value of the Monitor. The key value corresponding to the display value can be found in InsertionMethodValues.
         /// </summary>
         [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
         public string InsertionMethod
         {
             // This holds a key from InsertionMethodValues, not its display text.
             get=> Wrapper.GetPropertyValue("InsertionMethod");
             set
             {
                 Wrapper.SetPropertyValue("InsertionMethod", value);
                 Wrapper.IsDirty = true;
             }
         }

        /// <summary>
        /// LocationX
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
         public double LocationX
         {
             get
             {
                 string temp = Wrapper.GetPropertyValue("LocationX");
                 double d = 0;
                 // Invariant culture makes "." the decimal separator whatever the machine culture
                 // is. NumberStyles.Any also accepts thousands separators, signs and currency
                 // symbols. A value that fails to parse reads as 0, the same as a real 0.
                 if (double.TryParse(temp, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                     return d;
                 return 0;
             }
             set
             {
                 // The value is written with the invariant culture so the getter can parse it
                 // back. For example, 1.5 is stored as "1.5", never "1,5".
                 Wrapper.SetPropertyValue("LocationX", value.ToString(CultureInfo.InvariantCulture));
                 Wrapper.IsDirty = true;
             }
         }

        /// <summary>
        /// LocationY
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
         public double LocationY
         {
             get
             {
                 string temp = Wrapper.GetPropertyValue("LocationY");
                 double d = 0;
                 if (double.TryParse(temp, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                     return d;
                 return 0;
             }
             set
             {
                 Wrapper.SetPropertyValue("LocationY", value.ToString(CultureInfo.InvariantCulture));
                 Wrapper.IsDirty = true;
             }
         }

        /// <summary>
        /// Size of the monitor.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
         public double MonitorSize
         {
             get
             {
                 string temp = Wrapper.GetPropertyValue("MonitorSize");
                 double d = 0;
                 if (double.TryParse(temp, NumberStyles.Any, CultureInfo.InvariantCulture, out d))
                     return d;
                 return 0;
             }
             set
             {
                 Wrapper.SetPropertyValue("MonitorSize", value.ToString(CultureInfo.InvariantCulture));
                 Wrapper.IsDirty = true;
             }
         }

         /// <summary>
         /// Gets the NoLayout values possible for this item.
         /// </summary>
         /// <value>Dictionary&lt;string, string&gt;.</value>
         public Dictionary<string, string> NoLayoutValues
        {
            get
            {
                // This is the same lookup as the expression-bodied enum properties above. Each
                // read asks the wrapper again for the allowed values.
                return Wrapper.GetEnumValues("NoLayout");
            }
        }

         /// <summary>
         ///    NoLayout value of the Monitor. The key value corresponding to the display value can be found in NoLayoutValues.
         /// </summary>
         [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
         public string NoLayout
         {
             // This holds a key from NoLayoutValues, not its display text.
             get=> Wrapper.GetPropertyValue("NoLayout");
             set
             {
                 Wrapper.SetPropertyValue("NoLayout", value);
                 Wrapper.IsDirty = true;
             }
         }

        /// <summary>
        /// The string XML snapshot of the current state of the complete video wall.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string MonitorState => Wrapper.GetPropertyValue("MonitorState");


        /// <summary>
        ///  Sends list of 'cameras' content to be shown in the monitor specified
        /// </summary>
        /// <param name="cameraPaths">  List of folders, to where a path is to be defined and an ';' must be 
        /// included at the end
        /// For example:
        ///   "/ServerFolder[@ID='123']/CameraFolder[@ID='2332']/
        ///    CameraFolder[@ID='332']/Camera[@ID='333']/;/ServerFolder[@ID='17']/
        ///    CameraFolder[@ID='9']/Camera[@ID='18']/;'
        /// </param>
        /// <param name="cameraGroupPaths"> List of folders, to where a path is to be defined and an ';' must be 
        /// included at the end
        /// For example:
        ///    "/CoverageGroupInstanceFolder[@ID='123']/CoverageGroupPositionFolder[@ID='2332']/
        ///     CoverageGroupFolder[@ID='332']/Camera[@ID='333']/;
        ///     /CoverageGroupInstanceFolder[@ID='17']/CoverageGroupPositionFolder[@ID='9']/
        ///     CoverageGroupFolder[@ID='18']/Camera[@ID='18']/;'
        /// </param> 
        /// <param name="beginPosition">
        /// Where in the list of items should the applying of the new Cameras content start.
        ///  Value 0 means replace all items in list.
        /// </param>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ApplyCameras(string cameraPaths, string cameraGroupPaths,
            int beginPosition)
        {
            ConfigurationApiItemWrapper wrapper;
            ServerTask returnTask;
            try
            {
                // The first ExecuteMethod call returns an item for the ApplyCameras method itself.
                // The parameters are set on that item, and the second ExecuteMethod call on it is
                // the one whose result becomes the task. Keep the property writes between the two
                // calls, or the call runs without them.
                wrapper = Wrapper.ExecuteMethod("ApplyCameras");
                wrapper.SetProperty("CameraPaths", cameraPaths);
                wrapper.SetProperty("CameraGroupPaths", cameraGroupPaths);
                // BeginPosition is sent as invariant-culture text. A value of 0 means all items
                // are replaced.
                wrapper.SetProperty("BeginPosition", beginPosition.ToString(CultureInfo.InvariantCulture));
                returnTask = new ServerTask(wrapper.ExecuteMethod("ApplyCameras"));
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyCameras':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Provides a strongly typed version of the method
        /// </summary>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ApplyCamerasServerTask ApplyCameras()
        {
            ConfigurationApiItemWrapper wrapper;
            ApplyCamerasServerTask returnTask;
            try
            {
                // Unlike the overload with parameters, this one runs nothing. It returns a task
                // bound to the method item, so the caller can set CameraPaths, CameraGroupPaths
                // and BeginPosition and then call Execute.
                wrapper = Wrapper.ExecuteMethod("ApplyCameras");
                returnTask = new ApplyCamerasServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyCameras':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        ///  Sends list of 'cameras' content to be shown in the monitor specified
        /// </summary>
        /// <param name="cameraPaths">  List of folders, to where a path is to be defined and an ';' must be 
        /// included at the end
        /// For example:
        ///   "/ServerFolder[@ID='123']/CameraFolder[@ID='2332']/
        ///    CameraFolder[@ID='332']/Camera[@ID='333']/;/ServerFolder[@ID='17']/
        ///    CameraFolder[@ID='9']/Camera[@ID='18']/;'
        /// </param>
        /// <param name="cameraGroupPaths"> List of folders, to where a path is to be defined and an ';' must be 
        /// included at the end
        /// For example:
        ///    "/CoverageGroupInstanceFolder[@ID='123']/CoverageGroupPositionFolder[@ID='2332']/
        ///     CoverageGroupFolder[@ID='332']/Camera[@ID='333']/;
        ///     /CoverageGroupInstanceFolder[@ID='17']/CoverageGroupPositionFolder[@ID='9']/
        ///     CoverageGroupFolder[@ID='18']/Camera[@ID='18']/;'
        /// </param> 
        /// <param name="beginPosition">
        /// Where in the list of items should the applying of the new Cameras content start.
        ///  Value 0 means replace all items in list.
        /// </param>
        /// <param name="layoutPath">The XML path of the Layout object to apply. For example: "/LayoutFolder[@ID='410']/Layout[@ID='165']".</param>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ApplyCamerasAndLayout(string cameraPaths, string cameraGroupPaths,
            int beginPosition, string layoutPath)
        {
            ConfigurationApiItemWrapper wrapper;
            ServerTask returnTask;
            try
            {
                // The same two-step pattern is used here: parameters go on the method item, and
                // the second call runs it. LayoutPath is set in addition to the camera parameters.
                wrapper = Wrapper.ExecuteMethod("ApplyCamerasAndLayout");
                wrapper.SetProperty("CameraPaths", cameraPaths);
                wrapper.SetProperty("CameraGroupPaths", cameraGroupPaths);
                wrapper.SetProperty("BeginPosition", beginPosition.ToString(CultureInfo.InvariantCulture));
                wrapper.SetProperty("LayoutPath", layoutPath);
                returnTask = new ServerTask(wrapper.ExecuteMethod("ApplyCamerasAndLayout"));
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyCamerasAndLayout':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Provides a strongly typed version of the method
        /// </summary>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ApplyCamerasAndLayoutServerTask ApplyCamerasAndLayout()
        {
            ConfigurationApiItemWrapper wrapper;
            ApplyCamerasAndLayoutServerTask returnTask;
            try
            {
                // This returns an unexecuted task. The caller fills CameraPaths, CameraGroupPaths,
                // BeginPosition and LayoutPath and then calls Execute.
                wrapper = Wrapper.ExecuteMethod("ApplyCamerasAndLayout");
                returnTask = new ApplyCamerasAndLayoutServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyCamerasAndLayout':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Removes specific 'cameras' content being shown in the monitor specified
        /// </summary>
        /// <param name="cameraPaths">  List of folders, to where a path is to be defined and an ';' must be 
        /// included at the end
        /// For example:
        ///   "/ServerFolder[@ID='123']/CameraFolder[@ID='2332']/
        ///    CameraFolder[@ID='332']/Camera[@ID='333']/;/ServerFolder[@ID='17']/
        ///    CameraFolder[@ID='9']/Camera[@ID='18']/;'
        /// </param>
        /// <param name="cameraGroupPaths"> List of folders, to where a path is to be defined and an ';' must be 
        /// included at the end
        /// For example:
        ///    "/CoverageGroupInstanceFolder[@ID='123']/CoverageGroupPositionFolder[@ID='2332']/
        ///     CoverageGroupFolder[@ID='332']/Camera[@ID='333']/;
        ///     /CoverageGroupInstanceFolder[@ID='17']/CoverageGroupPositionFolder[@ID='9']/
        ///     CoverageGroupFolder[@ID='18']/Camera[@ID='18']/;'
        /// </param> 
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>        
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask RemoveCameras(string cameraPaths, string cameraGroupPaths)
        {
            ConfigurationApiItemWrapper wrapper;
            ServerTask returnTask;
            try
            {
                // RemoveCameras takes no BeginPosition. Only the two path lists are set before it
                // runs.
                wrapper = Wrapper.ExecuteMethod("RemoveCameras");
                wrapper.SetProperty("CameraPaths", cameraPaths);
                wrapper.SetProperty("CameraGroupPaths", cameraGroupPaths);
                returnTask = new ServerTask(wrapper.ExecuteMethod("RemoveCameras"));
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'RemoveCameras':" + ex.Message);
                return null;
            }
            return returnTask;
        }

        /// <summary>
        /// Provides a strongly typed version of the method
        /// </summary>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>        
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public RemoveCamerasServerTask RemoveCameras()
        {
            ConfigurationApiItemWrapper wrapper;
            RemoveCamerasServerTask returnTask;
            try
            {
                // This returns an unexecuted task. The caller sets both path lists and then calls
                // Execute.
                wrapper = Wrapper.ExecuteMethod("RemoveCameras");
                returnTask = new RemoveCamerasServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'RemoveCameras':" + ex.Message);
                return null;
            }
            return returnTask;
        }

        /// <summary>
        /// Sends Smart Wall control 'viewItemsXml' XML content to be shown in the monitor specified (smart wall itself).
        /// </summary>
        /// <param name="viewItemsXml">  Smart wall control view items xml.
        /// </param>
        /// <param name="beginPosition">
        /// Where in the list of items should the applying of the new Cameras content start.
        ///  Value 0 means replace all items in list.
        /// </param>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>      
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ApplyViewItemsXml(string viewItemsXml,   int beginPosition)
        {
            ConfigurationApiItemWrapper wrapper;
            ServerTask returnTask;
            try
            {                
                // The view items XML is passed through as a string, unchanged.
                wrapper = Wrapper.ExecuteMethod("ApplyViewItemsXml");
                wrapper.SetProperty("ViewItemsXml", viewItemsXml);
                wrapper.SetProperty("BeginPosition", beginPosition.ToString(CultureInfo.InvariantCulture));
                returnTask = new ServerTask(wrapper.ExecuteMethod("ApplyViewItemsXml"));
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyViewItemsXml':" + ex.Message);
                return null;
            }
            return returnTask;
        }

        /// <summary>
        /// Provides a strongly typed version of the method
        /// </summary>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>      
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ApplyViewItemsXmlServerTask ApplyViewItemsXml()
        {
            ConfigurationApiItemWrapper wrapper;
            ApplyViewItemsXmlServerTask returnTask;
            try
            {                
                // This returns an unexecuted task. The caller sets ViewItemsXml and BeginPosition
                // and then calls Execute.
                wrapper = Wrapper.ExecuteMethod("ApplyViewItemsXml");
                returnTask = new ApplyViewItemsXmlServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyViewItemsXml':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Sends 'commando' XML content to be interpreted to the specified Monitor
        /// </summary>
        /// <param name="monitorState">The string XML snapshot to be used to update the Smart Wall.</param>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns> 
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ApplyMonitorState(string monitorState)
        {
            ConfigurationApiItemWrapper wrapper;
            ServerTask returnTask;
            try
            {
                // The state string is passed through unchanged. A value read from MonitorState can
                // be sent back here to restore that snapshot.
                wrapper = Wrapper.ExecuteMethod("ApplyMonitorState");
                wrapper.SetProperty("MonitorState", monitorState);
                returnTask = new ServerTask(wrapper.ExecuteMethod("ApplyMonitorState"));
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyMonitorState':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Provides a strongly typed version of the method
        /// </summary>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns> 
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]  
        public ApplyMonitorStateServerTask ApplyMonitorState()
        {
            ConfigurationApiItemWrapper wrapper;
            ApplyMonitorStateServerTask returnTask;
            try
            {
                // This returns an unexecuted task. The caller sets MonitorState and then calls
                // Execute.
                wrapper = Wrapper.ExecuteMethod("ApplyMonitorState");
                returnTask = new ApplyMonitorStateServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyMonitorState':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Sets a new layout for the Monitor with the XML path specified.
        /// </summary>
        /// <param name="layoutPath">The XML path of the Layout object to apply. For example: "/LayoutFolder[@ID='410']/Layout[@ID='165']".</param>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns> 
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ApplyLayout(string layoutPath)
        {
            ConfigurationApiItemWrapper wrapper;
            ServerTask returnTask;
            try
            {
                // Only LayoutPath is set before the method runs.
                wrapper = Wrapper.ExecuteMethod("ApplyLayout");
                wrapper.SetProperty("LayoutPath", layoutPath);
                returnTask = new ServerTask(wrapper.ExecuteMethod("ApplyLayout"));
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyLayout':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Provides a strongly typed version of the method
        /// </summary>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns> 
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ApplyLayoutServerTask ApplyLayout()
        {
            ConfigurationApiItemWrapper wrapper;
            ApplyLayoutServerTask returnTask;
            try
            {
                // This returns an unexecuted task. The caller sets LayoutPath and then calls
                // Execute.
                wrapper = Wrapper.ExecuteMethod("ApplyLayout");
                returnTask = new ApplyLayoutServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyLayout':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Shows a text message for the monitor specified. The monitor has a new layout with the current XML path specified.
        /// </summary>
        /// <param name="textMessage">The text to display on the Monitor.</param>
        /// <param name="beginPosition"> 
        /// Where in the list of items should the applying of the new Text content start.
        /// Value 0 means replace all items in list.
        /// </param>
        /// <param name="layoutPath">The XML path of the Layout object to apply. For example: "/LayoutFolder[@ID='410']/Layout[@ID='165']".</param>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>        
        [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
        public ServerTask ApplyTextAndLayout(string textMessage, int beginPosition, string layoutPath)
        {
            ConfigurationApiItemWrapper wrapper;
            ServerTask returnTask;
            try
            {
                // The text, the start position and the layout are all sent in one call.
                // BeginPosition 0 means all items are replaced.
                wrapper = Wrapper.ExecuteMethod("ApplyTextAndLayout");
                wrapper.SetProperty("TextMessage", textMessage);
                wrapper.SetProperty("BeginPosition", beginPosition.ToString(CultureInfo.InvariantCulture));
                wrapper.SetProperty("LayoutPath", layoutPath);
                returnTask = new ServerTask(wrapper.ExecuteMethod("ApplyTextAndLayout"));
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyTextAndLayout':" + ex.Message);
                return null;
            }
            return returnTask;
        }


        /// <summary>
        /// Provides a strongly typed version of the method
        /// </summary>
        /// <returns>A ServerTask that can be tracked to see when the command is done in the system.</returns>        
         [SuppressMessage("Microsoft.Naming", "CA1704: IdentifiersShouldBeSpelledCorrectly")]
         [SuppressMessage("Microsoft.Design", "CA1024: UsePropertiesWhereAppropriate")]
         public ApplyTextAndLayoutServerTask ApplyTextAndLayout()
        {
            ConfigurationApiItemWrapper wrapper;
            ApplyTextAndLayoutServerTask returnTask;
            try
            {
                // This returns an unexecuted task. Its type has no members for TextMessage,
                // BeginPosition or LayoutPath.
                wrapper = Wrapper.ExecuteMethod("ApplyTextAndLayout");
                returnTask = new ApplyTextAndLayoutServerTask(wrapper);
            }
            catch (ArgumentException ex)
            {
                // ignore exception as list doesn't contain this method
                EnvironmentManager.Instance.Log(false, "Monitor", "Unable to call method 'ApplyTextAndLayout':" + ex.Message);
                return null;
            }
            return returnTask;
        }
    }

    /// <summary>
    /// Apply cameras ServerTask.
    /// </summary>
   [ExcludeFromCodeCoverage]
    public class ApplyCamerasServerTask : ServerTask
    {
        internal ApplyCamerasServerTask(ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the ApplyCameras method again
        /// </summary>
        /// <returns>ServerTask.</returns>
        public ServerTask Execute()
        {
            // Each call runs the method again with whatever parameter values are currently set,
            // and returns a new task each time. Calling it repeatedly repeats the command.
            return new ServerTask(Wrapper.ExecuteMethod("ApplyCameras"));
        }


        /// <summary>
        /// List of folders, to where a path is to be defined and an ';' must be included at the end
        /// For example:
        ///   "/ServerFolder[@ID='123']/CameraFolder[@ID='2332']/
        ///    CameraFolder[@ID='332']/Camera[@ID='333']/;/ServerFolder[@ID='17']/
        ///    CameraFolder[@ID='9']/Camera[@ID='18']/;'
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA2227: CollectionPropertiesShouldBeReadOnly")]
        public Collection<string> CameraPaths
        {
            get
            {
                string val = Wrapper.GetPropertyValue("CameraPaths");
                // Splitting keeps empty entries, so the required trailing ';' yields an empty last
                // element. For example, "/A/;/B/;" reads back as three entries: "/A/", "/B/" and
                // "". A stored empty string reads back as one empty entry, not an empty
                // collection.
                var validTokens = val.Split(';');
                return new Collection<string>(validTokens);
            }
            set
            {
                // The collection is joined back into one separated string. Reading after writing
                // may therefore differ by an empty trailing entry, depending on how the join
                // treats the separator.
                Wrapper.SetPropertyValue("CameraPaths", ConfigurationApiUtil.ToSeparatorString(value));
                Wrapper.IsDirty = true;
            }
        }


        /// <summary>
        /// List of folders, to where a path is to be defined and an ';' must be included at the end
        /// For example:
        ///    "/CoverageGroupInstanceFolder[@ID='123']/CoverageGroupPositionFolder[@ID='2332']/
        ///     CoverageGroupFolder[@ID='332']/Camera[@ID='333']/;
        ///     /CoverageGroupInstanceFolder[@ID='17']/CoverageGroupPositionFolder[@ID='9']/
        ///     CoverageGroupFolder[@ID='18']/Camera[@ID='18']/;'
        /// </summary> 
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA2227: CollectionPropertiesShouldBeReadOnly")]
        public Collection<string> CameraGroupPaths
        {
            get
            {
                string val = Wrapper.GetPropertyValue("CameraGroupPaths");
                // The trailing ';' produces an empty last entry here as well.
                var validTokens = val.Split(';');
                return new Collection<string>(validTokens);
            }
            set
            {
                Wrapper.SetPropertyValue("CameraGroupPaths", ConfigurationApiUtil.ToSeparatorString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Where in the list of items should the applying of the new Cameras content start.
        ///  Value 0 means replace all items in list.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int BeginPosition
        {
             get
             {
                 string val = Wrapper.GetPropertyValue("BeginPosition");
                 int pos = 0;
                 // A missing or unparseable value reads as 0, which is the same as the "replace
                 // all items" position. The two cases cannot be told apart here.
                 if (int.TryParse(val, out pos))
                     return pos;
                 return 0;
             }
            set
            {
                // The value is written with the invariant culture so the server always receives
                // plain digits.
                Wrapper.SetPropertyValue("BeginPosition", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// Apply cameras and layout ServerTask.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ApplyCamerasAndLayoutServerTask : ServerTask
    {
        internal ApplyCamerasAndLayoutServerTask(ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the ApplyCamerasAndLayout method again
        /// </summary>
        /// <returns>ServerTask.</returns>
        public ServerTask Execute()
        {
            // Each call runs ApplyCamerasAndLayout again with the current parameter values and
            // returns a new task.
            return new ServerTask(Wrapper.ExecuteMethod("ApplyCamerasAndLayout"));
        }


        /// <summary>
        /// List of folders, to where a path is to be defined and an ';' must be included at the end
        /// For example:
        ///   "/ServerFolder[@ID='123']/CameraFolder[@ID='2332']/
        ///    CameraFolder[@ID='332']/Camera[@ID='333']/;/ServerFolder[@ID='17']/
        ///    CameraFolder[@ID='9']/Camera[@ID='18']/;'
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA2227: CollectionPropertiesShouldBeReadOnly")]
        public Collection<string> CameraPaths
        {
            get
            {
                string val = Wrapper.GetPropertyValue("CameraPaths");
                // The trailing ';' produces an empty last entry here as well.
                var validTokens = val.Split(';');
                return new Collection<string>(validTokens);
            }
            set
            {
                Wrapper.SetPropertyValue("CameraPaths", ConfigurationApiUtil.ToSeparatorString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// List of folders, to where a path is to be defined and an ';' must be included at the end
        /// For example:
        ///    "/CoverageGroupInstanceFolder[@ID='123']/CoverageGroupPositionFolder[@ID='2332']/
        ///     CoverageGroupFolder[@ID='332']/Camera[@ID='333']/;
        ///     /CoverageGroupInstanceFolder[@ID='17']/CoverageGroupPositionFolder[@ID='9']/
        ///     CoverageGroupFolder[@ID='18']/Camera[@ID='18']/;'
        /// </summary> 
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA2227: CollectionPropertiesShouldBeReadOnly")]
        public Collection<string> CameraGroupPaths
        {
            get
            {
                string val = Wrapper.GetPropertyValue("CameraGroupPaths");
                // The trailing ';' produces an empty last entry here as well.
                var validTokens = val.Split(';');
                return new Collection<string>(validTokens);
            }
            set
            {
                Wrapper.SetPropertyValue("CameraGroupPaths", ConfigurationApiUtil.ToSeparatorString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Where in the list of items should the applying of the new Cameras content start.
        ///  Value 0 means replace all items in list.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int BeginPosition
        {
            get
            {
                string val = Wrapper.GetPropertyValue("BeginPosition");
                int pos = 0;
                // An unparseable value reads as 0, the same as "replace all".
                if (int.TryParse(val, out pos))
                    return pos;
                return 0;
            }
            set
            {
                Wrapper.SetPropertyValue("BeginPosition", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Gets or sets the Layout path.
        /// </summary>
        /// <value>The Layout path. For example: "/LayoutFolder[@ID='410']/Layout[@ID='165']"</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string LayoutPath
        {
            get
            {
                return Wrapper.GetPropertyValue("LayoutPath");
            }
            set
            {
                Wrapper.SetPropertyValue("LayoutPath", value);
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// Remove cameras ServerTask.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class RemoveCamerasServerTask : ServerTask
    {
        internal RemoveCamerasServerTask(ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the RemoveCameras method again
        /// </summary>
        /// <returns>ServerTask.</returns>
        public ServerTask Execute()
        {
            // Each call runs RemoveCameras again with the current path lists.
            return new ServerTask(Wrapper.ExecuteMethod("RemoveCameras"));
        }


        /// <summary>
        /// List of folders, to where a path is to be defined and an ';' must be included at the end
        /// For example:
        ///   "/ServerFolder[@ID='123']/CameraFolder[@ID='2332']/
        ///    CameraFolder[@ID='332']/Camera[@ID='333']/;/ServerFolder[@ID='17']/
        ///    CameraFolder[@ID='9']/Camera[@ID='18']/;'
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA2227: CollectionPropertiesShouldBeReadOnly")]
        public Collection<string> CameraPaths
        {
            get
            {
                string val = Wrapper.GetPropertyValue("CameraPaths");
                // The trailing ';' produces an empty last entry here as well.
                var validTokens = val.Split(';');
                return new Collection<string>(validTokens);
            }
            set
            {
                Wrapper.SetPropertyValue("CameraPaths", ConfigurationApiUtil.ToSeparatorString(value));
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// List of folders, to where a path is to be defined and an ';' must be included at the end
        /// For example:
        ///    "/CoverageGroupInstanceFolder[@ID='123']/CoverageGroupPositionFolder[@ID='2332']/
        ///     CoverageGroupFolder[@ID='332']/Camera[@ID='333']/;
        ///     /CoverageGroupInstanceFolder[@ID='17']/CoverageGroupPositionFolder[@ID='9']/
        ///     CoverageGroupFolder[@ID='18']/Camera[@ID='18']/;'
        /// </summary> 
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        [SuppressMessage("Microsoft.Usage", "CA2227: CollectionPropertiesShouldBeReadOnly")]
        public Collection<string> CameraGroupPaths
        {
            get
            {
                string val = Wrapper.GetPropertyValue("CameraGroupPaths");
                // The trailing ';' produces an empty last entry here as well.
                var validTokens = val.Split(';');
                return new Collection<string>(validTokens);
            }
            set
            {
                Wrapper.SetPropertyValue("CameraGroupPaths", ConfigurationApiUtil.ToSeparatorString(value));
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// ApplyViewItemsXml ServerTask.
    /// </summary>
   [ExcludeFromCodeCoverage]
    public class ApplyViewItemsXmlServerTask : ServerTask
    {
        internal ApplyViewItemsXmlServerTask(ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the ApplyViewItemsXml method again
        /// </summary>
        /// <returns>ServerTask.</returns>
        public ServerTask Execute()
        {
            // Each call runs ApplyViewItemsXml again with the current XML and position.
            return new ServerTask(Wrapper.ExecuteMethod("ApplyViewItemsXml"));
        }

        /// <summary>
        /// Gets or sets Smart wall control view items XML string
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string ViewItemsXml
        {
            get
            {
                return Wrapper.GetPropertyValue("ViewItemsXml");
            }
            set
            {
                Wrapper.SetPropertyValue("ViewItemsXml", value);
                Wrapper.IsDirty = true;
            }
        }

        /// <summary>
        /// Where in the list of items should the applying of the new Cameras content start.
        ///  Value 0 means replace all items in list.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public int BeginPosition
        {
             get
             {
                 string val = Wrapper.GetPropertyValue("BeginPosition");
                 int pos = 0;
                 // An unparseable value reads as 0, the same as "replace all".
                 if (int.TryParse(val, out pos))
                     return pos;
                 return 0;
             }
            set
            {
                Wrapper.SetPropertyValue("BeginPosition", value.ToString(CultureInfo.InvariantCulture));
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// Apply monitor state ServerTask.
    /// </summary>
   [ExcludeFromCodeCoverage]
    public class ApplyMonitorStateServerTask : ServerTask
    {
        internal ApplyMonitorStateServerTask(ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the ApplyMonitorState method again
        /// </summary>
        /// <returns>ServerTask.</returns>
        public ServerTask Execute()
        {
            // Each call runs ApplyMonitorState again with the current state string.
            return new ServerTask(Wrapper.ExecuteMethod("ApplyMonitorState"));
        }


        /// <summary>
        /// Gets or sets the string XML snapshot to be used to update the Smart Wall.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string MonitorState
        {
            get
            {
                return Wrapper.GetPropertyValue("MonitorState");
            }
            set
            {
                Wrapper.SetPropertyValue("MonitorState", value);
                Wrapper.IsDirty = true;
            }
        }
    }

    /// <summary>
    /// ApplyLayout ServerTask.
    /// </summary>
   [ExcludeFromCodeCoverage]
    public class ApplyLayoutServerTask : ServerTask
    {
        internal ApplyLayoutServerTask(ConfigurationApiItemWrapper paramWrapper)
            : base(paramWrapper)
        {
        }

        /// <summary>
        /// Execute the ApplyLayout method again
        /// </summary>
        /// <returns>ServerTask.</returns>
        public ServerTask Execute()
        {
            // Each call runs ApplyLayout again with the current LayoutPath.
            return new ServerTask(Wrapper.ExecuteMethod("ApplyLayout"));
        }

        /// <summary>
        /// Gets or sets the Layout path.
        /// </summary>
        /// <value>The Layout path. For example: "/LayoutFolder[@ID='410']/Layout[@ID='165']"</value>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly")]
        public string LayoutPath
        {
            get
            {
                return Wrapper.GetPropertyValue("LayoutPath");
            }
            set
            {
                Wrapper.SetPropertyValue("LayoutPath", value);
                Wrapper.IsDirty = true;
            }
        }
    }
}
