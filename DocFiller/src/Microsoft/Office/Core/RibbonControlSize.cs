/*
 * Size of a ribbon control, passed to Office as an integer.
 */
namespace Microsoft.Office.Core
{
    [global::System.Runtime.InteropServices.TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.RibbonControlSize")]
    public enum RibbonControlSize
    {
        /// <summary>
        /// With no explicit values, Regular is 0 and Large is 1.
        /// </summary>
        RibbonControlSizeRegular,
        RibbonControlSizeLarge,
    }
}
