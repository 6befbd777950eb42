/*
 * Reader for BVH files. Each Read call runs a new BvhProcessor with the stored options and sample
 * rate and returns its layers.
 */
using System;

namespace AnnotationPro.Logic.ImportExport.BVH;

public class BvhReader:ReaderBase
{
    private readonly BvhImportOptions options;

    public BvhReader(String filePath, BvhImportOptions options, Int32 samplerate) : base(filePath, samplerate)
    {
        this.options = options;
    }

    public override LayerCollection Read()
    {
        BvhProcessor bvhProcessor = new BvhProcessor(filePath, options, samplerate);
        
        return bvhProcessor.Process();
    }
}
