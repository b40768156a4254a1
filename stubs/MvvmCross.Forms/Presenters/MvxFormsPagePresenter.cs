// Stands in for MvvmCross.Forms's page presenter: finds the page of a view model and shows/closes it as its presentation attribute says.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross.Forms.Presenters.Attributes;
using MvvmCross.Forms.Views;
using MvvmCross.ViewModels;
using Xamarin.Forms;

namespace MvvmCross.Forms.Presenters
{
    public class MvxFormsPagePresenter
    {
        private readonly IEnumerable<Assembly> _viewAssemblies;
        private readonly HashSet<NavigationPage> _watched = new HashSet<NavigationPage>();
        private readonly HashSet<IMvxViewModel> _closing = new HashSet<IMvxViewModel>();

        public MvxFormsPagePresenter(IEnumerable<Assembly> viewAssemblies)
        {
            _viewAssemblies = viewAssemblies;
        }

        // The page declared for exactly this view model (MvxContentPage<T>/MvxTabbedPage<T>), else XxxViewModel -> XxxPage.
        public Type FindPageType(Type viewModelType)
        {
            var pageTypes = _viewAssemblies.SelectMany(a => a.GetTypes())
                .Where(t => typeof(Page).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters).ToList();
            var byName = viewModelType.Name.EndsWith("ViewModel")
                ? viewModelType.Name.Substring(0, viewModelType.Name.Length - "ViewModel".Length) + "Page" : null;
            return pageTypes.FirstOrDefault(t => DeclaredViewModelType(t) == viewModelType)
                ?? pageTypes.FirstOrDefault(t => t.Name == byName)
                ?? throw new InvalidOperationException($"No page found for {viewModelType.FullName}");
        }

        private static Type DeclaredViewModelType(Type pageType)
        {
            for (var t = pageType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && (t.GetGenericTypeDefinition() == typeof(MvxContentPage<>) || t.GetGenericTypeDefinition() == typeof(MvxTabbedPage<>)))
                    return t.GetGenericArguments()[0];
            }
            return null;
        }

        private static IMvxViewModel ViewModelOf(Page page)
            => (page as MvxContentPage)?.ViewModel ?? (page as MvxTabbedPage)?.ViewModel;

        // Without a platform renderer Forms raises no Appearing/Disappearing on page changes; Forms ignores repeated calls.
        private static void Appearing(Page page) => ((IPageController)page)?.SendAppearing();

        private static void Disappearing(Page page) => ((IPageController)page)?.SendDisappearing();

        public async Task Show(Type viewModelType, IMvxViewModel viewModel)
        {
            var page = (Page)Activator.CreateInstance(FindPageType(viewModelType));
            if (page is MvxContentPage contentPage)
                contentPage.ViewModel = viewModel;
            else if (page is MvxTabbedPage tabbedPage)
                tabbedPage.ViewModel = viewModel;
            viewModel.ViewCreated();

            var attribute = page.GetType().GetCustomAttribute<MvxPagePresentationAttribute>() ?? new MvxContentPagePresentationAttribute();
            // Only NoHistory or TabbedPosition.Root makes the page a new root here; a
            // TabbedPosition.Tab page is pushed onto the top navigation page like a content page,
            // whereas MvvmCross.Forms adds it as a child of the host TabbedPage.
            var isRoot = attribute.NoHistory || attribute is MvxTabbedPagePresentationAttribute { TabbedPosition: TabbedPosition.Root };
            var navigationPage = TopNavigationPage();
            if (isRoot || navigationPage == null)
            {
                var application = Application.Current;
                var oldRoot = application.MainPage;
                var newRoot = attribute.WrapInNavigationPage ? Watch(new NavigationPage(page)) : page;
                application.MainPage = newRoot;
                if (oldRoot != null)
                {
                    Disappearing(oldRoot);
                    foreach (var oldViewModel in PagesIn(oldRoot).Select(ViewModelOf).Where(vm => vm != null).Distinct().ToList())
                        oldViewModel.ViewDestroy(true);
                }
                Appearing(newRoot);
                return;
            }

            Watch(navigationPage);
            var previous = navigationPage.CurrentPage;
            await navigationPage.PushAsync(page, attribute.Animated);
            Disappearing(previous);
            Appearing(page);
        }

        // Pops the page of the view model; onClosed runs after the pop and before ViewDestroy.
        public async Task<bool> Close(IMvxViewModel viewModel, Action onClosed)
        {
            var root = Application.Current?.MainPage;
            var navigationPage = PagesIn(root).OfType<NavigationPage>()
                .FirstOrDefault(n => n.Navigation.NavigationStack.Skip(1).Any(p => ViewModelOf(p) == viewModel));
            if (navigationPage == null)
                return false;

            var page = navigationPage.Navigation.NavigationStack.Last(p => ViewModelOf(p) == viewModel);
            _closing.Add(viewModel);
            try
            {
                if (navigationPage.CurrentPage == page)
                    await navigationPage.PopAsync();
                else
                    navigationPage.Navigation.RemovePage(page);
            }
            finally
            {
                _closing.Remove(viewModel);
            }
            onClosed?.Invoke();
            viewModel.ViewDestroy(true);
            return true;
        }

        private NavigationPage Watch(NavigationPage navigationPage)
        {
            if (_watched.Add(navigationPage))
                navigationPage.Popped += NavigationPage_Popped;
            return navigationPage;
        }

        // Pops not made by Close (back button, page.Navigation.PopAsync) finish the view model too.
        private void NavigationPage_Popped(object sender, NavigationEventArgs e)
        {
            Disappearing(e.Page);
            Appearing(((NavigationPage)sender).CurrentPage);
            var viewModel = ViewModelOf(e.Page);
            if (viewModel != null && !_closing.Contains(viewModel))
                viewModel.ViewDestroy(true);
        }

        // The innermost navigation page on screen: the main page's, or the current tab's.
        private static NavigationPage TopNavigationPage()
        {
            NavigationPage top = null;
            var current = Application.Current?.MainPage;
            while (true)
            {
                if (current is NavigationPage navigationPage)
                {
                    top = navigationPage;
                    current = navigationPage.CurrentPage;
                }
                else if (current is TabbedPage tabbedPage)
                    current = tabbedPage.CurrentPage;
                else
                    return top;
            }
        }

        private static IEnumerable<Page> PagesIn(Page page)
        {
            if (page == null)
                yield break;
            yield return page;
            var children = page is NavigationPage navigationPage ? navigationPage.Navigation.NavigationStack
                : page is TabbedPage tabbedPage ? tabbedPage.Children : (IEnumerable<Page>)Array.Empty<Page>();
            foreach (var child in children.ToList())
                foreach (var descendant in PagesIn(child))
                    yield return descendant;
        }
    }
}
