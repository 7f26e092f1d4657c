// Stand-in for WPF's System.Windows.Media.MediaPlayer (PresentationCore), which Mono lacks.
// Only the members CallForm uses; it plays .wav files through System.Media.SoundPlayer.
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
                if (mine == generation && MediaEnded != null)
                    MediaEnded(this, EventArgs.Empty);
            });
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            Interlocked.Increment(ref generation);
            if (player != null)
                player.Stop();
        }

        public void Close()
        {
            Stop();
            source = null;
        }
    }
}
