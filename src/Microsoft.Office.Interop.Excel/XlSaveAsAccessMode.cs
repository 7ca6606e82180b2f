/*
 * Gives the Excel save-as access mode enumeration one value, xlNoChange, equal to 1.
 */
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }
}
