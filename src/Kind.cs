using System;
using System.Diagnostics.CodeAnalysis;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Util;
using VideoOS.Platform.Resources;
using System.Collections;

namespace VideoOS.Platform
{
    /// <summary>
    /// The kind is a unique ID of the type of an adapter/item.
    /// Theses Kind ids are defined in the development documentation and can be
    /// used to create new adapters that can be plugged into the XProtect system.
    /// </summary>
    public class Kind
    {
        /// <summary>
        /// Server Kind
        /// Created automatic when server is installed
        /// </summary>
        public static Guid Server = new Guid("3B25FE94-7C2F-499a-86DF-2FA68AA3E1B5");

        /// <summary>
        /// Trigger Alerts Kind - triggered from the Natural alert engine
        /// </summary>
        public static Guid Alert = new Guid("3F7F49E3-D027-450b-8BC5-590EC9AA5376");

        /// <summary>
        /// Video In Kind
        /// </summary>
        public static Guid Camera = new Guid("5135BA21-F1DC-4321-806A-6CE2017343C0");

        /// <summary>
        /// Audio Out Kind
        /// </summary>
        public static Guid Speaker = new Guid("B77D68FC-B231-441b-8EB5-901C89234111");

        /// <summary>
        /// Audio In Kind
        /// </summary>
        public static Guid Microphone = new Guid("DF6284F6-18EE-4506-B8C4-65B5F31A140C");

        /// <summary>
        /// Trigger Events In Kind
        /// </summary>
        public static Guid InputEvent = new Guid("5FC737A9-BBF6-4473-A421-7E8075D45D9C");

        /// <summary>
        /// Event Kind - User defined events created in the System Configator
        /// </summary>
        public static Guid TriggerEvent = new Guid("C9BDAC3F-41DC-4afa-B057-61767A3914B7");

        /// <summary>
        /// Output Events Kind - Output defined in the System Configurator
        /// </summary>
        public static Guid Output = new Guid("CBAAA726-A089-4db6-8F0D-48772E595B1B");

        /// <summary>
        /// Preset Events Kind
        /// </summary>
        public static Guid Preset = new Guid("083A635C-8412-4ea2-8DD9-9223FCA35AB6");

        /// <summary>
        /// Transact Events Kind
        /// </summary>
        public static Guid TransactSource = new Guid("9A1492D1-FCA0-44d7-BA9C-3699C99063A7");

        /// <summary>
        /// Folder Kind
        /// </summary>
        public static Guid Folder = new Guid("F0E91DE0-4E81-4f00-8BB6-B9C932D5B598");
      
        /// <summary>
        /// Matrix - Moving video to Matrix
        /// </summary>
        public static Guid Matrix = new Guid("B4F8C44A-84B4-4333-8B8D-4B621A149C0B");

        // View related

        /// <summary>
        /// Smart Client View Folder/Group Kind
        /// </summary>
        public static Guid View = new Guid("84ED10D8-D5BC-4785-9C8E-F84440218F24");

        /// <summary>
        /// Smart Client view items Kind
        /// </summary>
        public static Guid ViewItemInstance = new Guid("69B9A865-20B0-4FFD-85B7-B062FE54CD8C");

        /// <summary>
        /// Smart Client Window Kind
        /// </summary>
        public static Guid Window = new Guid("15DA80D4-7595-431f-9866-674D2B80ACC5");

        /// <summary>
        /// Screen Kind
        /// </summary>
        public static Guid Screen = new Guid("BBB64F9C-E3C7-41d4-A77E-D488390D7FCB");

        /// <summary>
        /// Role Kind
        /// </summary>
        public static Guid Role = new Guid("63F8BF0B-4185-4ae4-96B4-C46A2057A1FE");

        /// <summary>
        /// User Kind
        /// </summary>
        public static Guid User = new Guid("E18C7649-3D38-45dc-9CE1-B0DD06E77B24");

        // Smartwall Related
        /// <summary>
        /// Smart Clients Smart Wall Kind
        /// </summary>
        public static Guid SmartWall = new Guid("EBA9E28B-143C-42EA-8D5A-BB72781F5472");

        /// <summary>
        /// Smart Client Smart Wall preset Kind
        /// </summary>
        public static Guid SmartWallPreset = new Guid("F8C3FC22-3622-4C43-AC02-D06BC87638EA");

        /// <summary>
        /// Smart Client Smart Wall monitor Kind
        /// </summary>
        public static Guid SmartWallMonitor = new Guid("A4BB0877-1640-403F-B6E1-AA0B48383C92");

        // VideoWall related
        /// <summary>
        /// Video Wall Kind
        /// </summary>
        public static Guid VideoWall = new Guid("EBA9E28B-143C-42EA-8D5A-BB72781F5472");

