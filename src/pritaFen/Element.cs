/*
 * Holds a SoundPlayer together with its play state and loop flag, starting stopped and not
 * looping.
 */
using System.Media;

namespace pritaFen
{
    public class Element
    {
        public SoundPlayer instance;
        public enum PlayState
        {
            Playing,
            Stoped
        }
        public PlayState state = PlayState.Stoped;
        public bool isLoop = false;
    }
}
