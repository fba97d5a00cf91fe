/*
 * Tells Office whether inserted pictures are compressed.
 */
namespace Microsoft.Office.Core
{
    [global::System.Runtime.InteropServices.TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoPictureCompress")]
    public enum MsoPictureCompress
    {
        /// <summary>
        /// -1 defers to the document's own setting.
        /// </summary>
        msoPictureCompressDocDefault = -1,
        msoPictureCompressFalse = 0,
        msoPictureCompressTrue = 1,
    }
}
