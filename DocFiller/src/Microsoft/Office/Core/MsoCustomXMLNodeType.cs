/*
 * Lists the kinds of node in an Office custom XML part, with integer values that Office relies on.
 */
namespace Microsoft.Office.Core
{
    [global::System.Runtime.InteropServices.TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoCustomXMLNodeType")]
    public enum MsoCustomXMLNodeType
    {
        msoCustomXMLNodeElement = 1,
        msoCustomXMLNodeAttribute = 2,
        msoCustomXMLNodeText = 3,
        msoCustomXMLNodeCData = 4,
        /// <summary>
        /// Values 5 and 6 have no name, so casting either of them gives an unnamed value.
        /// </summary>
        msoCustomXMLNodeProcessingInstruction = 7,
        msoCustomXMLNodeComment = 8,
        msoCustomXMLNodeDocument = 9,
    }
}
