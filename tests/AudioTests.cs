using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AnnotationPro.Logic;
using AnnotationPro.Shared;
using Xunit;

namespace AnnotationPro.Tests
{
    /// <summary>
    /// Playback, recording and conversion through Audio, on the sound device and ACM stand-ins
    /// (stubs/winmm, stubs/msacm32). Audio makes its WaveOut/WaveIn with window callbacks and runs a
    /// WinForms timer, as on the editor's UI thread, so each scenario runs with a synchronization
    /// context on the test's thread and pumps its messages while it waits.
    /// </summary>
    public class AudioTests : LogicTestBase
    {
        private const int Rate = 8000;

        /// <summary>
        /// Stands for the editor's WinForms context: what NAudio and Audio post comes back on this
        /// thread while it pumps. (Mono's WindowsFormsSynchronizationContext posts to the thread that
        /// first made a control, and each new control puts it back as the current context, so
        /// pumping sets this one again.)
        /// </summary>
        private sealed class UiContext : SynchronizationContext
        {
            private readonly ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>> posted = new ConcurrentQueue<KeyValuePair<SendOrPostCallback, object>>();

            public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));

            public void Pump()
            {
                SetSynchronizationContext(this);
                Application.DoEvents();
                while (posted.TryDequeue(out var p))
                {
                    SetSynchronizationContext(this);
                    p.Key(p.Value);
                }
                SetSynchronizationContext(this);
            }
        }

        private static UiContext ui;

        private static void WithUiContext(Action scenario)
        {
            SynchronizationContext runner = SynchronizationContext.Current;
            try
            {
                ui = new UiContext();
                SynchronizationContext.SetSynchronizationContext(ui);
                scenario();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(runner);
            }
        }

        private static void PumpUntil(Func<bool> done, int timeoutMs = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                ui.Pump();
                Thread.Sleep(5);
            }
        }

        /// <summary>A 16-bit mono file of a 440 Hz tone.</summary>
        private string ToneFile(double seconds) => WriteWav("tone.wav", Rate, 1, Tone(Rate, seconds, 440, 0, seconds, 16000));

        [Fact]
        public void PlaysSelectionToItsEndLoopsAndRewindsOnStop()
        {
            WithUiContext(() =>
            {
                var audio = new Audio();
                audio.Open(ToneFile(1));
                audio.SelectionStart = 1600;
                audio.SelectionEnd = 7200;
                var cursor = new List<float>();
                int started = 0, stopped = 0;
                audio.CursorPositionChanged += (s, e) => cursor.Add(e.CursorPosition);
                audio.PlaybackStarted += (s, e) => started++;
                audio.PlaybackStopped += (s, e) => stopped++;

                var watch = Stopwatch.StartNew();
                audio.Play();
                Assert.True(audio.IsPlaying);
                PumpUntil(() => stopped == 1);
                // The selection is 0.7 s; the device hands buffers back after their play time.
                Assert.True(watch.ElapsedMilliseconds >= 700, watch.ElapsedMilliseconds + " ms");
                Assert.False(audio.IsPlaying);
                var playing = cursor.Take(cursor.Count - 1).ToList();
                Assert.True(playing.Distinct().Count() >= 2);
                Assert.Equal(playing.OrderBy(c => c), playing);
                Assert.Equal(7200, playing.Max());
                Assert.Equal(1600, cursor.Last());

                audio.Loop = true;
                audio.Play();
                PumpUntil(() => started == 3);
                Assert.True(audio.IsPlaying);
                audio.Loop = false;
                audio.Stop();
                Assert.False(audio.IsPlaying);
                Assert.Equal(1600, cursor.Last());

                // Opening another file stops the playback of the one it replaces.
                audio.Play();
                audio.Open(ToneFile(1));
                Assert.False(audio.IsPlaying);
            });
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void PlaysWholeEightBitFileWhenNothingIsSelected()
        {
            WithUiContext(() =>
            {
                var audio = new Audio();
                audio.Open(ToneFile(0.5));
                audio.Convert(Rate, 8, 1);
                Assert.StartsWith("8 bit PCM", audio.WaveFormat);
                audio.SelectionStart = audio.SelectionEnd = 0;
                float last = 0;
                bool stopped = false;
                audio.CursorPositionChanged += (s, e) => last = Math.Max(last, e.CursorPosition);
                audio.PlaybackStopped += (s, e) => stopped = true;
                var watch = Stopwatch.StartNew();
                audio.Play();
                PumpUntil(() => stopped);
                Assert.True(watch.ElapsedMilliseconds >= 500, watch.ElapsedMilliseconds + " ms");
                Assert.Equal(audio.SamplesCount - 1, last, 1);
            });
        }

        /// <summary>
        /// In 8-bit audio, whose silence is 128: the recording is silence at the wave's own rate,
        /// and so is the audio that More Audio appends.
        /// </summary>
        [Fact]
        public void RecordsSilenceIntoTheEightBitWaveFromSelectionStart()
        {
            WithUiContext(() =>
            {
                var audio = new Audio();
                audio.Open(ToneFile(1));
                audio.Convert(Rate, 8, 1);
                audio.SelectionStart = 2000;
                float end = 0;
                bool stopped = false;
                audio.CursorPositionChanged += (s, e) => end = e.CursorPosition;
                audio.PlaybackStopped += (s, e) => stopped = true;

                audio.StartRecording(null);
                Assert.True(audio.IsRecording);
                PumpUntil(() => end >= 4000);
                audio.StopRecording();
                PumpUntil(() => stopped);

                Assert.False(audio.IsRecording);
                Assert.True(audio.IsModified);
                Assert.True(end < audio.SamplesCount);
                Assert.Contains(Enumerable.Range(1800, 200), i => audio.GetValue(i, 0) != 0);
                Assert.All(Enumerable.Range(2000, (int)end - 2000), i => Assert.Equal(0, audio.GetValue(i, 0)));
                Assert.Contains(Enumerable.Range((int)end, 200), i => audio.GetValue(i, 0) != 0);

                audio.AppendSilence(1);
                Assert.All(Enumerable.Range(Rate, Rate), i => Assert.Equal(0, audio.GetValue(i, 0)));
            });
        }

        [Fact]
        public void ConvertsRateBitsAndChannelsKeepingTheTone()
        {
            var audio = new Audio();
            audio.Open(ToneFile(0.5));
            audio.Convert(11025, 8, 2);

            Assert.True(audio.IsModified);
            Assert.Equal(11025, audio.Samplerate);
            Assert.Equal(8, audio.BitsPerSample);
            Assert.Equal(2, audio.Channels);
            Assert.InRange(audio.SamplesCount, 11025 / 2 - 4, 11025 / 2 + 4);
            // 8-bit stereo frames: count the left channel's upward crossings of the midpoint.
            byte[] data = audio.Wave.Data;
            int crossings = 0;
            for (int i = 2; i < data.Length; i += 2)
                if (data[i - 2] < 128 && data[i] >= 128) crossings++;
            Assert.InRange(crossings / 0.5, 430, 450);
            // The waveform reads 8-bit samples around zero.
            Assert.Equal(data[4] - 128, audio.GetValue(2, 0));
        }

        [Fact]
        public void CountsGdiObjects()
        {
            Assert.True(Utils.GetGDIObjectCount() > 0);
        }
    }
}
