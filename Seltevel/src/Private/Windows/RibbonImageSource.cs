using System;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.Windows.Interop;
using System.Windows;
using System.Windows.Markup;
using System.ComponentModel;

namespace Seltevel.Private.Windows
{
    /// <summary>
    /// Represents a source image.
    /// </summary>
    [TypeConverter(typeof(RibbonImageSourceConverter))]
    public class RibbonImageSource : BitmapSource, IDisposable
    {
        // Only needed for images loaded from disk.
        protected ThemedImageCache m_smallImage;
        /// <summary>
        /// The small cache is built at size 16 and the large one at size 32; null means no image of
        /// that size.
        /// </summary>
        protected ThemedImageCache m_largeImage;

        /// <summary>
        /// Constructs a RibbonImageSource containing the specified small and large image.
        /// </summary>
        public RibbonImageSource(Uri smallUri, Uri largeUri)
            : base()
        {
            // A null URI leaves that size's cache null, so its getters return null.
            if (smallUri!=null)
                m_smallImage = new ThemedImageCache(smallUri, 16);
            if (largeUri!=null)
                m_largeImage = new ThemedImageCache(largeUri, 32);
        }

        /// <summary>
        /// Constructs a RibbonImageSource.
        /// </summary>
        public RibbonImageSource()
            : base()
        {
        }

        /// <summary>
        /// themeSuffix picks the theme variant from the cache; with no cache for that size the
        /// result is null.
        /// </summary>
        public ImageSource GetThemedImageSource(bool large, string themeSuffix)
        {
            if (large)
            {
                return m_largeImage != null ? m_largeImage[themeSuffix] : null;
            }
            else
            {
                return m_smallImage != null ? m_smallImage[themeSuffix] : null;
            }
        }

        #region Private block

        internal void MergeImage(RibbonImageSource source)
        {
            if (m_smallImage != null)
            {
                // Once a small cache exists, the source's cache is merged into it; otherwise a new
                // cache is built from the source URI, or from its image if there is no URI.
                m_smallImage.MergeImage(source.m_smallImage);
            }
            else if (source.ImageUri != null)
            {
                m_smallImage = new ThemedImageCache(source.ImageUri, 16);
            }
            else if (source.Image != null)
            {
                m_smallImage = new ThemedImageCache(source.Image, 16);
            }
        }

        internal void ResetImage()
        {
            m_smallImage = null;
        }

        internal void MergeLargeImage(RibbonImageSource source)
        {
            if (m_largeImage != null)
            {
                // Merges the source's large cache into this one; otherwise a new large cache is
                // built at size 32 from the source's large URI or image.
                m_largeImage.MergeImage(source.m_largeImage);
            }
            else if (source.LargeImageUri != null)
            {
                m_largeImage = new ThemedImageCache(source.LargeImageUri, 32);
            }
            else if (source.LargeImage != null)
            {
                m_largeImage = new ThemedImageCache(source.LargeImage, 32);
            }
        }

        internal void ResetLargeImage()
        {
            m_largeImage = null;
        }

        #endregion

        /// <summary>
        /// Gets or sets the source image.
        /// </summary>
        public ImageSource Image
        {
            get
            {
                return (m_smallImage != null) ? m_smallImage.Image : null;
            }
            set
            {
                // Each setter replaces the whole cache, dropping any themed variants already
                // loaded.
                m_smallImage = new ThemedImageCache(value, 16);
            }
        }

        /// <summary>
        /// Gets or sets the source image URI.
        /// </summary>
        public Uri ImageUri
        {
            get
            {
                return (m_smallImage != null) ? m_smallImage.ImageUri : null;
            }
            set
            {
                m_smallImage = new ThemedImageCache(value, 16);
            }
        }

        /// <summary>
        /// Get the themed image cache.
        /// </summary>
        public ThemedImageCache ImageThemed
        {
            get
            {
                return m_smallImage;
            }
        }

        /// <summary>
        /// Gets or sets the source large image.
        /// </summary>
        public ImageSource LargeImage
        {
            get
            {
                return (m_largeImage != null) ? m_largeImage.Image : null;
            }
            set
            {
                m_largeImage = new ThemedImageCache(value, 32);
            }
        }

        /// <summary>
        /// Gets or sets the source large image URI.
        /// </summary>
        public Uri LargeImageUri
        {
            get
            {
                return (m_largeImage != null) ? m_largeImage.ImageUri : null;
            }
            set
            {
                m_largeImage = new ThemedImageCache(value, 32);
            }
        }

        /// <summary>
        /// Get the themed large image cache.
        /// </summary>
        public ThemedImageCache LargeImageThemed
        {
            get
            {
                return m_largeImage;
            }
        }

        /// <summary>
        /// Freezable clones start from an empty source; the image caches are not copied here.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new RibbonImageSource();
        }

        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                HandleDelete();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Delete handler
        /// </summary>
        private void HandleDelete()
        {
        }
        #endregion
    }

    /// <summary>
    /// Represents a converter type used to convert values to and from an Image.
    /// </summary>
    public class RibbonImageSourceConverter : TypeConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            string iconName = value as string;

            RibbonImageSource returnSource = null;
            try
            {
                Uri iconNameUri = null;
                if (iconName != null)
                {
                    // RelativeOrAbsolute accepts both kinds; a relative URI is resolved against
                    // the markup base URI further down when that is available.
                    iconNameUri = new Uri(iconName, UriKind.RelativeOrAbsolute);
                }
                else
                {
                    // A value that is neither a string nor a Uri throws InvalidCastException here;
                    // a null value leaves the URI null.
                    iconNameUri = (Uri)value;
                }

                // With a null URI this check throws NullReferenceException; neither that nor the
                // cast error is caught.
                if (iconNameUri.IsAbsoluteUri == false && context != null)
                {
                    IUriContext uriContext = (IUriContext)context.GetService(typeof(IUriContext));

                    // GetService requests a IUriContext, and if available resolve the relative URI.
                    // If not defined, you don't need to resolve the URI.
                    if (uriContext != null && uriContext.BaseUri != null)
                    {
                        iconNameUri = new Uri(uriContext.BaseUri, iconNameUri.OriginalString);
                    }
                }

                if (iconNameUri != null)
                {
                    // Only the small image is set from a converted value.
                    returnSource = new RibbonImageSource(iconNameUri, null);
                }
            }
            catch (System.UriFormatException)
            {
                // A malformed URI string yields null instead of an exception.
                return returnSource;
            }
            return returnSource;
        }
    }
}
