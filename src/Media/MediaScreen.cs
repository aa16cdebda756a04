/*
 * Plays effects, music and ambience, each on its own SoundPlayer, so music and ambience can loop
 * at once. Play builds StartupPath\Media\folder\name.wav, returns silently if the file is missing,
 * and loops only when asked.
 */
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace MMTribute.Media
{
    /// <summary>
    /// Plays the game's sounds, music and ambience from Media\Sounds, Media\Music and
    /// Media\Ambience. A file that is not there is skipped.
    /// </summary>
    class MediaScreen
    {
        SoundPlayer sound = new SoundPlayer();
        SoundPlayer music = new SoundPlayer();
        SoundPlayer ambience = new SoundPlayer();

        public void Sound(string name)
        {
            Play(sound, "Sounds", name, false);
        }

        public void PlayMusic(string name)
        {
            Play(music, "Music", name, true);
        }

        public void StopMusic()
        {
            music.Stop();
        }

        public void PlayAmbience(string name)
        {
            Play(ambience, "Ambience", name, true);
        }

        public void StopAmbience()
        {
            ambience.Stop();
        }

        void Play(SoundPlayer player, string folder, string name, bool loop)
        {
            string file = Path.Combine(Application.StartupPath, "Media", folder, name + ".wav");
            if (!File.Exists(file)) return;
            player.SoundLocation = file;
            if (loop) player.PlayLooping();
            else player.Play();
        }
    }
}
