/*
 * Delegate types for audio change notifications. Four carry AudioEventArgs: selection, cursor,
 * view start and zoom. Four carry plain EventArgs: audio change, playback start and stop, and
 * recording start.
 */
namespace AnnotationPro.Logic;

using System;

public delegate void AudioChangedHandler(Object sender, EventArgs e);
public delegate void AudioSelectionChangedHandler(Object sender, AudioEventArgs e);
public delegate void CursorPositionChangedHandler(object sender, AudioEventArgs e);
public delegate void PlaybackStartedHandler(Object sender, EventArgs e);
public delegate void PlaybackStoppedHandler(object sender, EventArgs e);
public delegate void RecordingStartedHandler(object sender, EventArgs e);
public delegate void StartViewPositionChangedHandler(object sender, AudioEventArgs e);
public delegate void ZoomFactorXChangedHandler(object sender, AudioEventArgs e);
