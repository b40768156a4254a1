/*
 * A XAML markup extension that turns a file name into an ImageSource loaded from this assembly's
 * embedded resources. Source is the content property, so it can be given as the extension's only
 * argument.
 */
using System;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Xaml.Internals;

namespace Tallara.Mobile.WisdomClassroom.Controls
{
    /// <summary>
    /// 图片资源获取
    /// </summary>
    [ContentProperty(nameof(Source))]
    public class ImageResourceExtension : Xamarin.Forms.Xaml.IMarkupExtension
    {
        /// <summary>
        /// 图片名称
        /// </summary>
        public string Source { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A missing name yields no image source rather than a lookup.
            if(Source == null) {
                return null;
            }

            // Takes the first manifest resource name that ends with Source, compared
            // case-insensitively; for example, "logo.png" matches "X.Resources.Images.logo.png".
            var assembly = this.GetType().Assembly;
            return ImageSource.FromResource(
                assembly.GetManifestResourceNames().FirstOrDefault(m=>m.EndsWith(Source, StringComparison.InvariantCultureIgnoreCase)), 
                assembly);
        }
    }
}
