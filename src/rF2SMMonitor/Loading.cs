/*
 * Shows a fixed 480×270 window kept out of the taskbar, with data/splash/LoadingScreen.png beside
 * the executable stretched as its background when that file exists, and a plain window otherwise.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace rF2SMMonitor
{
    // The splash shown by Program.Main until the main window is shown.
    public class Loading : Form
    {
        public static string splashImageFolderPath = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "data", "splash");
        public static string splashImagePath = Path.Combine(splashImageFolderPath, "LoadingScreen.png");
        public static string tempSplashImagePath = Path.Combine(splashImageFolderPath, "LoadingScreen.tmp");

        public Loading()
        {
            ClientSize = new Size(480, 270);
            ShowInTaskbar = false;
            if (File.Exists(splashImagePath))
            {
                // Image.FromFile keeps the file open for as long as the image is in use.
                BackgroundImage = Image.FromFile(splashImagePath);
                BackgroundImageLayout = ImageLayout.Stretch;
            }
        }
    }
}
