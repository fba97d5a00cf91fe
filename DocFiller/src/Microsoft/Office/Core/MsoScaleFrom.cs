/*
 * Tells Office which point of a shape stays fixed when it is scaled.
 */
namespace Microsoft.Office.Core
{
    [global::System.Runtime.InteropServices.TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoScaleFrom")]
    public enum MsoScaleFrom
    {
        msoScaleFromTopLeft = 0,
        msoScaleFromMiddle = 1,
        msoScaleFromBottomRight = 2,
    }
}
