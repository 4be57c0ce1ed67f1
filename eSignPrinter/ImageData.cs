using System.Collections.Generic;

namespace eSignPrinter
{
    /// <summary>
    /// The page images of one document of the print job, in page order, with the codes and
    /// revision dates read from their QR codes.
    /// </summary>
    public class ImageData
    {
        public string DocTitle { get; set; } = string.Empty;
        public List<string> ImagePaths { get; } = new List<string>();
        public List<string> DocCodes { get; } = new List<string>();
        public List<string> DocRevDates { get; } = new List<string>();
    }
}
