/*
 * Runs an ordered list of named filters over one bitmap in place. The constructor registers the
 * five known filters with FilterFactory, which ignores repeat registrations. AddFilterToPipeline
 * queues name and parameter pairs. ProcessPipeline applies them in that order, with a fresh filter
 * instance for each step.
 */
namespace DicomPrintServer
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Dicom.Debug;

    public class FilterProcessor
    {
        readonly List<Tuple<string, double>> _pipeline = new List<Tuple<string, double>>();

        public FilterProcessor()
        {
            FilterFactory.RegisterFilter(BrightnessFilter.FilterName, typeof(BrightnessFilter));
            FilterFactory.RegisterFilter(ContrastFilter.FilterName, typeof(ContrastFilter));
            FilterFactory.RegisterFilter(GammaFilter.FilterName, typeof(GammaFilter));
            FilterFactory.RegisterFilter(SmoothingFilter.FilterName, typeof(SmoothingFilter));
            FilterFactory.RegisterFilter(MedianFilter.FilterName, typeof(MedianFilter));
        }

        public int FilterCount { get { return _pipeline.Count; } }

        public void AddFilterToPipeline(string name, double parameter)
        {
            _pipeline.Add(new Tuple<string, double>(name, parameter));
        }

        public void ProcessPipeline(Bitmap bitmap)
        {
            foreach (Tuple<string, double> filter in _pipeline)
            {
                try
                {
                    // Each filter works on the output of the one before it, so the order of
                    // AddFilterToPipeline calls changes the result.
                    FilterFactory.FactoryFilter(filter.Item1).Filter(bitmap, filter.Item2);
                }
                catch (Exception e)
                {
                    // An unknown name or an unsupported pixel format only skips that step; later
                    // filters still run and no error reaches the caller.
                    Log.Error("Filtering Error: " + e.Message);
                }
            }
        }
    }
}
