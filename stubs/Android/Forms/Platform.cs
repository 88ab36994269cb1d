// Stands in for Xamarin.Forms.Platform.Android's AndroidActivity and Platform: one activity shows a
// page, keeps the modal stack, gives each element of the shown page its registered renderer (and
// disposes those of a popped page, and all when the activity ends) and shows alerts as Android dialogs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
	public class AndroidActivity : global::Android.App.Activity
	{
		public Platform Platform { get; private set; }

		public void SetPage(Page page)
		{
			Platform = new Platform(this, page);
		}

		protected override void OnDestroy()
		{
			Platform?.Dispose();
			base.OnDestroy();
		}

		public override void OnBackPressed()
		{
			if (Platform != null && Platform.HandleBackPressed())
				return;
			base.OnBackPressed();
		}

		/// <summary>The action bar's home (up) item pops the shown navigation page.</summary>
		public override bool OnOptionsItemSelected(global::Android.Views.IMenuItem item)
		{
			if (item.ItemId == global::Android.Resource.Id.Home && Platform != null)
				return Platform.HandleUp();
			return base.OnOptionsItemSelected(item);
		}
	}

	public class Platform : INavigation
	{
		const int ScreenWidth = 1080, ScreenHeight = 1920;

		static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> s_renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
		static Platform s_current;

		readonly AndroidActivity _activity;
		readonly Page _root;
		readonly List<Page> _modals = new List<Page>();
		readonly HashSet<Page> _watched = new HashSet<Page>();
		List<Page> _shown = new List<Page>();
		bool _refreshPending;

		public Platform(AndroidActivity activity, Page page)
		{
			_activity = activity;
			_root = page;
			page.NavigationProxy.Inner = this;
			// One platform answers alerts: the one of the activity started last.
			if (s_current != null)
				MessagingCenter.Unsubscribe<Page, AlertArguments>(s_current, "Xamarin.SendAlert");
			s_current = this;
			MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (sender, args) => ShowAlert(args));
			Watch(page);
			Refresh();
		}

		/// <summary>The shown pages, from the root or top modal page down to the innermost current page.</summary>
		public IReadOnlyList<Page> Shown => _shown;

		public static IVisualElementRenderer GetRenderer(VisualElement element) => s_renderers.TryGetValue(element, out var r) ? r : null;

		void ShowAlert(AlertArguments args)
		{
			var builder = new global::Android.App.AlertDialog.Builder(_activity);
			builder.SetTitle(args.Title);
			builder.SetMessage(args.Message);
			if (args.Accept != null)
				builder.SetPositiveButton(args.Accept, (s, e) => args.SetResult(true));
			builder.SetNegativeButton(args.Cancel, (s, e) => args.SetResult(false));
			builder.Show().CancelEvent += (s, e) => args.SetResult(false);
		}

		void Watch(Page page)
		{
			if (!_watched.Add(page))
				return;
			page.DescendantAdded += (s, e) => Invalidate();
			page.PropertyChanged += (s, e) => {
				if (e.PropertyName == "CurrentPage")
					Invalidate();
			};
		}

		/// <summary>Like Android's next layout pass: the shown page is brought up to date once the main thread is free.</summary>
		void Invalidate()
		{
			if (_refreshPending)
				return;
			_refreshPending = true;
			Device.BeginInvokeOnMainThread(() => {
				_refreshPending = false;
				Refresh();
			});
		}

		void Refresh()
		{
			var shown = new List<Page>();
			for (Page p = _modals.Count > 0 ? _modals[_modals.Count - 1] : _root; p != null; p = (p as IPageContainer<Page>)?.CurrentPage)
				shown.Add(p);
			foreach (var p in shown)
				Watch(p);
			foreach (var p in _shown.Where(p => !shown.Contains(p)).Reverse())
				p.SendDisappearing();
			var old = _shown;
			_shown = shown;
			foreach (var p in shown)
				Attach(p, p == shown[shown.Count - 1]);
			foreach (var p in shown.Where(p => !old.Contains(p)))
				p.SendAppearing();
			if (old.LastOrDefault() != shown[shown.Count - 1])
				foreach (var p in shown)
					(GetRenderer(p) as VisualElementRenderer<Page>)?.LayoutPass(ScreenWidth, ScreenHeight);
		}

		/// <summary>Gives the element (and, for the shown page, every element below it) its renderer.</summary>
		static void Attach(Element element, bool deep)
		{
			if (element is VisualElement visual && !s_renderers.TryGetValue(visual, out _))
			{
				Drawables(visual);
				visual.IsPlatformEnabled = true;
				var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(visual) ?? DefaultRenderer(visual);
				if (renderer != null)
				{
					s_renderers.Add(visual, renderer);
					renderer.SetElement(visual);
				}
			}
			if (deep)
				foreach (var child in ((IElementController)element).LogicalChildren.ToList())
					if (!(child is Page))
						Attach(child, true);
		}

		/// <summary>As Forms' ResourceManager: a picture named by file is the app's drawable of that name; one it lacks fails.</summary>
		static void Drawables(VisualElement element)
		{
			var sources = new[] { (element as Image)?.Source, (element as Button)?.ImageSource }.Concat((element as Page)?.ToolbarItems.Select(t => t.IconImageSource) ?? Enumerable.Empty<ImageSource>());
			foreach (var file in sources.OfType<FileImageSource>())
				global::Android.Content.Res.Resources.ResourceFile("drawable", "Drawable", global::Android.Content.Res.Resources.IdOf("Drawable", System.IO.Path.GetFileNameWithoutExtension(file.File)));
		}

		static IVisualElementRenderer DefaultRenderer(VisualElement element)
		{
			switch (element)
			{
				case Button _: return new ButtonRenderer();
				case Label _: return new LabelRenderer();
				case Entry _: return new EntryRenderer();
				case Picker _: return new PickerRenderer();
				case BoxView _: return new BoxRenderer();
				case ContentPage _: return new PageRenderer();
				default: return null;
			}
		}

		internal bool HandleBackPressed()
		{
			var top = _modals.Count > 0 ? _modals[_modals.Count - 1] : _root;
			if (top.SendBackButtonPressed())
				return true;
			if (_modals.Count == 0)
				return false;
			PopModalAsync();
			return true;
		}

		internal bool HandleUp()
		{
			var nav = _shown.OfType<NavigationPage>().LastOrDefault(n => n.Navigation.NavigationStack.Count > 1);
			if (nav == null)
				return false;
			nav.PopAsync();
			return true;
		}

		// INavigation: the platform holds the modal stack; page stacks belong to navigation pages.

		public IReadOnlyList<Page> ModalStack => _modals;

		public IReadOnlyList<Page> NavigationStack => new List<Page>();

		public Task PushModalAsync(Page modal) => PushModalAsync(modal, true);

		public Task PushModalAsync(Page modal, bool animated)
		{
			_modals.Add(modal);
			modal.NavigationProxy.Inner = this;
			Watch(modal);
			Invalidate();
			return Task.CompletedTask;
		}

		public Task<Page> PopModalAsync() => PopModalAsync(true);

		public Task<Page> PopModalAsync(bool animated)
		{
			if (_modals.Count == 0)
				return Task.FromResult<Page>(null);
			var modal = _modals[_modals.Count - 1];
			_modals.RemoveAt(_modals.Count - 1);
			Invalidate();
			Device.BeginInvokeOnMainThread(() => Release(modal));
			return Task.FromResult(modal);
		}

		/// <summary>As when the activity is destroyed: the renderers of every page are disposed.</summary>
		public void Dispose()
		{
			foreach (var modal in _modals)
				Release(modal);
			Release(_root);
		}

		/// <summary>Once a popped page is off the screen, its elements' renderers are disposed.</summary>
		static void Release(Element element)
		{
			foreach (var child in ((IElementController)element).LogicalChildren.ToList())
				Release(child);
			if (element is VisualElement visual && s_renderers.TryGetValue(visual, out var renderer))
			{
				s_renderers.Remove(visual);
				(renderer as IDisposable)?.Dispose();
			}
		}

		public Task PushAsync(Page page) => PushAsync(page, true);

		public Task PushAsync(Page page, bool animated) => throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");

		public Task<Page> PopAsync() => PopAsync(true);

		public Task<Page> PopAsync(bool animated) => throw new InvalidOperationException("PopAsync is not supported globally on Android, please use a NavigationPage.");

		public Task PopToRootAsync() => PopToRootAsync(true);

		public Task PopToRootAsync(bool animated) => throw new InvalidOperationException("PopToRootAsync is not supported globally on Android, please use a NavigationPage.");

		public void InsertPageBefore(Page page, Page before) => throw new InvalidOperationException("InsertPageBefore is not supported globally on Android, please use a NavigationPage.");

		public void RemovePage(Page page) => throw new InvalidOperationException("RemovePage is not supported globally on Android, please use a NavigationPage.");
	}
}
