/*
 * Declares two enums and a plain struct of public update fields, with no methods or logic of their
 * own.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace MotivateDesktop
{
    internal enum ScreenRatio
    {
        SixteenByTen, SixteenByNine, FourByThree, NO_MATCH
    }

    internal enum WallpaperFormat
    {
        JPG, PNG, MISSING
    }

    /// <summary>
    /// As a struct, each assignment or argument passes a full copy of all six fields.
    /// </summary>
    public struct UpdateInformation
    {
        public bool NeedUpdate;
        public string Version;
        public string GetURL;
        public string WhatsNew;
        public string DownloadURL;
        public string ZipInnerPath;
    }
}
