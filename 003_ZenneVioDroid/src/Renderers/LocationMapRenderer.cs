/*
 * Android renderer for LocationMap that draws the element's Location as a pin and each of its
 * Items as its own default-pin marker. After the location availability check it requests the
 * native map. OnMapReady sets UI options, subscribes to native events and pushes the location and
 * items, and later property changes run through SetLocation and SetItems. Tapping an item marker
 * runs ItemTappedCommand with the matching item, which is found by the marker's index in _items.
 * Camera moves write the camera centre back to Location once tracking has started.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using ZenneVio.Core.Controls;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Services.LocationService;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;
using Xamarin.Forms.Maps.Android;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;
using ZenneVio.Droid.Renderers;

#endregion

[assembly: ExportRenderer(typeof(LocationMap), typeof(LocationMapRenderer))]

namespace ZenneVio.Droid.Renderers
{
    public class LocationMapRenderer
        : MapRenderer
    {
        #region Fields

        /// <summary>
        /// Pin for the element's Location. It exists only while ShowLocation is true and is
        /// excluded from item taps.
        /// </summary>
        private Marker _marker;
        /// <summary>
        /// Markers created by SetItems, in the same order as the element's Items. A clicked marker
        /// is mapped back to its item through this position.
        /// </summary>
        private List<Marker> _items;
        /// <summary>
        /// Set once SetLocation has centred the map while ShowLocation is false. It gates the
        /// camera write-back so the initial camera position cannot replace Location.
        /// </summary>
        private bool _locationTracked;

        #endregion

        #region Constructor

        public LocationMapRenderer(Context context) : base(context) { }

        #endregion

        #region Lifecycle

        /// <summary>
        /// Because this is async void, GetMapAsync runs only after the availability check
        /// completes, which is after this override has returned.
        /// </summary>
        protected override async void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Maps.Map> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                NativeMap.MarkerDragEnd -= NativeMap_MarkerDragEnd;

                NativeMap.MapClick -= NativeMap_MapClick;

                NativeMap.CameraIdle -= NativeMap_CameraIdle;

                NativeMap.MarkerClick -= NativeMap_MarkerClick;

                _locationTracked = false;
            }

            if (e.NewElement != null)
            {
                var formsMap = (LocationMap)e.NewElement;

                _locationTracked = false;

                var locationService = ViewModelLocator.Resolve<ILocationService>();

                // The user-location dot is shown only when the location service reports that
                // location is available.
                formsMap.IsShowingUser = await locationService.IsLocationAvailableAsync();

                Control.GetMapAsync(this);
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Both updates are ignored until NativeMap exists. OnMapReady then applies them.
            if (e.PropertyName == LocationMap.LocationProperty.PropertyName)
            {
                SetLocation();
            }

            if (e.PropertyName == LocationMap.ItemsProperty.PropertyName)
            {
                SetItems();
            }
        }

        protected override void OnMapReady(GoogleMap map)
        {
            base.OnMapReady(map);

            NativeMap.UiSettings.CompassEnabled = false;
            NativeMap.UiSettings.MyLocationButtonEnabled = false;
            NativeMap.UiSettings.MapToolbarEnabled = false;


            NativeMap.MarkerDragEnd += NativeMap_MarkerDragEnd;

            NativeMap.MapClick += NativeMap_MapClick;

            NativeMap.CameraIdle += NativeMap_CameraIdle;

            NativeMap.MarkerClick += NativeMap_MarkerClick;

            // Initial push, since earlier property changes were dropped while NativeMap was null.
            SetLocation();
            SetItems();
        }

        private void NativeMap_MarkerClick(object sender, GoogleMap.MarkerClickEventArgs e)
        {
            // Taps on the location pin are not item taps and are ignored.
            if (e.Marker == _marker)
            {
                return;
            }

            // Markers are matched by Id. The found index is then used with Items.ElementAt, so
            // Items must still hold the same sequence that built the markers.
            for (int i = 0; i < _items.Count; i++)
            {
                if (_items[i].Id == e.Marker.Id)
                {
                    var locationMap = (LocationMap)Element;

                    var item = locationMap.Items.ElementAt(i);

                    if (locationMap.ItemTappedCommand != null && locationMap.ItemTappedCommand.CanExecute(item))
                    {
                        locationMap.ItemTappedCommand.Execute(item);
                    }

                    return;
                }
            }
        }

        private void NativeMap_CameraIdle(object sender, EventArgs e)
        {
            var locationMap = (LocationMap)Element;

            // No write-back while a pin is shown or before the first centring. ShowLocation means
            // Location is driven by the element.
            if (locationMap.ShowLocation || !_locationTracked)
            {
                return;
            }

            var location = new Location(NativeMap.CameraPosition.Target.Latitude,
                                        NativeMap.CameraPosition.Target.Longitude);

            // If this changes the value, the property change reaches SetLocation. There it
            // recentres only when CenterOnUpdate is true, because tracking is already on.
            locationMap.Location = location;
        }

        private void NativeMap_MapClick(object sender, GoogleMap.MapClickEventArgs e)
        {
            // The tapped coordinate is not used. The command always receives the element's
            // TappedCommandParameter.
            var formsMap = (LocationMap)Element;

            if (formsMap.TappedCommand != null)
            {
                formsMap.TappedCommand.Execute(formsMap.TappedCommandParameter);
            }
        }

        private void NativeMap_MarkerDragEnd(object sender, GoogleMap.MarkerDragEndEventArgs e)
        {
            if (_marker == null)
            {
                return;
            }

            // The drop position is copied to the pin and written back to the element as a new
            // Location.
            _marker.Position = e.Marker.Position;

            var formsMap = (LocationMap)Element;

            formsMap.Location = new Location(e.Marker.Position.Latitude,
                                             e.Marker.Position.Longitude);
        }

        /// <summary>
        /// With ShowLocation true, a pin marks Location and the map centres when the pin is first
        /// created or when CenterOnUpdate is set. Otherwise any pin is removed and the map centres
        /// on the first call, which starts tracking, or whenever CenterOnUpdate is set.
        /// </summary>
        private void SetLocation()
        {
            if (NativeMap == null)
            {
                return;
            }

            var locationMap = (LocationMap)Element;

            // Location.Default means no location yet, so nothing is drawn or moved.
            if (locationMap.Location == Location.Default)
            {
                return;
            }

            if (locationMap.ShowLocation)
            {
                if (_marker == null)
                {
                    var options = new MarkerOptions();
                    options.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.map_pin_current));
                    options.SetPosition(new LatLng(locationMap.Location.Latitude, locationMap.Location.Longitude));
                    options.Draggable(false);

                    _marker = NativeMap.AddMarker(options);

                    CenterMap(locationMap);

                    // Returning right after creating the pin skips the CenterOnUpdate check, so
                    // the first pin always centres the map.
                    return;
                }

                _marker.Position = new LatLng(locationMap.Location.Latitude, locationMap.Location.Longitude);

                if (locationMap.CenterOnUpdate)
                {
                    CenterMap(locationMap);
                }

                return;
            }

            if (_marker != null)
            {
                _marker.Remove();
                _marker = null;
            }

            // The first pass sets _locationTracked, which turns on the camera write-back in
            // NativeMap_CameraIdle.
            if (locationMap.CenterOnUpdate || !_locationTracked)
            {
                _locationTracked = true;

                CenterMap(locationMap);
            }
        }

        /// <summary>
        /// Centres on Location with a radius of DefaultMapDistance metres. A value of 500 shows
        /// about 500 m around the point in each direction.
        /// </summary>
        private void CenterMap(LocationMap locationMap)
        {
            if (locationMap.Location == Location.Default)
            {
                return;
            }

            var position = new global::Xamarin.Forms.Maps.Position(locationMap.Location.Latitude,
                                                                   locationMap.Location.Longitude);

            var distance = global::Xamarin.Forms.Maps.Distance.FromMeters(locationMap.DefaultMapDistance);

            locationMap.MoveToRegion(global::Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(position, distance));
        }

        /// <summary>
        /// Removes every marker from the previous call and then adds one per item in Items order,
        /// so index i in _items always matches item i. The first call only creates the list.
        /// </summary>
        private void SetItems()
        {
            // Dropped before the map is ready. OnMapReady calls this method again.
            if (NativeMap == null)
            {
                return;
            }

            if (_items == null)
            {
                _items = new List<Marker>();
            }
            else
            {
                foreach (var item in _items)
                {
                    item.Remove();
                }

                _items.Clear();
            }

            var locationMap = (LocationMap)Element;

            IEnumerable<ILocationMapItem> items = locationMap.Items;

            foreach (var item in items)
            {
                var options = new MarkerOptions();
                options.SetIcon(
                    BitmapDescriptorFactory.FromResource(Resource.Drawable.map_pin_default));
                options.SetPosition(new LatLng(item.Latitude, item.Longitude));
                options.Draggable(false);

                _items.Add(NativeMap.AddMarker(options));
            }
        }
        #endregion
    }
}