        /// <summary>
        /// Video Wall preset Kind
        /// </summary>
        public static Guid VideoWallPreset = new Guid("F8C3FC22-3622-4C43-AC02-D06BC87638EA");

        /// <summary>
        /// Video Wall monitor Kind
        /// </summary>
        public static Guid VideoWallMonitor = new Guid("A4BB0877-1640-403F-B6E1-AA0B48383C92");


        // Plabback Related
        /// <summary>
        /// Playback controller
        /// </summary>
        public static Guid PlaybackController = new Guid("F618E8DA-E640-4646-9070-6BBC1277E533");

        /// <summary>
        /// WorkSpace
        /// </summary>
        public static Guid WorkSpace = new Guid("FCF7FDAF-BB7B-4569-B724-C6C2E35B7686");

        /// <summary>
        /// Time Profile
        /// </summary>
        public static Guid TimeProfile = new Guid("3d0d6636-7914-4431-9935-3b4ea5905018");

        /// <summary>
        /// Bookmark
        /// </summary>
        public static Guid Bookmark = new Guid("34A2E176-5666-4296-89E0-4DFCEEDA7DC0");

        /// <summary>
        /// Metadata
        /// </summary>
        public static Guid Metadata = new Guid("3C829278-37AE-4EE8-8C1D-D94412CEEB74");

        /// <summary>
        /// Hardware device
        /// </summary>
        public static Guid Hardware = new Guid("C9DDC944-FB27-4E34-88F8-76023FCC9CE9");


        /// <summary>
        /// Layout
        /// </summary>
        public static Guid Layout = new Guid("C20AB189-8568-4885-9CE0-41EFB153FEB0");

        /// <summary>
        /// LayoutGroup
        /// </summary>
        public static Guid LayoutGroup = new Guid("B301A435-1A25-41E3-86B4-4786D9D876CD");

        /// <summary>
        /// GisMapLocation
        /// </summary>
        public static Guid GisMapLocation = new Guid("47EE4E8B-E5A4-4C0B-9C99-B8031B3D118F");
		
        /// <summary>
        /// Table, where default category are stored. Keys is Guids, and values are Categories
        /// </summary>
        public static Hashtable DefaultTypeToCategoryTable = new Hashtable()
        {
            {Server, Category.Server},
            {Alert, Category.TriggerIn},
            {Camera, Category.VideoIn},
            {Speaker, Category.AudioOut},
            {Microphone, Category.AudioIn},
            {InputEvent, Category.TriggerIn},
            {TriggerEvent, Category.TriggerOut},
            {Folder, Category.Unknown},
            {Output, Category.TriggerOut},
            {Preset, Category.TriggerOut},
            {TransactSource, Category.Text},
            {Matrix, Category.TriggerOut},
            {View, Category.Layout},
            {ViewItemInstance, Category.Layout},
            {Window, Category.Layout},
            {Screen, Category.Layout},
            {VideoWall, Category.Layout},
            {VideoWallPreset, Category.Layout},
            {VideoWallMonitor, Category.Layout},
            {Role, Category.Unknown},
            {User, Category.Unknown},
            {WorkSpace, Category.Layout},
            {TimeProfile, Category.Unknown},
            {Bookmark, Category.Text},
            {Hardware, Category.Unknown},
            {Metadata, Category.Text},
            {Layout, Category.Layout},
            {LayoutGroup, Category.Layout},
            {GisMapLocation, Category.Unknown},
        };

        /// <summary>
        /// Table, where default type names are stored
        /// </summary>
        public static Hashtable DefaultTypeToNameTable = new Hashtable()
        {
            {Server, Strings.Server},
            {Alert, Strings.Alert},
            {Camera, Strings.Camera},
            {Speaker, Strings.Speaker},
            {Microphone, Strings.Microphone},
            {InputEvent, Strings.InputEvent},
            {TriggerEvent, Strings.Event},
            {Folder, Strings.SystemFolder},
            {Output, Strings.Output},
            {Preset, Strings.Preset},
            {TransactSource, Strings.Transact},
            {Matrix, Strings.Matrix},
            {View, Strings.SmartClientView},
            {ViewItemInstance, Strings.SmartClientViewItem},
            {Window, Strings.SmartClientWindow},
            {Screen, Strings.PhysicalScreen},
            {VideoWall, Strings.SmartWall},
            {VideoWallPreset, Strings.SmartwallPreset},
            {WorkSpace, Strings.WorkSpace},
            {TimeProfile, Strings.TimeProfile},
            {User, Strings.User},
            {Role, Strings.Role},
            {Bookmark, Strings.Bookmark},
            {Hardware, Strings.Hardware},
            {Metadata, Strings.Metadata},
            {Layout, Strings.Layout},
            {LayoutGroup, Strings.LayoutGroup},
            {VideoWallMonitor, Strings.Monitor},
            {GisMapLocation, Strings.GisMapLocation}

        };
    }
}
