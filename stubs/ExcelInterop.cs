// Stand-in for the spreadsheet program's interop assembly, which no registry here serves. Only
// the namespace is declared, for the using directives of WizardConfigurations; no member of it
// is used.
namespace Microsoft.Office.Interop.Excel
{
}
