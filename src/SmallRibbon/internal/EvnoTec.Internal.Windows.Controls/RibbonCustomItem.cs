/*
 * A ribbon item that only stores settings: two width strings, two image identifiers, a gallery
 * display mode and an integer type. Each property reads or writes its backing field directly, with
 * no checks.
 */
using System;

using EvnoTec.Windows;

namespace EvnoTec.Internal.Windows
{
    public class RibbonCustomItem
        : RibbonItem
    {
        private string mPerMinWidth;
        private string mPerMaxWidth;
        private string msSmallImage;
        private string msLargeImage;
        private GalleryDisplayMode mDisplayMode;
        private int mnType;

        /// <summary>
        /// DisplayMode starts as Foreground. The string fields start as null and Type starts as
        /// zero until callers set them.
        /// </summary>
        public RibbonCustomItem()
        {
            mDisplayMode = GalleryDisplayMode.Foreground;
        }

        /// <summary>
        /// Stored as text with no parsing, so any string, including null or empty, is kept as
        /// given.
        /// </summary>
        public string PerMinWidth
        {
            get { return mPerMinWidth; }
            set { mPerMinWidth = value; }
        }

        public string PerMaxWidth
        {
            get { return mPerMaxWidth; }
            set { mPerMaxWidth = value; }
        }

        public string SmallImageId
        {
            get { return msSmallImage; }
            set { msSmallImage = value; }
        }

        public string LargeImageId
        {
            get { return msLargeImage; }
            set { msLargeImage = value; }
        }

        public GalleryDisplayMode DisplayMode
        {
            get { return mDisplayMode; }
            set { mDisplayMode = value; }
        }

        public int Type
        {
            get { return mnType; }
            set { mnType = value; }
        }
    }
}
