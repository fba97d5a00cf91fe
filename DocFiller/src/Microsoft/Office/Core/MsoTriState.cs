/*
 * The Office three-state flag used where COM expects more than a true/false bool.
 */
namespace Microsoft.Office.Core
{
    [global::System.Runtime.InteropServices.TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState
    {
        /// <summary>
        /// msoTrue is -1, the COM VARIANT_BOOL true, unlike msoCTrue (1).
        /// </summary>
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1,
        msoTriStateToggle = -3,
        msoTriStateMixed = -2,
    }
}
