/*
 * Preloads one sound per SoundEffectID into a SoundPool and plays it on request, using the enum
 * value as an index into the loaded ids.
 */
using System;
using System.Collections.Generic;
using Android.Media;
using Android.Content;
using Android.App;
using XLabs.Ioc;

namespace ElraLin.Droid
{
    public class SoundEffect : ISoundEffect
    {
        SoundPool sp;
        List<int> sound_ids;

        public SoundEffect()
        {
            sp = new SoundPool(10, Android.Media.Stream.Music, 0);
            sound_ids = new List<int>();

            int id = 0;
            Context context = Application.Context;

            // Enum.GetValues returns values in ascending order, so list positions match the enum
            // values only when those run 0, 1, 2 without gaps.
            foreach(var sound in Enum.GetValues(typeof(SoundEffectID)))
            {
                switch((SoundEffectID)sound)
                {
                    case SoundEffectID.SOUND_EFFECT_CLICK:
                        id = Resource.Raw.charge_started;
                        break;
                }
                sound_ids.Add(sp.Load(context, id, 1));
            }
        }

        public void PlaySound(SoundEffectID sound_effect_id)
        {
            // Full volume on both channels, priority 1, no loop, normal rate.
            sp.Play(sound_ids[(int) sound_effect_id], 1.0f, 1.0f, 1, 0, 1.0f);
        }

    }
}
