/*
 * Gives IAppleBackgroundAudio a do-nothing Android implementation: every method returns
 * immediately.
 */
namespace ElraLin.Droid
{
    public class AppleBackgroundAudio : IAppleBackgroundAudio
    {
        public void Play()
        {
        }

        public void Pause()
        {
        }

        public void Restart()
        {
        }
    }
}
