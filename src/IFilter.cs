using System.Drawing;

namespace DicomPrintServer
{
    /// <summary>
    /// Image filter interface.
    /// </summary>
    public interface IFilter
    {
        /// <summary>
        /// Filter an image.
        /// </summary>
        /// <param name="bitmap">Bitmap.</param>
        /// <param name="parameter">The filter parameter.</param>
        void Filter(Bitmap bitmap, double parameter);
    }
}
