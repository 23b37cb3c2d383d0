using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Seltevel.Private.Windows
{
    /// <summary>
    /// Provides support for loading icons that can be themed at runtime.
    /// </summary>
    public class ThemedImageCache
    {
        protected ImageSource m_source;

        protected Uri m_uri;

        private Dictionary<string, ImageSource> m_themedImages;

        private int m_preferredSize;

        /// <summary>
        /// Creates a themed image cache with the specified Uri source
        /// and preferred image size.
        /// </summary>
        /// <param name="neutralUri">
        /// Specifies a representation of the neutrally-themed image.  Other
        /// themed images can be loaded by decorating this Uri with
        /// a theme-specific suffix.
        /// </param>
        /// <param name="preferredSize">
        /// The size in pixels of the preferred icon.  If set to 0,
        /// the first frame of the image is loaded.
        /// </param>
        public ThemedImageCache(Uri neutralUri, int preferredSize)
        {
            m_uri = neutralUri;
            m_preferredSize = preferredSize;
        }

        /// <summary>
        /// Creates a themed image cache with the specified <see cref="ImageSource"/>
        /// and preferred image size.
        /// </summary>
        /// <param name="neutralSource">
        /// Specifies the neutrally-themed image.
        /// </param>
        /// <param name="preferredSize">
        /// The size in pixels of the preferred image.
        /// </param>
        public ThemedImageCache(ImageSource neutralSource, int preferredSize)
        {
            m_preferredSize = preferredSize;
            Image = neutralSource;
        }

        /// <summary>
        /// Gets an <see cref="ImageSource"/> object with the specified theme suffix.
        /// </summary>
        /// <param name="themeSuffix"> the theme suffix. </param>
        /// <remarks>
        /// When no themed image can be found, the neutrally-themed image is returned.
        /// </remarks>
        public ImageSource this[string themeSuffix]
        {
            get
            {
                ImageSource image;
                // A null or empty suffix means the neutral theme and never touches the themed
                // dictionary.
                if (string.IsNullOrEmpty(themeSuffix))
                    return Image;

                // If image not already loaded, then read from source.
                if (m_themedImages == null)
                    m_themedImages = new Dictionary<string, ImageSource>(2);

                image = null;
                // A miss is cached, including the fallback to the neutral image, so each suffix
                // hits the file system at most once until ResetImage clears the dictionary.
                if (!m_themedImages.TryGetValue(themeSuffix, out image))
                {
                    if (m_uri != null)
                    {
                        // Theme suffixes are only supported for file and res image Uris
                        image = GetImageSource(GetThemedUri(themeSuffix));
                        // No themed variant exists or it failed to decode, so the neutral image
                        // stands in for this suffix.
                        if (image == null)
                            image = Image;
                    }
                    else
                        image = Image;
                    // Add cannot throw for a duplicate here because TryGetValue just reported the
                    // key as absent.
                    m_themedImages.Add(themeSuffix, image);
                }
                return image;
            }
        }

        /// <summary>
        /// Gets or sets the image.
        /// </summary>
        /// <value>The image.</value>
        public ImageSource Image
        {
            get
            {
                // A null source is retried on every read, so a Uri that fails to decode is
                // reloaded each time Image is read.
                if (m_source == null)
                {
                    // Lazy initialization - only load from Uri if referenced
                    Uri uri = m_uri;
                    if(uri != null)
                        m_source = GetImageSource(uri);
                }
                return m_source;
            }
            set
            {
                if (m_source != value)
                {
                    // The Uri is cleared first so that any source whose Uri cannot be discovered
                    // leaves m_uri null, which turns off themed lookups in the indexer.
                    m_source = value;
                    // Reset cached Uri and the theme images made from the old source.
                    m_uri = null;
                    m_themedImages = null;
                    if (value != null)
                    {
                        // Discover source's Uri
                        try
                        {
                            TypeConverter converter = TypeDescriptor.GetConverter(m_source.GetType());
                            if (converter != null)
                            {
                                if (converter.CanConvertTo(typeof(Uri)))
                                {
                                    // A converter that can produce a Uri wins, and the reflection
                                    // path below is skipped.
                                    m_uri = (Uri)converter.ConvertTo(m_source, typeof(Uri));
                                    return;
                                }
                            }
                        }
                        catch (NotSupportedException)
                        {
                        }
                        catch (IOException)
                        {
                        }

                        // Use Reflection because we don't explicitly know about
                        // BitmapCreateOptions or specific Bitmap-derived objects.
                        PropertyInfo uriSourceProperty = m_source.GetType().GetProperty("UriSource", typeof(Uri));
                        if (uriSourceProperty != null)
                        {
                            // For a BitmapImage built from a file or pack Uri, this yields that
                            // Uri, which later serves as the base for themed names.
                            object uriValue = uriSourceProperty.GetValue(m_source);
                            if (uriValue != null)
                            {
                                try
                                {
                                    TypeConverter converter = TypeDescriptor.GetConverter(typeof(Uri));
                                    if (converter != null)
                                    {
                                        if (converter.CanConvertFrom(uriValue.GetType()))
                                        {
                                            m_uri = (Uri)converter.ConvertFrom(uriValue);
                                            return;
                                        }
                                    }
                                    // This return is reached whether or not the conversion
                                    // succeeded, so after finding a UriSource value nothing
                                    // further is tried.
                                    return;
                                }
                                catch (NotSupportedException)
                                {
                                }
                                catch (IOException)
                                {
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the image Uri.
        /// </summary>
        /// <value>The image Uri.</value>
        public Uri ImageUri
        {
            get { return m_uri; }
            set
            {
                // Setting the same Uri keeps the cached images; a different one forces a reload on
                // the next Image or themed read.
                if (m_uri != value)
                {
                    m_uri = value;
                    // Reset cached image.
                    m_source = null;
                    // Reset cached theme images of the old Uri.
                    m_themedImages = null;
                }
            }
        }

        /// <summary>
        /// Gets the best bitmap from the frames loaded from a Uri.
        /// </summary>
        /// <param name="uri">
        /// The Uri from which to get the best image
        /// </param>
        /// <returns>
        /// The image
        /// </returns>
        internal ImageSource GetImageSource(Uri uri)
        {
            if (uri == null)
                return null;

            ReadOnlyCollection<BitmapFrame> frames = LoadImageFromUri(uri);
            if (frames == null)
                return null;

            BitmapFrame bestFrame = null;
            // The value -1 is never compared before bestFrame is set, because the null check below
            // takes the first candidate.
            int currentSize = -1;
            int frameSize;
            BitmapFrame currentFrame;

            for (int index = 0; index < frames.Count; index++)
            {
                currentFrame = frames[index];

                // Check if preferred width is specified.
                // If not, take the first frame.
                // Note: Ignoring height and concentrating on width to determine best size for now.
                if (m_preferredSize <= 0)
                {
                    bestFrame = currentFrame;
                    break;
                }

                // Positive means the frame is smaller than preferred, negative means it is larger.
                frameSize = m_preferredSize - currentFrame.PixelWidth;
                if (frameSize == 0)
                {
                    bestFrame = currentFrame;
                    break;
                }

                int testValue;
                // weight negative values more
                if(frameSize < 0)
                    testValue = frameSize * -10;
                else
                    testValue = frameSize;
                    
                // Get minimum frameSize.  
                if (testValue < currentSize || bestFrame == null)
                {
                    bestFrame = currentFrame;
                    currentSize = testValue;
                }
            }
            return bestFrame;
        }

        internal void MergeImage(ThemedImageCache source)
        {
            // The Uri is copied before the image, so the Image setter can then re-derive m_uri
            // from the source image when it differs; an image that cannot name its Uri (a bitmap
            // frame) keeps the copied one.
            ImageUri = source.m_uri;
            Image = source.Image;
            if (m_uri == null)
                m_uri = source.m_uri;
        }

        internal void ResetImage()
        {
            // Setting ImageUri to null also drops the cached neutral image.
            ImageUri = null;
            // Reset cached theme images.
            m_themedImages = null;
        }

        /// <summary>
        /// Get a Uri to a themed icon from the current Uri.
        /// </summary>
        /// <param name="themeSuffix">
        /// Specifies the suffix of the icon to retrieve.
        /// </param>
        /// <returns>
        /// The Uri of the specified image, or null if no themed image exists.
        /// </returns>
        /// <remarks>
        /// Themed icons' file names are expected to have the format 'file_Theme.ext'.
        /// Local file Uris and 'res' Uris are supported.
        /// </remarks>
        protected Uri GetThemedUri(string themeSuffix)
        {
            string resName;
            string app;
            int lastFolderIndex;
            int index;
            string path;
            Uri uri = null;

            // Without a source Uri there is no themed Uri.
            if (m_uri == null)
                return null;

            // Default scheme is file.
            string scheme = "file";
            try
            {
                // Uri.Scheme throws for relative Uris
                scheme = m_uri.Scheme;
            }
            catch (InvalidOperationException)
            {
            }      

            // if the image source is a local file.
            if (scheme == "file")
            {
                // path without file scheme part; a relative Uri is a path already
                path = m_uri.IsAbsoluteUri ? m_uri.LocalPath : m_uri.OriginalString;
                if (path != null)
                {
                    string ext = Path.GetExtension(path);
                    if (!string.IsNullOrEmpty(ext))
                        path = path.Insert(path.LastIndexOf(ext), "_" + themeSuffix);
                    else
                        path = (path + string.Concat("_", themeSuffix));
                    // The themed Uri is only returned when the file actually exists, so a missing
                    // variant makes the indexer fall back to the neutral image.
                    if (!File.Exists(path))
                        return null;

                    uri = null;
                    Uri.TryCreate(path, UriKind.RelativeOrAbsolute, out uri);
                    return uri;
                }
            }
            else if (scheme == "res")
            {
                // Res scheme is used to represent resources inside a module file.
                lastFolderIndex = m_uri.Segments.Length;
                // The resource name is taken as the third segment from the end, so at least three
                // segments are required.
                if (lastFolderIndex < 3)
                    return null;

                resName = m_uri.Segments[lastFolderIndex - 3];
                if (resName == null)
                    return null;
                app = m_uri.Segments[0];

                // The segments before the resource name are joined to form the module file path,
                // which is checked on disk below.
                for (index = 1; index < lastFolderIndex - 3; index++)
                {
                    app = app + m_uri.Segments[index];
                }

                string segment = resName;
                // Drops the trailing "/" that every Uri segment except the last carries.
                resName = resName.Remove(resName.Length - 1);
                string ext2 = Path.GetExtension(resName);
                if (!string.IsNullOrEmpty(ext2))
                    resName = resName.Insert(resName.LastIndexOf(ext2), "_" + themeSuffix);
                else
                    resName = (resName + string.Concat("_", themeSuffix));

                string strUri = m_uri.ToString();
                string newValue = resName + "/";
                // Replace acts on every occurrence of the segment text in the whole Uri string,
                // not only the resource segment.
                string replace = strUri.Replace(segment, newValue);
                if (!File.Exists(app.Trim('/')))
                    return null;

                uri = null;
                Uri.TryCreate(replace, UriKind.RelativeOrAbsolute, out uri);
                return uri;
            }
            return null;
        }
        #region -- Helpers --

        /// <summary>
        /// Loads the image from URI.
        /// </summary>
        /// <param name="uri">
        /// The Uri where the image is located.
        /// </param>
        /// <returns>
        /// The image.
        /// </returns>
        private static ReadOnlyCollection<BitmapFrame> LoadImageFromUri(Uri uri)
        {
            // Create the image from URI
            try
            {
                // Define the image
                BitmapDecoder frame;

                // Missing, unsupported or corrupt files leave the result null; other exception
                // types propagate to the caller.
                frame = BitmapDecoder.Create(uri, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);
                if (frame != null)
                    return frame.Frames;
            }
            catch (IOException)
            {
            }
            catch (NotSupportedException)
            {
            }
            catch (FormatException)
            {
            }
            return null;
        }

        #endregion
    }
}
