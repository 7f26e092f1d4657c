// Stand-in for System.Windows.Media.MediaPlayer (absent in Mono): only the members CallForm uses; plays .wav files through System.Media.SoundPlayer.
using System;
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
            Thread t = new Thread(() =>
            {
                try
                {
                    player = new SoundPlayer(path);
                    player.PlaySync();
                }
                catch (Exception)
                {
                }
                if (context != null)
                    context.Post(ended, null);
                else
                    ended(null);
            });
            t.IsBackground = true;
            t.Start();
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
