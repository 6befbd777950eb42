/*
 * Settings for sound detection: the audio, a volume threshold, and two duration thresholds in
 * seconds.
 */
using System;

namespace AnnotationPro.Logic.DetectSound;

public class DetectSoundInput
{
    public Audio Audio { get; set; }
    public Single SoundLevel { get; set; } = 0.02f;
    public Single SoundAfter { get; set; } = 0.3f;
    public Single SilenceAfter { get; set; } = 0.5f;
}
