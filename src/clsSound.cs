// De namespaces nodig voor het gebruik maken van het mediaapparaat.
using System.Media;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace TowersOfSeldenia
{
    /// <summary>
    /// Plays the click effect from sound\pop.wav beside the executable, only when sound is enabled
    /// and the file was found.
    /// </summary>
    public class clsSound
    {
        /// <summary>
        /// De sounds hebben
        /// </summary>
        SoundPlayer sndFx = new SoundPlayer(fxpath + "\\sound\\pop.wav");

        bool FxAvailable = false;

        bool soundEnabled;

        /// <summary>
        /// Constructor voor het soundobject
        /// Kijken of de effecten beschikbaar zijn.
        /// </summary>
        public clsSound(bool enabled)
        {
            // Kijken of het geluid geactiveerd mag zijn.
            this.soundEnabled = enabled;

            // The file is checked once here. When it is absent, FxAvailable stays false and
            // clickSound does nothing.
            if (System.IO.File.Exists(fxpath + "\\sound\\pop.wav"))
            {
                this.FxAvailable = true;
            }
        }

        /// <summary>
        /// Stop de muziek
        /// </summary>
        public void stopAllSounds()
        {
            if (soundEnabled)
            {
            }
        }

        /// <summary>
        /// Click geluidseffect afspelen
        /// </summary>
        public void clickSound()
        {
            if (soundEnabled && FxAvailable)
            {
                sndFx.Play();
            }
        }

        /// <summary>
        /// This is static, so it is set before instance fields such as sndFx use it, whatever its
        /// place in the class. It holds the directory of the running assembly's first module.
        /// </summary>
        static string fxpath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
    }
}
