/*
 * Holder for a view group's XML version, data version and XML node, copied field by field from an
 * IViewGroupData or constructed empty and filled through the setters.
 */
using VideoOS.Platform.SDK.Interface;

namespace VideoOS.Platform.SDK.Config.Svc
{
    public class ViewGroupData
    {
        public int XmlVersion { get; set; }
        public int DataVersion { get; set; }
        public System.Xml.XmlNode ViewGroupDataXml { get; set; }

        public ViewGroupData(IViewGroupData viewGroupData)
        {
            XmlVersion = viewGroupData.XmlVersion;
            DataVersion = viewGroupData.DataVersion;
            ViewGroupDataXml = viewGroupData.ViewGroupDataXml;
        }

        public ViewGroupData()
        {
        }
    }
}
