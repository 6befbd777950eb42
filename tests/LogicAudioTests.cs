/*
 * Tests audio loading, sound detection, pitch estimation, segmentation module settings and two
 * annotation edits. Most tests use LogicTestBase helpers to write a small 16-bit PCM WAV, often
 * filled by Tone, into the test's own temporary folder, open it in a new Audio, and check what the
 * audio code reports or produces. The segmentation module and annotation tests build their objects
 * in memory instead of starting from a WAV file.
 */
using System;
using System.IO;
using System.Linq;
using AnnotationPro.Linguistics.FundamentalFrequency;
using AnnotationPro.Logic;
using AnnotationPro.Logic.DetectSound;
using Xunit;

namespace AnnotationPro.Tests
{
    public class LogicAudioTests : LogicTestBase
    {
        [Fact]
        public void WaveOpensAndSavesEveryFrame()
        {
            // Eight interleaved samples over two channels make four frames: left is 11, 22, 33, 44
            // and right is -11, -22, -33, -44, so GetValue(3, 1) reads -44.
            string source = WriteWav("in.wav", 8000, 2, new short[] { 11, -11, 22, -22, 33, -33, 44, -44 });

            var audio = new Audio();
            Assert.True(audio.Open(source));
            // SamplesCount is expected to be 4 for eight stored values, so it counts frames rather
            // than single samples.
            Assert.Equal((8000, 2, 16, 4), (audio.Samplerate, audio.Channels, audio.BitsPerSample, audio.SamplesCount));
            Assert.Equal((11, -11, -44), (audio.GetValue(0, 0), audio.GetValue(0, 1), audio.GetValue(3, 1)));
            Assert.True(audio.Save(PathOf("out.wav")));
            // A canonical 44-byte-header file must come back byte for byte, so Save may not add,
            // drop or reorder any header field.
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(PathOf("out.wav")));
            // 30 minutes into 16-bit stereo audio, the frame's bits pass the int range but its bytes do not.
            audio.Wave.SetStreamPositionFromSample(30 * 60 * 44100);
            // 30 × 60 × 44100 is 79,380,000 frames; at 4 bytes each that is 317,520,000, while at
            // 32 bits each it would be 2,540,160,000, above 2,147,483,647.
            Assert.Equal(30 * 60 * 44100 * 4, audio.Wave.StreamPosition);
        }

        [Fact]
        public void AppendedSilenceKeepsTheWaveFormat()
        {
            var audio = new Audio();
            audio.Open(WriteWav("in.wav", 8000, 1, new short[] { 5, 6 }));

            // One second at 8000 Hz adds 8000 frames, so two samples become 8002 and the last
            // index, 8001, holds silence.
            audio.AppendSilence(1);
            Assert.Equal((8000, 1, 8002), (audio.Samplerate, audio.Channels, audio.SamplesCount));
            Assert.Equal((5, 6, 0), (audio.GetValue(0, 0), audio.GetValue(1, 0), audio.GetValue(8001, 0)));
        }

        [Fact]
        public void DetectSoundFindsTheToneWithPadding()
        {
            var audio = new Audio();
            // 2.5 s at 8000 Hz gives 20,000 samples, with a 200 Hz tone only from sample 4000 (0.5
            // s) up to sample 11,999 and zeros elsewhere.
            audio.Open(WriteWav("tone.wav", 8000, 1, Tone(8000, 2.5, 200, 0.5, 1.5, 10000)));

            SegmentObject sound = new DetectSoundService().DetectSound(new DetectSoundInput { Audio = audio }).Single();
            Assert.Equal("SOUND", sound.Label);
            // The tone covers samples 4000 to 12,000, so a Start near 3200 and an End near 12,800
            // mean about 800 samples (0.1 s) of padding on each side.
            Assert.InRange(sound.Start, 3195, 3205);
            Assert.InRange(sound.End, 12795, 12805);
        }

        [Fact]
        public void ProbabilisticYinEstimatesTheToneFrequency()
        {
            var audio = new Audio();
            // 0.5 s at 16000 Hz gives 8000 samples, all of them tone, so any window inside the
            // first 4000 samples holds a 200 Hz signal.
            audio.Open(WriteWav("tone.wav", 16000, 1, Tone(16000, 0.5, 200, 0, 0.5, 10000)));

            var windows = audio.GetWindows(0, 4000, 0, 40, 10, true);
            Assert.Equal(26, windows.Count);
            // A 200 Hz period at 16000 Hz is 80 samples, and the estimate must land within 1 Hz of
            // the true frequency.
            Assert.InRange(new ProbabilisticYinEstimator(16000).Estimate(windows[5]), 199, 201);
        }

        [Fact]
        public void SegmentationModuleConfigSavesAndLoads()
        {
            string moduleDir = PathOf("module");
            new SegmentationModuleObject
            {
                // SupportedModes and Values are filled by collection initializers, which add to
                // collections the new objects already hold.
                Name = "Aligner", Timeout = 5000, WordsExecuteCommand = "run.sh", SupportedModes = { SegmentationMode.Words },
                Param1 = new SegmentationParam { Param = "lang", Value = "pl", Values = { new SegmentatoionParamValue { Value = "pl", Name = "Polish" } } },
            }.Save(moduleDir);

            SegmentationModuleObject m = SegmentationModuleObject.Load(moduleDir);
            // ModulePath is not set before Save, so its value must come from the folder passed to
            // Load.
            Assert.Equal(("Aligner", 5000, "run.sh", moduleDir), (m.Name, m.Timeout, m.WordsExecuteCommand, m.ModulePath));
            Assert.True(m.SupportsMode(SegmentationMode.Words));
            Assert.False(m.SupportsMode(SegmentationMode.Phonemes));
            Assert.Equal("Polish", m.Param1.Values.Single().Name);
            // The supported mode is written by its name in quotes, not as a number.
            Assert.Contains("\"Words\"", File.ReadAllText(Path.Combine(moduleDir, "config.json")));

            Directory.CreateDirectory(PathOf("empty"));
            // Loading from a folder without config.json throws a FormatException whose message
            // names that file.
            Assert.Contains("config.json", Assert.Throws<FormatException>(() => SegmentationModuleObject.Load(PathOf("empty"))).Message);
        }

        [Fact]
        public void AutoGroupJoinsOnlySegmentsWithTheSameStartAndEnd()
        {
            // A and B both cover 0 to 100, while C starts at the same point but lasts only 50.
            Annotation a = NewAnnotation(16000, ("A", 0, 100, "a"), ("B", 0, 100, "b"), ("C", 0, 50, "c"));
            a.AutoGroup(a.Layers);

            string[] groups = a.Layers.Select(l => l.Segments[0].Group).ToArray();
            // Joined segments share one non-empty group name, and a segment with no match keeps
            // the empty group.
            Assert.NotEqual("", groups[0]);
            Assert.Equal(groups[0], groups[1]);
            Assert.Equal("", groups[2]);
            a.Close();
        }

        [Fact]
        public void DeleteSegmentMarksTheAnnotationModified()
        {
            Annotation a = NewAnnotation(16000, ("A", 0, 100, "a"));
            // The flag is cleared first, so IsModified being true afterwards can only come from
            // DeleteSegment.
            a.SetModifiedSilent(false);
            a.DeleteSegment(a.Layers[0].Segments[0]);

            Assert.Empty(a.Layers[0].Segments);
            Assert.True(a.IsModified);
            a.Close();
        }
    }
}
