// Stands in for the renderer base classes of Xamarin.Forms.Platform.Android (VisualElementRenderer, ViewRenderer,
// EntryRenderer, PickerRenderer, DatePickerRenderer, TableViewRenderer, WebViewRenderer, FormsWebChromeClient,
// ElementChangedEventArgs, Platform.CreateRendererWithContext): a renderer gets its element through SetElement, makes
// its native control and raises OnElementChanged. Nothing is drawn.
using System;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }

        global::Android.Views.View View { get; }

        void SetElement(VisualElement element);
    }

    public abstract class VisualElementRenderer<TElement> : FrameLayout, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        global::Android.Views.View IVisualElementRenderer.View => this;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var old = Element;
            Element = element;
            if (element != null)
                element.IsPlatformEnabled = true;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        /// <summary>
        /// Does nothing in this stub, and the stub has no ElementChanged event; in Xamarin.Forms
        /// this method raises the renderer's ElementChanged event, so here only overrides such as
        /// ViewRenderer's see the change.
        /// </summary>
        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : global::Android.Views.View
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
                RemoveView(Control);
            Control = control;
            AddView(control);
        }

        protected virtual TNativeView CreateNativeControl() => null;

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null && Control == null)
            {
                var control = CreateNativeControl();
                if (control != null)
                    SetNativeControl(control);
            }
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override EditText CreateNativeControl() => new EditText(Context);
    }

    public class PickerRenderer : ViewRenderer<Picker, EditText>
    {
        public PickerRenderer(Context context) : base(context)
        {
        }

        protected override EditText CreateNativeControl() => new EditText(Context);
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        public DatePickerRenderer(Context context) : base(context)
        {
        }

        protected override EditText CreateNativeControl() => new EditText(Context);
    }

    public class TableViewRenderer : ViewRenderer<TableView, global::Android.Widget.ListView>
    {
        public TableViewRenderer(Context context) : base(context)
        {
        }

        protected override global::Android.Widget.ListView CreateNativeControl() => new global::Android.Widget.ListView(Context);
    }

    public class WebViewRenderer : ViewRenderer<WebView, global::Android.Webkit.WebView>
    {
        public WebViewRenderer(Context context) : base(context)
        {
        }

        protected override global::Android.Webkit.WebView CreateNativeControl()
        {
            var webView = new global::Android.Webkit.WebView(Context);
            webView.SetWebChromeClient(new FormsWebChromeClient());
            return webView;
        }
    }

    public class FormsWebChromeClient : global::Android.Webkit.WebChromeClient
    {
    }

    public static class Platform
    {
        /// <summary>Makes the renderer exported for the element's type (or its nearest base type) and hands it the element; null when none is exported.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            for (var type = element.GetType(); type != null; type = type.BaseType)
            {
                var export = AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => a.GetCustomAttributes<ExportRendererAttribute>())
                    .FirstOrDefault(x => x.ElementType == type);
                if (export != null)
                {
                    var renderer = (IVisualElementRenderer)Activator.CreateInstance(export.RendererType, context);
                    renderer.SetElement(element);
                    return renderer;
                }
            }
            // Gives null when no renderer is exported for the element's type or any of its base
            // types; Xamarin.Forms does not return null here but falls back to a default renderer.
            return null;
        }
    }
}
