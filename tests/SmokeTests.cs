using System.IO;
using AnnotationPro.Logic;
using Xunit;

namespace AnnotationPro.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void AntRoundTrip()
        {
            var a = new Annotation();
            a.New();
            var layer = new LayerObject { Name = "L1" };
            layer.Segments.Add(new SegmentObject(100, 200, "hello") { Feature = "f" });
            a.Layers.Add(layer);
            string path = Path.Combine(Path.GetTempPath(), "smoke.ant");
            Assert.True(a.Save(path));
            var b = new Annotation();
            Assert.True(b.Open(path));
            Assert.Equal("hello", b.Layers[0].Segments[0].Label);
        }
    }
}
