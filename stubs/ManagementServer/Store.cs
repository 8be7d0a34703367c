// Stand-in of the management server (stubs/ManagementServer): the in-memory item store.
// It reads data.xml at start and keeps every change in memory while the stand-in runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VideoOS.ConfigurationApi.ClientService;

namespace StandIn.ManagementServer
{
    /// <summary>One configuration item: path, type, name, properties, children and methods.</summary>
    public class Node
    {
        public string Path, ItemType, DisplayName, ParentPath, Category = "Item";
        public readonly Dictionary<string, string> Properties = new Dictionary<string, string>();
        public readonly List<Node> Children = new List<Node>();
        public string[] MethodIds = new string[0];
        public string Password; // hardware only: read and written through the password tasks

        public ConfigurationItem ToItem()
        {
            return new ConfigurationItem
            {
                Path = Path,
                ParentPath = ParentPath,
                ItemType = ItemType,
                ItemCategory = Category,
                DisplayName = DisplayName,
                MethodIds = MethodIds,
                Children = new ConfigurationItem[0],
                ChildrenFilled = false,
                Properties = Properties.Select(p => new Property
                {
                    Key = p.Key,
                    DisplayName = p.Key,
                    Value = p.Value,
                    ValueType = p.Key == "RecordingEnabled" || p.Key == "Enabled" ? "Boolean" : "String",
                    IsSettable = p.Key != "Id",
                }).ToArray(),
            };
        }
    }

    /// <summary>The management server's items, its users and its login tokens.</summary>
    public class Store
    {
        private readonly Dictionary<string, Node> _nodes = new Dictionary<string, Node>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _users = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _tokens = new HashSet<string>();

        public readonly object Lock = new object();
        public Guid ServerId { get; private set; }
        public string ServerName { get; private set; }
        public string Version { get; private set; }

        public Store(string dataFile)
        {
            XElement ms = XDocument.Load(dataFile).Root;
            ServerId = new Guid((string)ms.Attribute("id"));
            ServerName = (string)ms.Attribute("name");
            Version = (string)ms.Attribute("version");
            foreach (XElement u in ms.Elements("user"))
                _users[(string)u.Attribute("name")] = (string)u.Attribute("password");

            Node root = Add(null, "/", "System", ServerName, null);
            root.Properties["Id"] = ServerId.ToString().ToUpperInvariant();
            Node recorders = Add(root, "/RecordingServerFolder", "RecordingServerFolder", "Recording servers", "Group");
            Node groups = Add(root, "/CameraGroupFolder", "CameraGroupFolder", "Camera groups", "Group");

            foreach (XElement rs in ms.Elements("recordingserver"))
            {
                Node r = AddItem(recorders, "RecordingServer", rs);
                r.Properties["HostName"] = (string)rs.Attribute("hostname");
                r.Properties["PortNumber"] = (string)rs.Attribute("port");
                Node hardwareFolder = Add(r, r.Path + "/HardwareFolder", "HardwareFolder", "Hardware", "Group");
                foreach (XElement hw in rs.Elements("hardware"))
                {
                    Node h = AddItem(hardwareFolder, "Hardware", hw);
                    h.Properties["Address"] = (string)hw.Attribute("address");
                    h.Properties["UserName"] = (string)hw.Attribute("username");
                    h.Properties["Enabled"] = "True";
                    h.Password = (string)hw.Attribute("password");
                    h.MethodIds = new[] { "ReadPasswordHardware", "ChangePasswordHardware" };
                    Node cameraFolder = Add(h, h.Path + "/CameraFolder", "CameraFolder", "Cameras", "Group");
                    foreach (XElement cam in hw.Elements("camera"))
                    {
                        Node c = AddItem(cameraFolder, "Camera", cam);
                        c.Properties["Enabled"] = "True";
                        c.Properties["RecordingEnabled"] = (string)cam.Attribute("recordingenabled");
                    }
                }
            }

            foreach (XElement cg in ms.Elements("cameragroup"))
            {
                Node g = AddItem(groups, "CameraGroup", cg);
                g.Properties["Description"] = "";
                // A group's camera folder lists the cameras themselves, which keep their hardware parent path.
                Node members = Add(g, g.Path + "/CameraFolder", "CameraFolder", "Cameras", "Group");
                foreach (XElement m in cg.Elements("member"))
                    members.Children.Add(Get("Camera[" + (string)m.Attribute("camera") + "]"));
            }
        }

        private Node AddItem(Node parent, string itemType, XElement e)
        {
            string id = ((string)e.Attribute("id")).ToUpperInvariant();
            Node n = Add(parent, itemType + "[" + id + "]", itemType, (string)e.Attribute("name"), "Item");
            n.Properties["Id"] = id;
            n.Properties["Name"] = n.DisplayName;
            return n;
        }

        private Node Add(Node parent, string path, string itemType, string name, string category)
        {
            var n = new Node { Path = path, ItemType = itemType, DisplayName = name, ParentPath = parent?.Path ?? "", Category = category ?? "Item" };
            _nodes[path] = n;
            parent?.Children.Add(n);
            return n;
        }

        /// <summary>The item at a path, or null.</summary>
        public Node Get(string path)
        {
            Node n;
            return path != null && _nodes.TryGetValue(path, out n) ? n : null;
        }

        /// <summary>True when the user (a "[BASIC]\" or other domain prefix is dropped) has that password.</summary>
        public bool CheckUser(string user, string password)
        {
            if (user == null)
                return false;
            user = user.Substring(user.LastIndexOf('\\') + 1);
            string pw;
            return _users.TryGetValue(user, out pw) && pw == password;
        }

        public string NewToken()
        {
            string token = "TOKEN#" + Guid.NewGuid() + "#" + ServerName;
            lock (_tokens)
                _tokens.Add(token);
            return token;
        }

        public bool IsToken(string token)
        {
            lock (_tokens)
                return token != null && _tokens.Contains(token);
        }

        public void DropToken(string token)
        {
            lock (_tokens)
                _tokens.Remove(token ?? "");
        }
    }
}
