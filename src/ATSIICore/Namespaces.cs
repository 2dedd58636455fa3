// Namespaces that the program's files import and that hold no type of their own yet.
namespace ATSIICore.Utilities.SheetHelpers
{
}
