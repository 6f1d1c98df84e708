// Stand-in for Xamarin.Forms' Android platform: the platform that shows a page. It keeps one
// renderer per element that has one ([RenderWith] or [assembly: ExportRenderer]), marks every
// element of the page as platform-enabled, lays the pages out at the screen's size and lays each
// renderer's view out at its element's bounds inside one native root view.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Views;
using AContext = Android.Content.Context;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class Platform
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();

        readonly AContext context;
        readonly List<IVisualElementRenderer> shown = new List<IVisualElementRenderer>();

        public Platform(AContext context)
        {
            this.context = context;
            RootView = new RootLayout(context);
        }

        /// <summary>The native view that holds the views of the shown page's renderers.</summary>
        public ViewGroup RootView { get; }

        /// <summary>The application's root page.</summary>
        public Page Page { get; private set; }

        public void SetPage(Page page)
        {
            Page = page;
            Layout();
        }

        /// <summary>The page on screen: the top modal page, else the page the root page shows.</summary>
        public Page CurrentPage
        {
            get
            {
                if (Page == null)
                    return null;
                var modal = Page.Navigation.ModalStack.LastOrDefault();
                return Shown(modal ?? Page);
            }
        }

        static Page Shown(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout:
                    return Shown(flyout.IsPresented ? flyout.Flyout : flyout.Detail);
                case IPageContainer<Page> container when container.CurrentPage != null:
                    return Shown(container.CurrentPage);
                default:
                    return page;
            }
        }

        /// <summary>
        /// Makes renderers for the elements that have one, lays the root and modal pages out at the
        /// screen's size, and lays the views of the current page's renderers out in RootView.
        /// </summary>
        public void Layout()
        {
            var metrics = context.Resources.DisplayMetrics;
            int width = metrics.WidthPixels, height = metrics.HeightPixels;
            var pages = new List<Page>();
            if (Page != null)
                pages.Add(Page);
            if (Page != null)
                pages.AddRange(Page.Navigation.ModalStack);
            foreach (var page in pages)
                Prepare(page);
            var bounds = new Rectangle(0, 0, width / metrics.Density, height / metrics.Density);
            foreach (var page in pages)
            {
                // A flyout page lays its two pages out where the platform says.
                if (page is IFlyoutPageController flyout)
                    flyout.FlyoutBounds = flyout.DetailBounds = bounds;
                page.Layout(bounds);
            }

            var current = CurrentPage;
            var visible = new List<IVisualElementRenderer>();
            if (current != null)
                Collect(current, visible);
            foreach (var renderer in shown.Except(visible).ToList())
                RootView.RemoveView(renderer.View);
            foreach (var renderer in visible.Except(shown))
                RootView.AddView(renderer.View);
            shown.Clear();
            shown.AddRange(visible);
            RootView.Measure(AView.MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), AView.MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
            RootView.Layout(0, 0, width, height);
            foreach (var renderer in visible)
                renderer.UpdateLayout();
        }

        // Platform-enables the element and its descendants, giving a renderer to those that have one.
        void Prepare(Element element)
        {
            var visual = element as VisualElement;
            if (visual != null)
            {
                visual.IsPlatformEnabled = true;
                var renderer = GetRenderer(visual) ?? CreateRenderer(visual);
                if (renderer is IPackager packager && !packager.PackagesChildren)
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Prepare(child);
        }

        IVisualElementRenderer CreateRenderer(VisualElement element)
        {
            var renderer = CreateRendererWithContext(element, context);
            if (renderer != null)
                SetRenderer(element, renderer);
            return renderer;
        }

        static void Collect(Element element, List<IVisualElementRenderer> into)
        {
            var visual = element as VisualElement;
            var renderer = visual == null ? null : GetRenderer(visual);
            if (renderer != null)
            {
                into.Add(renderer);
                if (renderer is IPackager packager && !packager.PackagesChildren)
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Collect(child, into);
        }

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, AContext context)
        {
            var renderer = Xamarin.Forms.Internals.Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
            if (renderer != null)
                renderer.SetElement(element);
            return renderer;
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element)
        {
            return element != null && renderers.TryGetValue(element, out var renderer) ? renderer : null;
        }

        public static void SetRenderer(VisualElement element, IVisualElementRenderer renderer)
        {
            renderers.AddOrUpdate(element, renderer);
        }

        /// <summary>An element's bounds relative to its page (in device-independent units).</summary>
        public static Rectangle GetBoundsOnPage(VisualElement element)
        {
            var bounds = element.Bounds;
            for (var parent = element.Parent as VisualElement; parent != null && !(parent is Page); parent = parent.Parent as VisualElement)
            {
                bounds.X += parent.X - ((parent as ScrollView)?.ScrollX ?? 0);
                bounds.Y += parent.Y - ((parent as ScrollView)?.ScrollY ?? 0);
            }
            return bounds;
        }

        sealed class RootLayout : ViewGroup
        {
            public RootLayout(AContext context) : base(context)
            {
            }

            protected override void OnLayout(bool changed, int l, int t, int r, int b)
            {
            }
        }
    }

    internal interface IPackager
    {
        bool PackagesChildren { get; }
    }
}
