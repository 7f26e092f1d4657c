// Stand-in for System.Windows.Media.MediaPlayer (absent in Mono): only the members CallForm uses; plays .wav files through System.Media.SoundPlayer and ends after the file's length.
using System;
using System.IO;
using System.Media;
using System.Threading;

namespace System.Windows.Media
{
    public class MediaPlayer
    {
        private Uri source;
        private SoundPlayer player;
        private int generation;

        /// <summary>Raised on the thread that called Play (through its synchronization context), also when the file could not be played; never after Stop or Close.</summary>
        public event EventHandler MediaEnded;

        public void Open(Uri source)
        {
            this.source = source;
        }

        public void Play()
        {
            if (source == null)
                return;
            int mine = Interlocked.Increment(ref generation);
            string path = source.IsFile ? source.LocalPath : source.OriginalString;
            SynchronizationContext context = SynchronizationContext.Current;
            SendOrPostCallback ended = s =>
            {
                if (mine == generation && MediaEnded != null)
                    MediaEnded(this, EventArgs.Empty);
            };
            // Played in the background and ended after the file's own length: Mono's PlaySync never
            // returns where there is no sound device.
            Thread t = new Thread(() =>
            {
                SoundPlayer p = null;
                try
                {
                    p = player = new SoundPlayer(path);
                    p.Load();
                    int ms = Length(path);
                    p.Play();
                    Thread.Sleep(ms);
                }
                catch (Exception)
                {
                }
                if (p != null)
                    p.Stop();
                if (context != null)
                    context.Post(ended, null);
                else
                    ended(null);
            });
            t.IsBackground = true;
            t.Start();
        }

        /// <summary>Milliseconds of sound in a PCM .wav file: the "data" chunk's size over the byte rate.</summary>
        private static int Length(string path)
        {
            using (BinaryReader r = new BinaryReader(File.OpenRead(path)))
            {
                r.BaseStream.Position = 28;
                int byteRate = r.ReadInt32();
                r.BaseStream.Position = 12;
                while (new string(r.ReadChars(4)) != "data")
                {
                    int size = r.ReadInt32();
                    r.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);   // RIFF pads odd chunks
                }
                return (int)(r.ReadUInt32() * 1000L / byteRate);
            }
        }

        public void Stop()
        {
            Interlocked.Increment(ref generation);
            SoundPlayer p = player;
            if (p != null)
                p.Stop();
        }

        public void Close()
        {
            Stop();
            source = null;
        }
    }
}
