using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;

using VideoOS.Platform;
using VideoOS.Platform.Data;
using VideoOS.Platform.SDK;
using VideoOS.Platform.SDK.Platform;
using VideoOS.Platform.Login;
using VideoOS.Platform.ConfigurationItems;
using VideoOS.ConfigurationAPI;
using ConfigurationItem = VideoOS.ConfigurationAPI.ConfigurationItem;
using Property = VideoOS.ConfigurationAPI.Property;

namespace GarvaNia
{
    class Program
    {
        public static ConfigApiClient client = new ConfigApiClient();

        public static List<ConfigurationItem> item = new List<ConfigurationItem>();
        static ConfigurationItem[] hardware;
        enum Authorizationmodes
        {
            /// <summary>
            /// Default Windows
            /// </summary>
            DefaultWindows,
            /// <summary>
            /// Windows
            /// </summary>
            Windows,
            /// <summary>
            /// Basic
            /// </summary>
            Basic
        }
        static Authorizationmodes _auth;
        static Dictionary<string, ConfigurationItem> ips = new Dictionary<string, ConfigurationItem>();

        static string _url = serverAddress;
        static string serverAddress = null;
        static string _user = "username";
        static string _pass = "password";

        static string option = null;


        static void Main(string[] args)
        {
            VideoOS.Platform.SDK.Environment.Initialize();

            if (args.Length == 5)
            {
                _url = args[0];
                if (!_url.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase))
                    _url = "http://" + _url;
                string authMode = args[1];
                if (authMode.StartsWith("B", StringComparison.InvariantCultureIgnoreCase))
                    _auth = Authorizationmodes.Basic;
                if (authMode.StartsWith("W", StringComparison.InvariantCultureIgnoreCase))
                    _auth = Authorizationmodes.Windows;
                if (authMode.StartsWith("D", StringComparison.InvariantCultureIgnoreCase))
                    _auth = Authorizationmodes.DefaultWindows;
                _user = args[2];
                _pass = args[3];
            }
            else if (args.Length == 3)
            {
                _url = args[0];
                if (!_url.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase))
                    _url = "http://" + _url;
                string authMode = args[1];
                if (authMode.StartsWith("D", StringComparison.InvariantCultureIgnoreCase))
                    _auth = Authorizationmodes.DefaultWindows;
            }
            else
            {
                // Taking the option from user input
                Console.WriteLine("Select below option - ");
                Console.WriteLine("1. Change camera password");
                Console.WriteLine("2. List of Passwords");
                Console.WriteLine("3. Enable/Disable camera recording");
                option = Console.ReadLine();
                switch (option)
                {
                    case "1":
                    case "2":
                        GetLoginParams();
                        break;
                    case "3":
                        CameraRecord();
                        Console.ReadKey();
                        System.Environment.Exit(0);
                        break;
                }
            }
            if (LoginUsingCurrentCredentials())
            {
                if ("1".Equals(option))
                {
                    ChangeCameraPassword();
                }
                else if ("2".Equals(option))
                {
                    GetListOfPasswords();
                }
            }
            Console.ReadKey();
            System.Environment.Exit(0);
        }

        
        static void GetLoginParams()
        {
            // Taking XProtect Server address, authentication methods and credentials if authentication method is not Windows Default
            Console.Write("XProtect server address- ");
            serverAddress = Console.ReadLine();
            if (!serverAddress.StartsWith("http://", StringComparison.InvariantCultureIgnoreCase))
                serverAddress = "http://" + serverAddress;
            Console.Write("Authentication- Windows Default or Basic (D/B) ");
            string authMode = Console.ReadLine().ToUpper();
            if (authMode != null)
            {
                _auth = Authorizationmodes.DefaultWindows;
                if (authMode.StartsWith("W", StringComparison.InvariantCultureIgnoreCase))
                    _auth = Authorizationmodes.Windows;
                if (authMode.StartsWith("B", StringComparison.InvariantCultureIgnoreCase))
                    _auth = Authorizationmodes.Basic;
            }
            if (_auth != Authorizationmodes.DefaultWindows)
            {
                Console.Write("Username: ");
                _user = Console.ReadLine();
                Console.Write("Password: ");
                _pass = Console.ReadLine();
            }
        }

        
        static bool LoginUsingCurrentCredentials()
        {
            Uri uri = new UriBuilder(serverAddress ?? _url).Uri;
            // Login using current credentials
            NetworkCredential nc;
            switch (_auth)
            {
                case Authorizationmodes.DefaultWindows:
                    nc = CredentialCache.DefaultNetworkCredentials as NetworkCredential;
                    VideoOS.Platform.SDK.Environment.AddServer(uri, nc, false);
                    break;
                case Authorizationmodes.Windows:
                    nc = new NetworkCredential(_user, _pass);
                    VideoOS.Platform.SDK.Environment.AddServer(uri, nc, false);
                    break;
                case Authorizationmodes.Basic:
                    CredentialCache cc = Util.BuildCredentialCache(uri, _user, _pass, "Basic");
                    VideoOS.Platform.SDK.Environment.AddServer(uri, cc, false);
                    break;
            }
            try
            {
                VideoOS.Platform.SDK.Environment.Login(uri, false);
            }
            catch (ServerNotFoundMIPException de)
            {
                Console.WriteLine("Server not found: " + de.Message);
                VideoOS.Platform.SDK.Environment.RemoveServer(uri);
                return false;
            }
            catch (InvalidCredentialsMIPException ci)
            {
                Console.WriteLine("Invalid credentials for: " + ci.Message);
                VideoOS.Platform.SDK.Environment.RemoveServer(uri);
                return false;
            }
            catch (Exception)
            {
                Console.WriteLine("Internal error connecting to: " + uri.DnsSafeHost);
                VideoOS.Platform.SDK.Environment.RemoveServer(uri);
                return false;
            }
            Console.WriteLine("Login succeeded.");
            return true;
        }

        public static void CameraRecord()
        {
            try
            {
                Console.Write("Enter the IP address & port for an XProtect VMS: ");
                string ipAddress = Console.ReadLine();
                string[] strUserInput = ipAddress.Split(':');
                client.ServerAddress = strUserInput[0];
                client.Serverport = int.Parse(strUserInput[1]);
                client.Initialize();
                if (client.Connected)
                {
                    var service = client.getService();
                    item = client.GetTopForItemType("/");
                    /* Looping the ips collection and to add to the dictionary collection
                     * to compare with user input ip address. The user input ip address is compared with dictionary Key
                     */

                    foreach (var cam in item)
                    {
                        var hs = client.GetChildItems(cam.Path);
                        foreach (var hw in hs)
                        {
                            hardware = client.GetChildItems(hw.Path);

                            foreach (var device in hardware)
                            {
                                Property add = device.Properties.FirstOrDefault(p => p.Key == "Address");
                                if (add != null)
                                {
                                    string v = add.Value.Replace("http://", "").Replace("/", "");
                                    ips.Add(v, device);
                                }
                            }
                        }
                    }

                    // Taking camera IPaddress from user intput
                    Console.Write("\nEnter the camera ip address: ");
                    string camAddress = Console.ReadLine();

                    foreach (KeyValuePair<string, ConfigurationItem> kvp in ips)
                    {
                        // client.GetChildItems(kvp.Value.Path) used to get 1st level child items of the hardware and assigning to childItems collection
                        var childItems = client.GetChildItems(kvp.Value.Path);
                        if (camAddress.Equals(kvp.Key))
                        {
                            // Checking user input ip address matches with KeyValuePair Key
                            foreach (var hard in childItems)
                            {
                                // client.GetChildItems(hard.Path) used to get 2nd level child items of the hardware
                                var grandChildItems = client.GetChildItems(hard.Path);
                                foreach (var cameras in grandChildItems)
                                {
                                    ConfigurationItem hardChildItem = cameras;
                                    if (hardChildItem.ItemType == "Camera")
                                    {
                                        EnableDisableCamera(hardChildItem, camAddress);
                                    }
                                }
                            }
                        }
                        else if (!ips.Keys.Contains(camAddress))
                        {
                            // Checking user input ip address is not matching any of the KeyValuePair Key
                            Console.WriteLine("Camera does not exists");
                            return;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        public static void EnableDisableCamera(ConfigurationItem cam, String UserInputIp)
        {
            /* This method is used to get response from user input and to
             * enable/disable recording based on the response from 
             * user input
             */
            Property rec = cam.Properties.FirstOrDefault(p => p.Key == "RecordingEnabled");
            Console.Write("Current recording status of " + cam.DisplayName + " is - "
                            + rec.Value);
            Console.Write("\nEnter start/stop to enable/disable camera recording: ");
            var result1 = Console.ReadLine();
            if (result1 == "start")
            {
                rec.Value = "True";
                try
                {
                    var resultSettable = client.ValidateItem(cam);


                    if (resultSettable.ValidatedOk)
                    {
                        var itemPath = cam.Path;
                        cam = client.SetItem(cam).ResultItem;
                        if (cam == null) cam = client.GetItem(itemPath);

                    }
                }
                catch (Exception e)
                {
                    Console.Write(e.Message);
                }
            }
            else if (result1 == "stop")
            {
                rec.Value = "False";
                try
                {
                    var resultSettable = client.ValidateItem(cam);
                    if (resultSettable.ValidatedOk)
                    {
                        var itemPath = cam.Path;
                        cam = client.SetItem(cam).ResultItem;
                        if (cam == null) cam = client.GetItem(itemPath);

                    }
                }
                catch (Exception e)
                {
                    Console.Write(e.Message);
                }
            }
        }



        public static void GetListOfPasswords()
        {
            ManagementServer ms = new ManagementServer(EnvironmentManager.Instance.MasterSite);
            ServerId recServerId = ms.CameraGroupFolder.ServerId;

            ICollection<CameraGroup> cameraGroups = ms.CameraGroupFolder.CameraGroups;
            ICollection<Camera> cameras = null;
            List<Camera> listcamera = null;
            Hardware hardware = null;
            foreach (CameraGroup cameraGroup in cameraGroups)
            {
                cameras = cameraGroup.CameraFolder.Cameras;
                listcamera = new List<Camera>(cameras);
                foreach (Camera cam in new List<Camera>(listcamera))
                {
                    hardware = new Hardware(recServerId, cam.ParentItemPath);
                    ServerTask serverTask = hardware.ReadPasswordHardware();
                    string hardwarePassword = serverTask.GetProperty("Password");
                    string v = hardware.Address.Replace("http://", "").Replace("/", "");
                    string userName = hardware.UserName;
                    try
                    {
                        Console.WriteLine("<ipaddress>" + v + "</ipaddress>" +
                            "<username>" + userName + "</username>" +
                            "<password>" + hardwarePassword + "</password>");
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        public static void ChangeCameraPassword()
        {
            ManagementServer ms = new ManagementServer(EnvironmentManager.Instance.MasterSite);
            ServerId recServerId = ms.CameraGroupFolder.ServerId;

            ICollection<CameraGroup> cameraGroups = ms.CameraGroupFolder.CameraGroups;
            Dictionary<string, Hardware> ips = new Dictionary<string, Hardware>();
            ICollection<Camera> cameras = null;
            List<Camera> listcamera = null;
            Hardware hardware = null;
            foreach (CameraGroup cameraGroup in cameraGroups)
            {
                cameras = cameraGroup.CameraFolder.Cameras;
                listcamera = new List<Camera>(cameras);
                foreach (Camera cam in new List<Camera>(listcamera))
                {
                    hardware = new Hardware(recServerId, cam.ParentItemPath);
                    string v = hardware.Address.Replace("http://", "").Replace("/", "");

                    try
                    {
                        ips.Add(v, hardware);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Taking camera IPaddress from user intput
            Console.Write("\nEnter the camera ip address: ");
            string camAddress = Console.ReadLine();

            foreach (KeyValuePair<string, Hardware> kvp in ips)
            {
                try
                {
                    if (ips.ContainsKey(camAddress))
                    {
                        // Checking user input ip address matches with KeyValuePair Key
                        if (camAddress.Equals(kvp.Key))
                        {
                            Hardware hw = ips[kvp.Key];
                            // Reading password from the hardware
                            ServerTask serverTask = hw.ReadPasswordHardware();
                            string currentPassword = serverTask.GetProperty("Password");

                            // User input for new camera password
                            Console.WriteLine("Current password " + currentPassword);
                            Console.Write("\nChange password: ");
                            string pass1 = Console.ReadLine();

                            // Writing new password to the hardware
                            serverTask = hw.ChangePasswordHardware(pass1);
                            serverTask.ValidateItem();
                            serverTask.SetProperty("Password", pass1);

                            string newPassword = serverTask.GetProperty("Password");
                            Console.WriteLine("New password " + newPassword);
                        }
                    }
                    else
                    {
                        throw new System.ArgumentException("Invalid ipaddress input");
                    }
                }
                catch (System.ArgumentException ex)
                {
                    Console.WriteLine("Invalid ipAddress input", ex);
                    break;
                }
            }
        }
    }
}
