/*
 * Interface and enum for playing sound effects, of which only a click is defined.
 */
namespace ElraLin
{
    public enum SoundEffectID
    {
        SOUND_EFFECT_CLICK = 0
    }

    interface ISoundEffect
    {
        void PlaySound(SoundEffectID sound_effect_id);
    }
}
