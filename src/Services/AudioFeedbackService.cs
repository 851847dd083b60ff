using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace DravaFen.Services
{
    /// <summary>
    /// Plays short sounds that confirm an action, such as a camera's shutter.
    /// </summary>
    public class AudioFeedbackService
    {
        /// <summary>
        /// Length of the shutter click in milliseconds.
        /// </summary>
        private const int ClickLength = 60;

        private readonly Func<IWavePlayer> createPlayer;

        /// <summary>
        /// Plays through the players that createPlayer makes, one a sound.
        /// </summary>
        public AudioFeedbackService(Func<IWavePlayer> createPlayer)
        {
            this.createPlayer = createPlayer;
        }

        /// <summary>
        /// Plays a short shutter click: a burst of noise.
        /// </summary>
        public void PlayCameraSound()
        {
            var click = new SignalGenerator { Type = SignalGeneratorType.White, Gain = 0.3 }.Take(TimeSpan.FromMilliseconds(ClickLength));
            var player = createPlayer();
            player.PlaybackStopped += (s, e) => player.Dispose();
            player.Init(click);
            player.Play();
        }
    }
}
