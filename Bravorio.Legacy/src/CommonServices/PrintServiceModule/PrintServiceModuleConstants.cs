/*
 * Declares a class holding only an empty public constructor.
 */
using Bravorio.Legacy.CommonServices.PrintServiceModule.Reports;

namespace Bravorio.Legacy.CommonServices.PrintServiceModule
{
    public class PrintServiceModuleConstants
    {
        public PrintServiceModuleConstants()
        { }
    }
}
