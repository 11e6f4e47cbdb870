// The files of this part import this namespace but use nothing from it.
namespace Fendelor.Security.Utilities { }
