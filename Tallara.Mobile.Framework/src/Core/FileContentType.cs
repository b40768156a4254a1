/*
 * Maps a file extension to its MIME type by lookup in a fixed table, and gives
 * application/octet-stream for a null or unknown extension.
 */
using System;
using System.Collections.Generic;

namespace Tallara.Mobile.Core
{
    /// <summary>
    /// MIME types by file extension (with the dot, as Path.GetExtension gives it).
    /// </summary>
    public static class FileContentType
    {
        /// <summary>
        /// Keys are case-insensitive, so .PNG matches .png; the leading dot is required, so png
        /// alone is unknown.
        /// </summary>
        private static readonly Dictionary<string, string> MimeTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { ".html", "text/html" },
            { ".htm", "text/html" },
            { ".js", "application/javascript" },
            { ".css", "text/css" },
            { ".json", "application/json" },
            { ".txt", "text/plain" },
            { ".xml", "text/xml" },
            { ".png", "image/png" },
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".gif", "image/gif" },
            { ".bmp", "image/bmp" },
            { ".webp", "image/webp" },
            { ".svg", "image/svg+xml" },
            { ".ico", "image/x-icon" },
            { ".woff", "font/woff" },
            { ".woff2", "font/woff2" },
            { ".ttf", "font/ttf" },
            { ".mp3", "audio/mpeg" },
            { ".wav", "audio/wav" },
            { ".mp4", "video/mp4" },
            { ".pdf", "application/pdf" },
            { ".zip", "application/zip" },
        };

        public static string GetMimeType(string extension)
        {
            // Null is checked first because Dictionary.TryGetValue throws on a null key. For
            // example, .MP4 gives video/mp4, while .docx and an empty string give
            // application/octet-stream.
            return extension != null && MimeTypes.TryGetValue(extension, out var mimeType) ? mimeType : "application/octet-stream";
        }
    }
}
