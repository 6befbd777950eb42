/*
 * Scans the selected sample range, or the whole audio when the selection is empty, and returns
 * SOUND segments where the volume exceeds SoundLevel. A segment opens once loud samples have
 * continued for more than SoundAfter seconds. It closes once SilenceAfter seconds pass without a
 * loud sample. Each closed segment is padded by 0.1 s worth of samples at both ends.
 */
using System;

namespace AnnotationPro.Logic.DetectSound;

public class DetectSoundService
{
    public SegmentCollection DetectSound(DetectSoundInput input)
    {
        SegmentCollection segments = new SegmentCollection();
        Audio audio = input.Audio;

        Single soundLevel = input.SoundLevel;
        Single soundAfter = input.SoundAfter;
        Single silenceAfter = input.SilenceAfter;

        Single startOffset = 0;
        Single endOffset = audio.SamplesCount;

        if (audio.SelectionStart != audio.SelectionEnd)
        {
            startOffset = audio.SelectionStart;
            endOffset = audio.SelectionEnd;
        }
        
        SegmentObject segment = null;
        Single lastSound = -1, soundRunStart = -1;

        Single offset = 0.1f * audio.Samplerate;

        for (Int64 i = (Int64)startOffset; i < endOffset; i++)
        {
            // Volume is the absolute value of channel 0 divided by half of audio.Maximum, so it is
            // compared with SoundLevel on that scale.
            Single volume = (Single)Math.Abs(audio.GetValue((Int32)i, 0)) / (audio.Maximum / 2);
            if (volume > soundLevel)
            {
                lastSound = i;
                if (soundRunStart == -1)
                {
                    soundRunStart = i;
                }
                else
                {
                    // Short quiet gaps do not reset soundRunStart, so the run keeps counting. For
                    // example, at 48000 Hz and 0.3 s, it must span more than 14400 samples.
                    if ((i - soundRunStart) / audio.Samplerate > soundAfter)
                    {
                        if (segment == null)
                        {
                            segment = new SegmentObject(soundRunStart - offset, 1, "SOUND");
                        }
                    }
                }
            }
            else
            {
                // Before any loud sample, lastSound is -1, so this measures from the range start
                // plus one.
                if ((i - lastSound) / audio.Samplerate > silenceAfter)
                {
                    soundRunStart = -1;
                    if (segment != null)
                    {
                        segment.End = (lastSound + offset);
                        segments.Add(segment);
                        segment = null;
                    }
                }
            }
        }

        // A segment still open at the end of the range ends at endOffset, without padding.
        if (segment != null)
        {
            segment.End = endOffset;
            segments.Add(segment);
        }

        return segments;
    }
}
