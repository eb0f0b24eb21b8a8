/*
 * Handles a button click by giving the window a random background colour and then loading a new
 * web image into the Picture control. Any exception while getting or assigning the image is
 * reported in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WpfApp2
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            this.InitializeComponent();
        }

        private void Click_Click(object sender, RoutedEventArgs e)
        {
            // The upper bound of Random.Next is exclusive, so red and green fall in 1..254 and
            // blue in 1..232.
            var random = new Random();
            window.Background = new SolidColorBrush(Color.FromRgb(
                (byte)random.Next(1,255),
                (byte)random.Next(1,255),
                (byte)random.Next(1,233)));
            try
            {
                var image = getImage();
                Picture.BeginInit();
                Picture.Source = image;
                Picture.EndInit();
            }
            catch (Exception)
            {
                MessageBox.Show("Encountered error while loading image");
            }
        }

        public BitmapImage getImage()
        {
            Console.WriteLine("Fetching image...");
            var bitmap = new BitmapImage();
            bitmap.BeginInit();
            // Bypassing both the HTTP cache and WPF's image cache keeps a repeated request for the
            // same address from reusing a stored image.
            bitmap.UriCachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.BypassCache);
            bitmap.CacheOption = BitmapCacheOption.OnLoad;
            bitmap.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
            bitmap.UriSource = new Uri("https://source.unsplash.com/random/400x400", UriKind.RelativeOrAbsolute);
            bitmap.EndInit();
            Console.WriteLine("Image fetched successfully.");
            return bitmap;
        }
    }
}
