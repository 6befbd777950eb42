/*
 * Holds media for annotation. Video only tracks a file path and raises VideoChanged when it
 * changes, while VideoFileCollection lists named video files. Wave keeps PCM audio in memory as
 * format fields plus one interleaved byte array, parsed from and written back to a RIFF/WAVE file.
 * It edits, splits and windows samples, and feeds NAudio playback through Read, which advances
 * streamPosition until streamCustomStop. Open (when asked), LoadEmptyWave, Crop and AppendSilence
 * raise Changed, and Convert round-trips through temporary files and reloads without raising it.
 */
using AnnotationPro.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace AnnotationPro.Logic
{
    public class Video : System.ComponentModel.Component
    {
        private IContainer components;

        // Events 
        public event EventHandlers.ChangedHandler VideoChanged;

        // Properties
        [Category("Video")]
        [Description("Video file path (xxx.mp4)")]
        public string FilePath { get; private set; } = string.Empty;

        public Video()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding itself to the container means disposing the container also disposes this
        /// component.
        /// </summary>
        public Video(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Clears the path and notifies listeners; no file or player is touched here.
        /// </summary>
        public void Close()
        {
            FilePath = string.Empty;
            VideoChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only stores the path and raises VideoChanged; the file is not checked or read, and the
        /// result is always true.
        /// </summary>
        public bool Open(string filePath)
        {
            FilePath = filePath;
            VideoChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }

    public class VideoFileCollection : List<VideoFileObject>
    {
        /// <summary>
        /// Linear search that returns the first video with a matching Id, or null.
        /// </summary>
        public VideoFileObject FindById(Guid id)
        {
            foreach (var video in this)
            {
                if (video.Id == id)
                    return video;
            }
            return null;
        }

        /// <summary>
        /// Exact name match; the first match in list order wins, and null comes back when none
        /// match.
        /// </summary>
        public VideoFileObject FindByName(string name)
        {
            foreach (var video in this)
            {
                if (video.Name == name)
                    return video;
            }
            return null;
        }
    }

    public class VideoFileObject
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;

        public VideoFileObject() { }

        public VideoFileObject(string name, string fileName)
        {
            Name = name;
            FileName = fileName;
        }

        /// <summary>
        /// Not computed from the file here; it holds whatever a caller assigns, 0 by default.
        /// </summary>
        public double Duration { get; set; }

        public override string ToString() => Name;
    }

    public class Wave : NAudio.Wave.IWaveProvider
    {
        //events
        public event ChangedDelegate Changed;


        protected int fileLength;
        protected int dataLength;
        /// <summary>
        /// Raw interleaved PCM bytes, frame after frame with channels side by side; every sample
        /// method indexes into this array.
        /// </summary>
        protected byte[] data;

        protected int byteRate;
        protected int blockAlign;
        protected int channels = 1;
        protected int samplerate = 44100;
        /// <summary>
        /// Field defaults are overwritten by LoadEmptyWave in the constructor, so a new Wave starts
        /// as 16-bit stereo.
        /// </summary>
        protected int bitsPerSample = 8;

        #region class properties

        [Category("Audio"), Description("Wave file length in bytes (with header).")]
        public int FileLength
        {
            get { return fileLength; }
        }

        [Category("Audio"), Description("Numbers of channels.")]
        public int Channels
        {
            get { return channels; }
        }

        [Category("Audio"), Description("Samplerate for wave.")]
        public int Samplerate
        {
            get { return samplerate; }
        }

        [Category("Audio"), Description("How many bits are used for one sample.")]
        public int BitsPerSample
        {
            get { return bitsPerSample; }
        }

        [Category("Audio"), Description("Sound data length in bytes.")]
        public int DataLength
        {
            get { return dataLength; }
        }

        [Category("Audio"), Description("Sound data in bytes")]
        public byte[] Data
        {
            get { return data; }
        }

        [Category("Audio"), Description("Maximum Range")]
        public int MaximumRange
        {
            // Number of distinct values for the sample width, e.g. 65536 for 16 bits or 256 for 8.
            get { return (int)Math.Pow(2, BitsPerSample); }
        }

        [Category("Audio"), Description("Maximum Value")]
        public int MaximumValue
        {
            // Half the range, e.g. 32768 for 16 bits; GetWindows divides samples by this to
            // normalise them to roughly -1..1.
            get { return MaximumRange / 2; }
        }
        #endregion


        /// <summary>
        /// Starts with 15 seconds of 16-bit stereo silence at 44100 Hz, so Data is never null after
        /// construction.
        /// </summary>
        public Wave()
        {
            LoadEmptyWave(15000);
        }

        public void Open(string fileName)
        {
            Open(fileName, true);
        }

        /// <summary>
        /// Walks the chunks after the 12-byte RIFF header until both the fmt and data chunks are
        /// found, then checks the format and points the playback stop at the end of the data.
        /// Format fields not set by a fmt chunk keep their previous values. The same holds for data
        /// when no data chunk exists. The stream position is not reset.
        /// </summary>
        public virtual void Open(string fileName, bool fireChangedEvent)
        {
            System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream);

            //GENERAL INFO
            stream.Position = 0;
            string riff = new string(reader.ReadChars(4));

            stream.Position = 4;
            fileLength = reader.ReadInt32();

            stream.Position = 8;
            string wave = new string(reader.ReadChars(4));

            if (riff != "RIFF" || wave != "WAVE")
                throw new Exception("This file has no RIFF WAVE header.");

            //WAVE HEADER
            bool foundFormatChunk = false; ;
            bool foundDataChunk = false;

            // Each chunk is a 4-character id, a 4-byte little-endian length, then the body;
            // position always points at the next unread header field.
            int position = 12;
            while (position < fileLength)
            {
                stream.Position = position;
                string id = new string(reader.ReadChars(4));
                position += 4;

                stream.Position = position;
                int length = reader.ReadInt32();
                position += 4;

                if (length < 0)
                    throw new Exception("This file contains a chunk with an invalid length.");

                stream.Position = position;
                // Body layout read here, by offset: 0 format tag, 2 channels, 4 sample rate, 8
                // byte rate, 12 block align, 14 bits per sample.
                if (id == "fmt ")
                {
                    Int16 formatType = reader.ReadInt16();  // 2

                    stream.Position = position + 2;
                    if (formatType != 1) //format 1 (PCM)
                        throw new Exception("This file containg some compressed data or floating values. Annotation Pro supports WAVE PCM uncompressed files 8 bits and 16 bits.");

                    channels = reader.ReadInt16();       // 2       //MONO or STEREO?

                    stream.Position = position + 4;
                    samplerate = reader.ReadInt32();   // 4  //Sample Rate (in Hz)

                    stream.Position = position + 8;
                    byteRate = reader.ReadInt32();   // 4     //Average bytes per second
                                                     //(SampleRate * NumChannels * BitsPerSample)/8

                    stream.Position = position + 12;
                    blockAlign = reader.ReadInt16();    // 2  //(NumChannels * BitsPerSample)/8

                    stream.Position = position + 14;
                    bitsPerSample = reader.ReadInt16();   // 2 8 bit or 16 bit
                    foundFormatChunk = true;
                }

                if (id == "data")
                {
                    // Clamps the declared length to the bytes actually left in the file, e.g. a
                    // chunk claiming 1000 bytes with 600 remaining yields 600.
                    dataLength = (int)Math.Min((long)length, Math.Max(0L, stream.Length - position));
                    data = new byte[DataLength];

                    stream.Position = position;
                    stream.Read(data, 0, data.Length);

                    foundDataChunk = true;
                }

                // Skips the whole body, whatever the chunk id, so unknown chunks are passed over.
                position += length;

                if (foundFormatChunk & foundDataChunk)
                    break;
            }

            reader.Close();
            stream.Close();

            // Runs after the loop, so the check applies to the final fields, including ones left
            // from an earlier load.
            if (channels == 0 || samplerate == 0 || (bitsPerSample != 8 && bitsPerSample != 16))
                throw new Exception("NOTICE: Annotation Pro supports 8bit and 16bit wave files.");

            //set stream
            SetCustomStopFromSample(this.SamplesCount);

            if (Changed != null & fireChangedEvent)
                Changed(this, new EventArgs());
        }

        public void Close()
        {
            LoadEmptyWave(15000);
        }

        /// <summary>
        /// Writes a fixed 44-byte header followed by the data. Byte rate and block align are
        /// recalculated from the format fields, e.g. 16-bit stereo at 44100 Hz gives block align 4
        /// and byte rate 176400. fileLength is written as stored, so it must already equal
        /// dataLength + 36.
        /// </summary>
        public void Save(string fileName)
        {
            System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);

            //RIFF chunk 12 bytes
            writer.Write('R'); writer.Write('I'); writer.Write('F'); writer.Write('F');
            writer.Write(fileLength);
            writer.Write('W'); writer.Write('A'); writer.Write('V'); writer.Write('E');

            //FORMAT CHUNK 8+16 = 24
            writer.Write('f'); writer.Write('m'); writer.Write('t'); writer.Write(' ');
            writer.Write(16);      //number of next 16 bytes that compose wave spec data.
            writer.Write((Int16)(1));   //format
            writer.Write((Int16)(channels));
            writer.Write(samplerate);
            writer.Write(samplerate * (bitsPerSample * channels / 8));
            writer.Write((Int16)(bitsPerSample * channels / 8));
            writer.Write((Int16)(bitsPerSample)); //8 or 16bit

            //DATA CHUNK 8
            writer.Write('d'); writer.Write('a'); writer.Write('t'); writer.Write('a');
            writer.Write(dataLength);
            writer.Write(data);

            writer.Close();
            stream.Close();
        }

        /// <summary>
        /// Counts whole frames, e.g. 176400 bytes of 16-bit stereo give 176400 / (2 × 2) = 44100.
        /// </summary>
        public int SamplesCount
        {
            get
            {
                if (!IsData)
                    return 0;

                return data.Length / ((bitsPerSample / 8) * channels);
            }
        }

        #region wave maths

        /// <summary>
        /// b1 is the most significant byte; when its top bit is set, the upper byte is filled with
        /// ones to sign-extend, e.g. 0x80, 0x00, 0x00 gives -8388608.
        /// </summary>
        private static int Bytes24bitToInt(byte b1, byte b2, byte b3)
        {
            int value = 0;
            byte f = 0xFF;

            if ((b1 & 0x80) > 0)
                value |= f << 24;

            value |= b1 << 16;
            value |= b2 << 8;
            value |= b3;
            return value;
        }

        public byte[] GetSampleBytes(int index, int channel)
        {
            byte[] sample = new byte[bitsPerSample / 8];
            // Byte offset of the frame plus the channel's slot, e.g. index 10, channel 1 in 16-bit
            // stereo gives 10×2×16/8 + 1×16/8 = 42.
            long position = ((long)(index) * channels * (long)(bitsPerSample)) / 8 + (channel * bitsPerSample / 8);
            for (long i = 0; i < sample.Length; i++)
                sample[i] = data[position + i];
            return sample;
        }

        /// <summary>
        /// Returns -1 for an index outside 0..SamplesCount-1; otherwise returns the signed sample
        /// value for the channel.
        /// </summary>
        public int GetValue(int index, int channel)
        {
            if (index >= this.SamplesCount || index < 0)
                return -1;

            if (bitsPerSample == 24)
            {
                var sampleBytes = GetSampleBytes(index, channel);
                // Bytes are stored little-endian, so they are passed in reverse to put the most
                // significant byte first.
                return Bytes24bitToInt(sampleBytes[2], sampleBytes[1], sampleBytes[0]);
            }
            // 8-bit PCM is unsigned around 128; every other width is read as a 16-bit
            // little-endian value.
            if (bitsPerSample == 8)
                return GetSampleBytes(index, channel)[0] - 128;
            // Reads two bytes as a signed little-endian short, e.g. bytes 0x00, 0x80 give -32768.
            return BitConverter.ToInt16(GetSampleBytes(index, channel), 0); //16 only
        }

        /// <summary>
        /// Encodes value little-endian at the chosen width, but SetSample copies only the first
        /// BitsPerSample/8 bytes. For other widths the low-order bytes of that encoding are what
        /// land in the data.
        /// </summary>
        public void SetValue(int index, int channel, int value)
        {
            byte[] bytes = null;

            if (BitsPerSample == 16)
            {
                bytes = BitConverter.GetBytes((Int16)value);
            }
            else if (BitsPerSample == 32)
            {
                bytes = BitConverter.GetBytes(value);
            }
            else if (BitsPerSample == 64)
            {
                bytes = BitConverter.GetBytes((Int64)value);
            } else
            {
                bytes = BitConverter.GetBytes(value);
            }
            

            this.SetSample(index, channel, bytes);
        }

        /// <summary>
        /// No range check: index and channel must address an existing frame, and bytes must hold at
        /// least BitsPerSample/8 entries.
        /// </summary>
        public void SetSample(int index, int channel, byte[] bytes)
        {
            int sampleSize = (BitsPerSample / 8) * Channels;
            int chsize = BitsPerSample / 8;

            for (int i = 0; i < chsize; i++)
                data[index * sampleSize + channel * chsize + i] = bytes[i];
        }

        /// <summary>
        /// De-interleaves into one mono Wave per channel with the same rate and width. Example in
        /// 16-bit stereo: frame byte i = 8 copies channel 0 bytes 8–9 to mono offset 4–5, and
        /// channel 1 bytes 10–11 likewise.
        /// </summary>
        public Wave[] SplitChannels()
        {
            Wave[] waves = new Wave[channels];
            int dataLength = this.dataLength / channels;

            for (int i = 0; i < channels; i++)
            {
                // The constructor's 15-second silence is replaced by the initializer values, so
                // only the fields set here describe the new wave.
                waves[i] = new Wave()
                {
                    data = new byte[dataLength],
                    channels = 1,
                    fileLength = dataLength + 44 - 8,   //header chunk (RIFF, lenght, WAVE), 
                    bitsPerSample = BitsPerSample,
                    samplerate = Samplerate,
                    dataLength = dataLength,  //header
                };
            }


            for (int i = 0; i < DataLength; i = i + ((BitsPerSample / 8) * Channels))
            {
                for (int j = 0; j < Channels; j++)
                {
                    for (int k = 0; k < BitsPerSample / 8; k++)
                    {
                        waves[j].data[i / Channels + k] = data[i + j * (BitsPerSample / 8) + k];
                    }
                }
            }

            return waves;
        }

        /// <summary>
        /// Copies frames start to end-1 into a new Wave with the same format, e.g. start 100, end
        /// 150 copies 50 frames. It returns null when end is not after start, or when either bound
        /// is negative or start is past the last sample.
        /// </summary>
        public Wave GetSubWave(int start, int end)
        {
            if (end <= start)
                return null;

            if (end < 0 || start < 0 || start > SamplesCount - 1)
                return null;

            int sampleSize = (BitsPerSample / 8) * Channels;
            int dataLength = (end - start) * sampleSize;

            Wave wave = new Wave();
            wave.data = new byte[dataLength];
            wave.channels = this.channels;
            // The RIFF size field excludes its own 8 bytes from the 44-byte header, hence data +
            // 36.
            wave.fileLength = dataLength + 44 - 8;   //header chunk (RIFF, lenght, WAVE), 
            wave.bitsPerSample = this.bitsPerSample;
            wave.samplerate = this.samplerate;
            wave.dataLength = dataLength;  //header


            for (int i = start; i < end; i++)
            {
                for (int j = 0; j < channels; j++)
                {
                    for (int k = 0; k < BitsPerSample / 8; k++)
                    {
                        int position = i * sampleSize;
                        int positionNew = (i - start) * sampleSize;

                        wave.data[positionNew + j * (BitsPerSample / 8) + k] = data[position + j * (BitsPerSample / 8) + k];
                    }
                }
            }

            return wave;
        }

        #endregion

        /// <summary>
        ///  NEW AUDIO 
        /// </summary>
        public void LoadEmptyWave(int miliseconds, int samplerate = 44100)
        {
            // Resets the format to 16-bit stereo at the given rate and fills the data with zero
            // bytes, which is silence for signed 16-bit PCM.
            this.bitsPerSample = 16;
            this.channels = 2;
            this.samplerate = samplerate;

            int sampleSize = (BitsPerSample / 8) * Channels;
            // Milliseconds are integer-divided to whole seconds first, e.g. 15000 ms at 44100 Hz
            // gives 15 × 44100 × 4 = 2,646,000 bytes.
            int dataSize = (miliseconds / 1000) * samplerate * sampleSize;
            data = new byte[dataSize];

            fileLength = dataSize + 44 - 8;   //header chunk (RIFF, lenght, WAVE), 
            dataLength = dataSize; //header

            if (Changed != null)
                Changed(this, new EventArgs());
        }

        /// <summary>
        /// Replaces data and lengths with the sub-wave for start..end; the format fields are
        /// unchanged since the sub-wave copies them.
        /// </summary>
        public void Crop(int start, int end)
        {
            Wave newWave = GetSubWave(start, end);

            this.data = newWave.Data;
            this.fileLength = newWave.FileLength;
            this.dataLength = newWave.DataLength;

            Changed?.Invoke(this, new EventArgs());
        }


        public bool IsData
        {
            get
            {
                return (data != null);
            }
        }

        /// <summary>
        /// Silence is appended in the wave's own format.
        /// </summary>
        public void AppendSilence(int miliseconds)
        {
            // Keeps the existing bytes and pads whole seconds of silence after them. Example: 2000
            // ms of 16-bit stereo at 44100 Hz adds 352,800 bytes.
            int sampleSize = (BitsPerSample / 8) * Channels;

            int appendDataSize = dataLength + (miliseconds / 1000) * samplerate * sampleSize;
            byte[] dataNew = new byte[appendDataSize];

            for (int i = 0; i < dataLength; i++)
            {
                dataNew[i] = data[i];
            }

            // 8-bit PCM is silent at 128.
            for (int i = dataLength; i < appendDataSize; i++)
            {
                // Silence for signed 16-bit PCM is zero.
                dataNew[i] = (byte)(bitsPerSample == 8 ? 128 : 0);
            }
            data = dataNew;

            fileLength = appendDataSize + 44 - 8;   //header chunk (RIFF, lenght, WAVE), 
            dataLength = appendDataSize; //header


            if (Changed != null)
                Changed(this, new EventArgs());
        }

        /// <summary>
        /// Cuts overlapping windows of one channel starting at startInSamples and stepping by
        /// stepInMs while the window start is ≤ endInSamples. A window may run past endInSamples,
        /// but one reaching past the last sample is cut short. At 44100 Hz, 25 ms windows with a 10
        /// ms step give 1102-sample windows every 441 samples. The step must come to at least one
        /// sample for the loop to advance.
        /// </summary>
        public List<double[]> GetWindows(int startInSamples, int endInSamples, int channel, int windowSizeInMs, int stepInMs, bool normalized)
        {
            double maxValue = MaximumValue;
            List<double[]> windows = new List<double[]>();
            int windowSizeInSamples = (int)((((double)windowSizeInMs) / 1000) * Samplerate);
            int stepInSamples = (int)((((double)stepInMs) / 1000) * Samplerate);
            int indexWindowStart = startInSamples;

            while (indexWindowStart <= endInSamples)
            {
                List<double> window = new List<double>();
                for (int indexWindow = 0; indexWindow < windowSizeInSamples; indexWindow++)
                {
                    int index = indexWindowStart + indexWindow;
                    if (index > this.SamplesCount - 1)
                        break;

                    double value = GetValue(index, channel);
                    if (normalized)
                        value = value / maxValue;
                    window.Add(value);
                }
                windows.Add(window.ToArray());
                indexWindowStart = indexWindowStart + stepInSamples;
            }

            return windows;
        }

        #region IWaveProvider

        private int streamPosition;
        private int streamCustomStop;
        private bool loopPlayback;

        /// <summary>
        /// NAudio pull callback: copies bytes from streamPosition into buffer and returns how many
        /// were copied. It returns fewer than count once the end of the data or streamCustomStop is
        /// reached, so the player sees the end of the stream.
        /// </summary>
        public int Read(byte[] buffer, int offset, int count)
        {
            for (int e = 0; e < count; e++)
            {
                if ((streamPosition >= (data.Length - 1)) || (streamPosition >= streamCustomStop))
                    return e;

                buffer[offset + e] = data[streamPosition];
                streamPosition = streamPosition + 1;
            }

            return count;
        }

        [Category("Audio"), Description("Wave format")]
        public NAudio.Wave.WaveFormat WaveFormat
        {
            // A fresh format object built from the current fields on every access, so it follows
            // later Open or Convert calls.
            get { return new NAudio.Wave.WaveFormat(Samplerate, BitsPerSample, Channels); }
        }

        [Category("Audio"), Description("Position in data.")]
        public int StreamPosition
        {
            get { return streamPosition; }
            set { streamPosition = value; }
        }

        [Category("Audio"), Description("Custom position when audio should stop.")]
        public int StreamCustomStop
        {
            get { return streamCustomStop; }
            set { streamCustomStop = value; }
        }


        [Category("Audio"), Description("Gets or sets if wave playback should loop.")]
        public bool LoopPlayback
        {
            get { return loopPlayback; }
            set { loopPlayback = value; }
        }


        /// <summary>
        /// Converts a frame index to a byte offset at channel 0, e.g. sample 100 in 16-bit stereo
        /// gives 400.
        /// </summary>
        public void SetStreamPositionFromSample(int sample)
        {
            int channelIndex = 0;
            streamPosition = (int)(((long)sample * channels * bitsPerSample) / 8) + (channelIndex * (bitsPerSample) / 8);
        }

        internal void SetCustomStopFromSample(int sample)
        {
            int channelIndex = 0;
            streamCustomStop = (int)(((long)sample * channels * bitsPerSample) / 8) + (channelIndex * (bitsPerSample) / 8);
        }

        /// <summary>
        /// Inverse of the byte-offset conversion with integer division, e.g. byte 401 in 16-bit
        /// stereo maps back to sample 100.
        /// </summary>
        public int GetSampleFromStreamPosition()
        {
            int channelIndex = 0;
            return (streamPosition - (channelIndex * (bitsPerSample) / 8)) / ((channels * bitsPerSample) / 8);
        }

        #endregion

        #region convert

        /// <summary>
        /// Saves to a temporary file, lets NAudio resample or convert it into a second temporary
        /// file, then reloads that file without raising Changed. Both files sit in the shared
        /// temporary folder and are overwritten on each call.
        /// </summary>
        public void Convert(int samplerate, int bits, int channels)
        {
            string before = Path.Combine(Shared.Utils.TemporaryFilesPath, "audio-convert-before.wav");
            string after = Path.Combine(Shared.Utils.TemporaryFilesPath, "audio-convert-after.wav");
            this.Save(before);
            using (var reader = new NAudio.Wave.WaveFileReader(before))
            using (var convert = new NAudio.Wave.WaveFormatConversionStream(new NAudio.Wave.WaveFormat(samplerate, bits, channels), reader))
            {
                NAudio.Wave.WaveFileWriter.CreateWaveFile(after, convert);
            }
            this.Open(after, false);
        }

        #endregion

        #region delegates

        public delegate void ChangedDelegate(object sender, EventArgs e);

        #endregion
    }
}
