// Stand-in for Aspose.Pdf.License (outside library, not served). No licence is shipped and none may be applied:
// SetLicense always refuses, by throwing as the library does when it cannot apply a licence.
using System;

namespace Aspose.Pdf
{
    public class License
    {
        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException("Cannot set license '" + licenseName
                + "': this stand-in for Aspose.Pdf accepts no licence.");
        }
    }
}
