// Stand-in for Office's shared library (Microsoft.Office.Core): custom XML parts over System.Xml,
// the folder picker over WinForms' FolderBrowserDialog, and the enums the add-in uses. No COM here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Office.Core
{
    public interface _IMsoDispObj
    {
    }

    public enum MsoShapeType
    {
        msoShapeTypeMixed = -2,
        msoAutoShape = 1,
        msoGroup = 6,
        msoPicture = 13,
        msoPlaceholder = 14,
        msoTextBox = 17,
    }

    /// <summary>The workbook's custom XML parts.</summary>
    public class CustomXMLParts : _CustomXMLParts
    {
        private readonly List<CustomXMLPart> parts = new List<CustomXMLPart>();

        /// <summary>
        /// SchemaCollection is ignored here, whereas Office validates the part against it.
        /// </summary>
        public CustomXMLPart Add(string XML = "", object SchemaCollection = null)
        {
            var document = new XmlDocument();
            if (!string.IsNullOrEmpty(XML))
            {
                document.LoadXml(XML);
            }
            var part = new CustomXMLPart(document);
            parts.Add(part);
            return part;
        }

        public IEnumerator GetEnumerator() => parts.GetEnumerator();
    }

    public class CustomXMLPart
    {
        private readonly XmlDocument document;

        internal CustomXMLPart(XmlDocument document) => this.document = document;

        /// <summary>
        /// The XPath runs with no namespace mappings, so a prefixed path throws here, whereas
        /// Office resolves prefixes through the part's NamespaceManager.
        /// </summary>
        public CustomXMLNode SelectSingleNode(string XPath) => CustomXMLNode.Wrap(document.SelectSingleNode(XPath));
    }

    public class CustomXMLNode
    {
        private readonly XmlNode node;

        private CustomXMLNode(XmlNode node) => this.node = node;

        internal static CustomXMLNode Wrap(XmlNode node) => node == null ? null : new CustomXMLNode(node);

        public CustomXMLNodes ChildNodes => new NodeList(node.ChildNodes.Cast<XmlNode>().Select(Wrap).ToList());

        public CustomXMLNode LastChild => Wrap(node.LastChild);

        public string Text
        {
            get => node.InnerText;
            set => node.InnerText = value;
        }

        public CustomXMLNode SelectSingleNode(string XPath) => Wrap(node.SelectSingleNode(XPath));

        public void AppendChildNode(string Name = "", string NamespaceURI = "",
            MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, string NodeValue = "")
        {
            // Any node type but text becomes an element here; Office creates the node type asked
            // for.
            XmlNode child = NodeType == MsoCustomXMLNodeType.msoCustomXMLNodeText
                ? (XmlNode)node.OwnerDocument.CreateTextNode(NodeValue)
                : node.OwnerDocument.CreateElement(Name, NamespaceURI);
            if (NodeType != MsoCustomXMLNodeType.msoCustomXMLNodeText && !string.IsNullOrEmpty(NodeValue))
            {
                child.InnerText = NodeValue;
            }
            node.AppendChild(child);
        }

        public void Delete() => node.ParentNode.RemoveChild(node);

        private class NodeList : CustomXMLNodes
        {
            private readonly List<CustomXMLNode> nodes;

            public NodeList(List<CustomXMLNode> nodes) => this.nodes = nodes;

            public IEnumerator GetEnumerator() => nodes.GetEnumerator();
        }
    }

    /// <summary>msoFileDialogFolderPicker: WinForms' FolderBrowserDialog.</summary>
    public class FolderPickerDialog : FileDialog, FileDialogSelectedItems
    {
        private string selected;

        public string Title { get; set; }

        /// <summary>
        /// ButtonName is stored but not shown, whereas Office labels the dialog's action button
        /// with it.
        /// </summary>
        public string ButtonName { get; set; }

        public string InitialFileName { get; set; }

        public FileDialogSelectedItems SelectedItems => this;

        public string Item(int Index) => Index == 1 ? selected : null;

        string FileDialog.Item => selected;

        public int Show()
        {
            using (var dialog = new FolderBrowserDialog { Description = Title, SelectedPath = InitialFileName })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return 0;
                }
                selected = dialog.SelectedPath;
                return -1;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => new[] { selected }.GetEnumerator();
    }
}
