// Namespaces that the program's files import but that hold none of the types they use.
namespace ATSIICore.Utilities.SheetHelpers
{
}
