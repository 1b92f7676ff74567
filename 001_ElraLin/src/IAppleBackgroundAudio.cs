/*
 * Interface for playing, pausing and restarting background audio.
 */
namespace ElraLin
{
    public interface IAppleBackgroundAudio
    {
        void Play();
        void Pause();
        void Restart();
    }
}
