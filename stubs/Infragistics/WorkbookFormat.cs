// Stand-in for Infragistics.Excel (Infragistics NetAdvantage): the workbook format the
// GarneTec export asks for.
namespace Infragistics.Excel
{
    public enum WorkbookFormat
    {
        Excel97To2003
    }
}
