using System;
using System.Linq;
using Nice.BluePC.Common;

namespace Nice.BluePC
{
    /// <summary>
    /// Plays the success sound only when the current profile has sound effects switched on.
    /// </summary>
    public class SoundHelper
    {
        private ApplicationSettings _settings;

        /// <summary>
        /// Creates a new sound helper
        /// </summary>
        /// <param name="settings">The application settings to gather sound preferences from</param>
        public SoundHelper(ApplicationSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Performs a sound for operation success
        /// </summary>
        public void SuccessBeep()
        {
            // Any failure reading the profile or beeping is swallowed, so a missing sound never
            // stops the operation that succeeded.
            try
            {
                if (_settings.GetCurrentProfile().SoundsEffects)
                {
                    // Two short tones, 2500 Hz for 70 ms and then 3000 Hz for 25 ms; Console.Beep
                    // blocks until each tone ends.
                    Console.Beep(2500, 70);
                    Console.Beep(3000, 25);
                }
            }
            catch
            {
                // Do nothing
            }
        }

    }
}
