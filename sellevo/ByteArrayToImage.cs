using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace sellevo
{
    /// <summary>
    /// Convierte los bytes de una imagen guardada en la base de datos en un ImageSource
    /// </summary>
    public class ByteArrayToImage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var bytes = value as byte[];
            // A null value, or one that is not a byte[], yields no image.
            if (bytes == null)
            {
                return null;
            }
            // The factory opens a fresh stream on each load, so the same array can be read
            // repeatedly.
            return ImageSource.FromStream(() => new MemoryStream(bytes));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
