/*
 * Stands in for the phone's screen and touch: shows the current page (Application.Current's
 * MainPage or the top of its modal stack, through NavigationPage stacks and a TabbedPage's current
 * tab) as numbered text lines, and turns typed commands into the touches and device events they
 * stand for. Each element shown gets the renderer the app exports for it (Platform.CreateRenderer),
 * so the renderers' code runs; pages coming on and off screen get Appearing and Disappearing;
 * alerts and action sheets arrive through MessagingCenter, as on Android. What the renderers' native
 * views show is shown too: the toolbar's icon, a field's clear icon and line colour, a map's
 * markers, the web view's page; touches on those go to the native views.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using Plugin.Geolocator;
using Plugin.Media;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Maps.Android;
using AView = Android.Views.View;
using EditText = Android.Widget.EditText;
using View = Xamarin.Forms.View;

namespace AndroidHost
{
    /// <summary>
    /// Each refresh rebuilds the numbered lines from scratch. A pending alert or action sheet,
    /// queued from MessagingCenter, fills the screen alone. Otherwise the top modal page or
    /// MainPage is walked through navigation and tab pages into its views, creating renderers and
    /// pairing each line with its element and tap action. Newly shown pages get Appearing and pages
    /// no longer shown get Disappearing. Commands name lines by their 1-based number from the last
    /// build, so numbers hold only until the next refresh. The busy flag and change time set here
    /// let the input thread wait until the screen settles.
    /// </summary>
    internal class Screen
    {
        public const string Help = "commands: tap N | type N TEXT | pick N INDEX | date N YYYY-MM-DD | time N HH:MM | check N | tab N"
                                 + " | clear N | map N LAT LON | pan N LAT LON | marker N K | back | refresh | gps LAT LON | photo [PATH] | show | quit";

        private readonly List<(string Text, Element Element, Action Tap)> _lines = new List<(string, Element, Action)>();
        private readonly ConcurrentQueue<object> _dialogs = new ConcurrentQueue<object>();
        private readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> _itemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();
        private Activity _activity;
        private List<Page> _shownPages = new List<Page>();
        private TabbedPage _tabs;
        private string _toolbarIcon;
        private Action _refresh;
        private string _printed;
        private volatile bool _busy;
        private long _changed = DateTime.UtcNow.Ticks;

        public Screen()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => _dialogs.Enqueue(alert));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, sheet) => _dialogs.Enqueue(sheet));
        }

        public void Show(Activity activity)
        {
            _activity = activity;
            Refresh(true);
        }

        /// <summary>Prints the screen if it changed since last printed, or if forced.</summary>
        public void Refresh(bool force)
        {
            if (_activity == null)
                return;
            Build();
            var text = string.Join(Environment.NewLine, _lines.Select((line, i) => $"{i + 1,3}  {line.Text?.Replace("\n", "\n     ")}"));
            if (force || text != _printed)
            {
                Console.WriteLine("------------------------------------------------------------");
                Console.WriteLine(text);
                _printed = text;
                Volatile.Write(ref _changed, DateTime.UtcNow.Ticks);
            }
        }

        /// <summary>Waits, as a person reading the screen would, until it has not changed for half a second and shows no work going on (30 s at most).</summary>
        public void WaitUntilSettled()
        {
            var until = DateTime.UtcNow.AddSeconds(30);
            while (DateTime.UtcNow < until && (_busy || DateTime.UtcNow.Ticks - Volatile.Read(ref _changed) < TimeSpan.TicksPerSecond / 2))
                Thread.Sleep(100);
        }

        public void Run(string command)
        {
            Action action;
            try
            {
                action = Parse(command.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is OverflowException)
            {
                Console.WriteLine(e is ArgumentOutOfRangeException || e is IndexOutOfRangeException ? "? No such line." : $"? {e.Message}");
                return;
            }
            action?.Invoke();
            Refresh(true);
        }

        private Action Parse(string[] words)
        {
            switch (words.FirstOrDefault())
            {
                case null:
                case "show":
                    return null;
                case "tap":
                    return Line(words).Tap ?? throw new ArgumentException("Nothing to tap there.");
                case "type":
                    var input = At<InputView>(words);
                    return () => input.Text = words.Length > 2 ? words[2] : string.Empty;
                case "pick":
                    var picker = At<Picker>(words);
                    var index = int.Parse(words[2], CultureInfo.InvariantCulture);
                    return () => picker.SelectedIndex = index;
                case "date":
                    var datePicker = At<DatePicker>(words);
                    var date = DateTime.ParseExact(words[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    return () =>
                    {
                        // The date dialog, as on Android: it focuses the picker, sets the date, and closes.
                        var controller = (IVisualElementController)datePicker;
                        controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
                        controller.SetValueFromRenderer(DatePicker.DateProperty, date);
                        controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
                    };
                case "time":
                    var timePicker = At<TimePicker>(words);
                    var time = TimeSpan.ParseExact(words[2], "hh\\:mm", CultureInfo.InvariantCulture);
                    return () => timePicker.Time = time;
                case "check":
                    var element = Line(words).Element;
                    if (element is CheckBox box)
                        return () => box.IsChecked = !box.IsChecked;
                    var toggle = At<Switch>(words);
                    return () => toggle.IsToggled = !toggle.IsToggled;
                case "tab":
                    var tab = (_tabs ?? throw new ArgumentException("No tabs on the screen.")).Children[int.Parse(words[1], CultureInfo.InvariantCulture) - 1];
                    return () => _tabs.CurrentPage = tab;
                case "clear":
                    var field = Native(Line(words).Element) as EditText;
                    var icon = field?.GetCompoundDrawables()[2] ?? throw new ArgumentException($"Line {words[1]} shows no clear icon.");
                    float x = field.Width - field.PaddingRight - icon.IntrinsicWidth / 2f, y = field.Height / 2f;
                    return () =>
                    {
                        field.OnTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, x, y, 0));
                        field.OnTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, x, y, 0));
                    };
                case "map":
                case "pan":
                    var googleMap = MapAt(words);
                    var point = words[2].Split(' ').Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToArray();
                    var at = new LatLng(point[0], point[1]);
                    return words[0] == "map" ? () => googleMap.Click(at) : (Action)(() => googleMap.Pan(at));
                case "marker":
                    var markerMap = MapAt(words);
                    var marker = markerMap.Markers[int.Parse(words[2], CultureInfo.InvariantCulture) - 1];
                    return () => markerMap.ClickMarker(marker);
                case "back":
                    return Back;
                case "refresh":
                    return _refresh ?? throw new ArgumentException("Nothing to refresh on the screen.");
                case "gps":
                    var latitude = double.Parse(words[1], CultureInfo.InvariantCulture);
                    var longitude = double.Parse(words[2], CultureInfo.InvariantCulture);
                    return () => CrossGeolocator.GivePosition(latitude, longitude);
                case "photo":
                    var path = words.Length > 1 ? string.Join(" ", words.Skip(1)) : null;
                    if (path != null && !File.Exists(path))
                        throw new ArgumentException($"No such file: {path}");
                    return () => CrossMedia.GivePhoto(path);
                case "quit":
                    return () => throw new QuitException();
                default:
                    throw new ArgumentException(Help);
            }
        }

        /// <summary>The native view the element's renderer made, if it made one.</summary>
        private static AView Native(Element element)
            => element is VisualElement visual && Platform.GetRenderer(visual)?.View is ViewGroup group && group.ChildCount > 0 ? group.GetChildAt(0) : null;

        private GoogleMap MapAt(string[] words)
            => (Platform.GetRenderer(At<Xamarin.Forms.Maps.Map>(words)) as MapRenderer)?.Control.Map ?? throw new ArgumentException($"Line {words[1]} shows no map.");

        /// <summary>Names what an image view or marker shows: a resource by its name, a drawn bitmap by its size or the texts on it.</summary>
        private static string Picture(object image)
        {
            var resourceId = (image as Android.Graphics.Drawables.Drawable)?.ResourceId ?? (image as Android.Graphics.Bitmap)?.ResourceId ?? 0;
            if (resourceId != 0)
                return Android.Content.Res.Resources.System.GetResourceEntryName(resourceId);
            var bitmap = (Android.Graphics.Bitmap)image;
            return bitmap.Texts.Count > 0 ? $"badge {string.Join(" ", bitmap.Texts)}" : $"bitmap {bitmap.Width}x{bitmap.Height}";
        }

        /// <summary>What a native field shows beside its text: its clear icon, its line's or track's colour.</summary>
        private static string Decor(AView native)
        {
            var edit = native as EditText;
            var line = edit?.Background?.FilterColor ?? (native as Android.Widget.Switch)?.TrackDrawable.FilterColor;
            return (edit?.GetCompoundDrawables()[2] != null ? "  [clear]" : string.Empty) + (line is Android.Graphics.Color color ? $"  (colour #{color.ToArgb:X8})" : string.Empty);
        }

        private static string ToolbarIcon(AView view)
        {
            if (view is Android.Widget.ImageView image)
                return image.Image == null ? null : Picture(image.Image);
            var group = view as ViewGroup;
            return Enumerable.Range(0, group?.ChildCount ?? 0).Select(i => ToolbarIcon(group.GetChildAt(i))).FirstOrDefault(icon => icon != null);
        }

        private (string Text, Element Element, Action Tap) Line(string[] words) => _lines[int.Parse(words[1], CultureInfo.InvariantCulture) - 1];

        private T At<T>(string[] words) where T : Element
            => Line(words).Element as T is T element && (element as VisualElement)?.IsEnabled != false
                ? element
                : throw new ArgumentException($"Line {words[1]} is no {typeof(T).Name} to use.");

        /// <summary>Android's back button: cancels a dialog, else goes to the top page, which pops itself or its stack; unhandled, the app closes.</summary>
        private void Back()
        {
            if (_dialogs.TryDequeue(out var dialog))
            {
                (dialog as AlertArguments)?.SetResult(false);
                (dialog as ActionSheetArguments)?.SetResult(((ActionSheetArguments)dialog).Cancel);
                return;
            }
            var main = Application.Current.MainPage;
            if (!(main.Navigation.ModalStack.LastOrDefault() ?? main).SendBackButtonPressed())
            {
                Console.WriteLine("(the app was closed)");
                throw new QuitException();
            }
        }

        private void Add(string text, Element element = null, Action tap = null) => _lines.Add((text, element, tap));

        private void Build()
        {
            _lines.Clear();
            _tabs = null;
            _toolbarIcon = null;
            _refresh = null;
            _busy = false;
            if (_dialogs.TryPeek(out var dialog))
            {
                ShowDialog(dialog);
                return;
            }

            var pages = new List<Page>();
            var main = Application.Current?.MainPage;
            if (main == null)
                Add("(starting)");
            else
                ShowPage(main.Navigation.ModalStack.LastOrDefault() ?? main, pages);

            foreach (var page in _shownPages.Except(pages).Reverse())
                page.SendDisappearing();
            foreach (var page in pages.Except(_shownPages))
                page.SendAppearing();
            _shownPages = pages;
        }

        private void ShowDialog(object dialog)
        {
            void Answer(Action answer)
            {
                _dialogs.TryDequeue(out _);
                answer();
            }

            if (dialog is AlertArguments alert)
            {
                Add($"!! {alert.Title}");
                if (!string.IsNullOrEmpty(alert.Message))
                    Add(alert.Message);
                if (alert.Accept != null)
                    Add($"<{alert.Accept}>", null, () => Answer(() => alert.SetResult(true)));
                Add($"<{alert.Cancel}>", null, () => Answer(() => alert.SetResult(false)));
                return;
            }

            var sheet = (ActionSheetArguments)dialog;
            Add($"!! {sheet.Title}");
            foreach (var button in (sheet.Buttons ?? Enumerable.Empty<string>()).Append(sheet.Destruction).Append(sheet.Cancel).Where(b => b != null))
                Add($"<{button}>", null, () => Answer(() => sheet.SetResult(button)));
        }

        private void ShowPage(Page page, List<Page> pages)
        {
            pages.Add(page);
            Platform.CreateRenderer(page, _activity);
            switch (page)
            {
                case NavigationPage navigation:
                    _toolbarIcon = ToolbarIcon((Platform.GetRenderer(navigation) as Xamarin.Forms.Platform.Android.AppCompat.NavigationPageRenderer)?.Toolbar);
                    ShowPage(navigation.CurrentPage, pages);
                    return;
                case TabbedPage tabs:
                    _tabs = tabs;
                    Add("tabs: " + string.Join("  ", tabs.Children.Select((child, i) => child == tabs.CurrentPage ? $"[{i + 1} {child.Title}]" : $"{i + 1} {child.Title}")));
                    ShowPage(tabs.CurrentPage, pages);
                    return;
            }

            var back = pages.OfType<NavigationPage>().Any(navigation => navigation.StackDepth > 1) ? "< " : string.Empty;
            Add($"== {back}{page.Title} =={(_toolbarIcon == null ? string.Empty : $"  (toolbar icon: {_toolbarIcon})")}");
            foreach (var item in pages.SelectMany(p => p.ToolbarItems))
                Add($"[{item.Text}]", item, item.IsEnabled ? () => ((IMenuItemController)item).Activate() : (Action)null);
            if (page.IsBusy)
            {
                _busy = true;
                Add("(working...)");
            }
            if (page is ContentPage content)
                Walk(content.Content, null);
        }

        private void Walk(Element element, Action tap)
        {
            if (element is VisualElement visual)
            {
                if (!visual.IsVisible)
                    return;
                Platform.CreateRenderer(visual, _activity);
            }
            var taps = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
            if (taps?.Count > 0)
                tap = () => taps.ForEach(recognizer => recognizer.SendTapped((View)element));
            var enabled = (element as VisualElement)?.IsEnabled != false;
            var native = Native(element);

            switch (element)
            {
                case Label label:
                    var caption = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrEmpty(caption) || tap != null)
                        Add(caption, label, tap);
                    return;
                case InputView input:
                    var text = input is Entry entry && entry.IsPassword ? new string('*', input.Text?.Length ?? 0) : input.Text;
                    Add($"{input.Placeholder}: [{text}]{(enabled ? string.Empty : " (disabled)")}{Decor(native)}", input, tap);
                    return;
                case Button button:
                    Add($"<{button.Text}>{(enabled ? string.Empty : " (disabled)")}", button, enabled ? button.SendClicked : (Action)null);
                    return;
                case ImageButton imageButton:
                    Add("<image button>", imageButton, enabled ? imageButton.SendClicked : (Action)null);
                    return;
                case Picker picker:
                    var items = string.Join(", ", picker.Items.Select((item, i) => $"{i}={item}"));
                    Add($"{picker.Title}: {(picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : "-")}  ({items}){Decor(native)}", picker, tap);
                    return;
                case DatePicker datePicker:
                    Add($"date: {((native as EditText)?.Text == string.Empty ? "-" : datePicker.Date.ToString("yyyy-MM-dd"))}{Decor(native)}", datePicker, tap);
                    return;
                case TimePicker timePicker:
                    Add($"time: {timePicker.Time:hh\\:mm}", timePicker, tap);
                    return;
                case CheckBox box:
                    Add(box.IsChecked ? "[x]" : "[ ]", box, enabled ? () => box.IsChecked = !box.IsChecked : tap);
                    return;
                case Switch toggle:
                    Add((toggle.IsToggled ? "(on)" : "(off)") + Decor(native), toggle, enabled ? () => toggle.IsToggled = !toggle.IsToggled : tap);
                    return;
                case ActivityIndicator indicator:
                    if (indicator.IsRunning)
                    {
                        _busy = true;
                        Add("(working...)");
                    }
                    return;
                case Image _:
                case BoxView _:
                    if (tap != null)
                        Add("[image]", element, tap);
                    return;
                case ListView list:
                    ShowList(list);
                    return;
                case ItemsView itemsView:
                    ShowItems(itemsView);
                    return;
                case WebView web:
                    var page = native as Android.Webkit.WebView;
                    Add(page == null ? $"[web] {(web.Source as UrlWebViewSource)?.Url}" : $"[web] {page.Url} ({page.Title})", web, tap);
                    return;
                case Xamarin.Forms.Maps.Map map:
                    var shown = (native as MapView)?.Map;
                    Add("[map]" + (shown == null ? string.Empty : $" centre {shown.CameraPosition.Target.Latitude:F5},{shown.CameraPosition.Target.Longitude:F5}"
                        + string.Concat(shown.Markers.Select((m, i) => $"\n  marker {i + 1}: {Picture(m.Icon.Bitmap)} at {m.Position.Latitude:F5},{m.Position.Longitude:F5}"))), map, tap);
                    return;
                case RefreshView refreshView:
                    _busy |= refreshView.IsRefreshing;
                    if (enabled)
                        _refresh = _refresh ?? (() => ((IVisualElementController)refreshView).SetValueFromRenderer(RefreshView.IsRefreshingProperty, true));
                    break;
            }

            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, tap);
        }

        private void ShowList(ListView list)
        {
            if (list.IsPullToRefreshEnabled && list.IsEnabled)
                _refresh = _refresh ?? list.BeginRefresh;
            if (list.IsRefreshing)
            {
                _busy = true;
                Add("(refreshing...)");
            }
            if (list.Header is View header)
                Walk(header, null);
            var rows = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (list.IsGroupingEnabled)
            {
                for (var g = 0; g < rows.Count; g++)
                {
                    var group = rows.GetGroup(g);
                    ShowCell(group.HeaderContent, null);
                    for (var i = 0; i < group.Count; i++)
                    {
                        var (groupIndex, index, cell) = (g, i, group[i]);
                        ShowCell(cell, () => list.NotifyRowTapped(groupIndex, index, cell));
                    }
                }
            }
            else
            {
                for (var i = 0; i < rows.Count; i++)
                {
                    var (index, cell) = (i, rows[i]);
                    ShowCell(cell, () => list.NotifyRowTapped(index, cell));
                }
            }
            if (list.Footer is View footer)
                Walk(footer, null);
        }

        private void ShowCell(Cell cell, Action tap)
        {
            switch (cell)
            {
                case ViewCell viewCell:
                    Walk(viewCell.View, tap);
                    break;
                case TextCell textCell:
                    Add(string.IsNullOrEmpty(textCell.Detail) ? textCell.Text : $"{textCell.Text} - {textCell.Detail}", textCell, tap);
                    break;
            }
        }

        private void ShowItems(ItemsView itemsView)
        {
            var items = itemsView.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            if (items.Count == 0 && itemsView.EmptyView != null)
            {
                if (itemsView.EmptyView is View emptyView)
                    Walk(emptyView, null);
                else
                    Add(itemsView.EmptyView.ToString());
                return;
            }

            var views = _itemViews.GetOrCreateValue(itemsView);
            foreach (var item in items)
            {
                Action tap = null;
                if (itemsView is SelectableItemsView selectable && selectable.SelectionMode == SelectionMode.Single)
                    tap = () => selectable.SelectedItem = item;
                else if (itemsView is SelectableItemsView multiple && multiple.SelectionMode == SelectionMode.Multiple)
                    tap = () => { if (!multiple.SelectedItems.Remove(item)) multiple.SelectedItems.Add(item); };

                if (itemsView.ItemTemplate == null)
                {
                    Add(item?.ToString(), null, tap);
                    continue;
                }
                if (!views.TryGetValue(item, out var view))
                {
                    view = (View)itemsView.ItemTemplate.CreateContent(item, itemsView);
                    view.BindingContext = item;
                    itemsView.AddLogicalChild(view);
                    views[item] = view;
                }
                Walk(view, tap);
            }
        }
    }
}
