/*
 * Declares a report class and a nested table class, both with only empty constructors.
 */
using System.Windows.Forms;
namespace OBVIZA
{
    public class TechSpec_Report
    {
        public TechSpec_Report()
        {
        }

        class TECH_SPECDataTable
        {
            public TECH_SPECDataTable()
            {
            }
        }
    }
}
