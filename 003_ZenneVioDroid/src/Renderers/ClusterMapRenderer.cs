/*
 * Android renderer for ClusterMap. It groups the map's items into clusters with the Google Maps
 * clustering library and draws a separate pin for the element's Location. When a new element
 * arrives, the renderer checks whether location is available and then requests the native map.
 * OnMapReady sets UI options, subscribes to native events, builds the ClusterManager with
 * IconClusterRender, and pushes the current location and items. Later changes to Location and
 * Items run through SetLocation and SetItems. Tapping an item or a cluster runs ItemsTappedCommand
 * with the tapped items, and camera moves write the camera centre back to Location and report the
 * visible region.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Views;
using ZenneVio.Core.Controls;
using ZenneVio.Core.Models.Questionnaires;
using ZenneVio.Droid.Controls;
using ZenneVio.Droid.Helpers;
using ZenneVio.Services.LocationService;
using ZenneVio.ViewModels.Base;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.View;
using Xamarin.Forms.Maps.Android;
using Xamarin.Forms.Platform.Android;
using ZenneVio.Droid.Renderers;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ClusterMap), typeof(ClusterMapRenderer))]

namespace ZenneVio.Droid.Renderers
{
    public class ClusterMapRenderer : MapRenderer, ClusterManager.IOnClusterClickListener, ClusterManager.IOnClusterItemClickListener
    {
        #region Fields

        /// <summary>
        /// Stays null until OnMapReady and is reset on element change. While it is null, SetItems
        /// does nothing.
        /// </summary>
        private ClusterManager _clusterManager;
        /// <summary>
        /// Pin for the element's Location. It exists only while ShowLocation is true.
        /// </summary>
        private Marker _marker;

        /// <summary>
        /// Set once SetLocation has centred the map while ShowLocation is false. Until then, camera
        /// idle events do not write back to Location, so the map's initial camera position cannot
        /// overwrite the element's value.
        /// </summary>
        private bool _locationTracked;

        #endregion

        #region Constructor

        public ClusterMapRenderer(Context context) : base(context) { }

        #endregion

        #region Lifecycle

        /// <summary>
        /// Because this is async void, GetMapAsync runs after the awaited availability check, which
        /// is after this override has already returned to its caller.
        /// </summary>
        protected override async void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Maps.Map> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                NativeMap.MarkerDragEnd -= NativeMap_MarkerDragEnd;

                NativeMap.MapClick -= NativeMap_MapClick;

                NativeMap.CameraIdle -= NativeMap_CameraIdle;

                _clusterManager = null;
                // Reset so that the next element starts with no cluster manager and no tracking.
                _locationTracked = false;
            }

            if (e.NewElement != null)
            {
                var formsMap = (ClusterMap)e.NewElement;

                _locationTracked = false;

                var locationService = ViewModelLocator.Resolve<ILocationService>();

                // The user-location dot is shown only when the location service reports that
                // location is available.
                formsMap.IsShowingUser = await locationService.IsLocationAvailableAsync();

                // Passing this renderer as the callback makes the map arrive at OnMapReady.
                Control.GetMapAsync(this);
            }
        }

        /// <summary>
        /// Both updates are no-ops before the map is ready: SetLocation checks NativeMap and
        /// SetItems checks the cluster manager. OnMapReady therefore calls both again.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == ClusterMap.LocationProperty.PropertyName)
            {
                SetLocation();
            }

            if (e.PropertyName == ClusterMap.ItemsProperty.PropertyName)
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

            _clusterManager = new ClusterManager(Context, NativeMap);
            // The next statement lowers the renderer's minimum cluster size to 1, so even small
            // groups are drawn with a count badge.
            _clusterManager.Renderer = new IconClusterRender(Context, NativeMap, _clusterManager);
            ((DefaultClusterRenderer)_clusterManager.Renderer).MinClusterSize = 1;

            _clusterManager.SetOnClusterClickListener(this);
            _clusterManager.SetOnClusterItemClickListener(this);
            // Marker clicks on the native map are routed to the cluster manager, which calls
            // OnClusterClick or OnClusterItemClick below.
            NativeMap.SetOnMarkerClickListener(_clusterManager);

            // Initial push of location and items, because property changes made before the map was
            // ready were dropped.
            SetLocation();
            SetItems();
        }

        /// <summary>
        /// A single tapped item is wrapped in a one-element list, so the command receives the same
        /// type of argument as it does for a cluster tap.
        /// </summary>
        public bool OnClusterItemClick(Java.Lang.Object item)
        {
            var map = (ClusterMap)Element;

            var clusterItem = (ClusterItem)item;

            var items = new List<ILocationMapItem>
            {
                clusterItem.Item
            };

            if (map.ItemsTappedCommand != null && map.ItemsTappedCommand.CanExecute(items))
            {
                map.ItemsTappedCommand.Execute(items);
            }

            // Returning true marks the click as handled, so the map's default marker behaviour
            // (info window and camera move) does not run.
            return true;
        }

        public bool OnClusterClick(ICluster cluster)
        {
            var map = (ClusterMap)Element;

            // Each ClusterItem is unwrapped back to the ILocationMapItem it holds. A badge showing
            // 3 yields a list of 3 items.
            var items = cluster.Items.Cast<ClusterItem>().Select(ci => ci.Item).ToList();

            if (map.ItemsTappedCommand != null && map.ItemsTappedCommand.CanExecute(items))
            {
                map.ItemsTappedCommand.Execute(items);
            }

            return true;
        }

        private void NativeMap_CameraIdle(object sender, EventArgs e)
        {
            // The cluster manager is told about every idle camera so it can re-cluster for the new
            // zoom level, even when the write-back below is skipped.
            _clusterManager.OnCameraIdle();

            var locationMap = (ClusterMap)Element;

            // Write-back happens only when no pin is shown and after the first centring. While
            // ShowLocation is true, Location comes from the element, not from the camera.
            if (locationMap.ShowLocation || !_locationTracked)
            {
                return;
            }

            var location = new Location(NativeMap.CameraPosition.Target.Latitude,
                                        NativeMap.CameraPosition.Target.Longitude);

            // If this changes the value, the property change reaches SetLocation. With
            // ShowLocation false and tracking already on, SetLocation recentres only when
            // CenterOnUpdate is true.
            locationMap.Location = location;

            if (locationMap.VisibleRegionChangedCommand != null)
            {
                // The region passed to the command is the camera centre plus the south-west and
                // north-east corners of the visible bounds.
                var southWestLocation = new Location(NativeMap.Projection.VisibleRegion.LatLngBounds.Southwest.Latitude,
                                                     NativeMap.Projection.VisibleRegion.LatLngBounds.Southwest.Longitude);

                var northEastLocation = new Location(NativeMap.Projection.VisibleRegion.LatLngBounds.Northeast.Latitude,
                                                     NativeMap.Projection.VisibleRegion.LatLngBounds.Northeast.Longitude);

                var visibleRegion = new ZenneVio.Core.Models.Randomiser.VisibleRegion(location, southWestLocation, northEastLocation);

                locationMap.VisibleRegionChangedCommand.Execute(visibleRegion);
            }
        }

        private void NativeMap_MapClick(object sender, GoogleMap.MapClickEventArgs e)
        {
            // The tapped coordinate is not used. The command always receives the element's
            // TappedCommandParameter.
            var formsMap = (ClusterMap)Element;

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

            // The drop position is copied to the location pin and then written to the element as a
            // new Location.
            _marker.Position = e.Marker.Position;

            var formsMap = (ClusterMap)Element;

            formsMap.Location = new Location(e.Marker.Position.Latitude,
                                             e.Marker.Position.Longitude);
        }

        /// <summary>
        /// Works in two modes. With ShowLocation true, a pin marks Location and the map centres
        /// when the pin is first created or when CenterOnUpdate is set. With ShowLocation false,
        /// any pin is removed and the map centres on the first call, which also starts tracking, or
        /// whenever CenterOnUpdate is set.
        /// </summary>
        private void SetLocation()
        {
            if (NativeMap == null)
            {
                return;
            }

            var clusterMap = (ClusterMap)Element;

            // Location.Default means no location yet, so nothing is drawn or moved.
            if (clusterMap.Location == Location.Default)
            {
                return;
            }

            if (clusterMap.ShowLocation)
            {
                if (_marker == null)
                {
                    var options = new MarkerOptions();
                    options.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.map_pin_current));
                    options.SetPosition(new LatLng(clusterMap.Location.Latitude, clusterMap.Location.Longitude));
                    options.Draggable(false);

                    _marker = NativeMap.AddMarker(options);

                    CenterMap(clusterMap);

                    // Returning right after creating the pin skips the CenterOnUpdate check, so
                    // the first pin always centres the map.
                    return;
                }

                _marker.Position = new LatLng(clusterMap.Location.Latitude, clusterMap.Location.Longitude);

                if (clusterMap.CenterOnUpdate)
                {
                    CenterMap(clusterMap);
                }

                return;
            }

            if (_marker != null)
            {
                _marker.Remove();
                _marker = null;
            }

            // The first pass here sets _locationTracked, which enables the camera write-back in
            // NativeMap_CameraIdle.
            if (clusterMap.CenterOnUpdate || !_locationTracked)
            {
                _locationTracked = true;

                CenterMap(clusterMap);
            }
        }

        /// <summary>
        /// Centres on Location with a radius of DefaultMapDistance metres. A value of 1000 shows
        /// about 1000 m around the point in each direction.
        /// </summary>
        private void CenterMap(ClusterMap clusterMap)
        {
            if (clusterMap.Location == Location.Default)
            {
                return;
            }

            var position = new global::Xamarin.Forms.Maps.Position(clusterMap.Location.Latitude,
                                                                   clusterMap.Location.Longitude);

            var distance = global::Xamarin.Forms.Maps.Distance.FromMeters(clusterMap.DefaultMapDistance);

            clusterMap.MoveToRegion(global::Xamarin.Forms.Maps.MapSpan.FromCenterAndRadius(position, distance));
        }

        private void SetItems()
        {
            // Items set before OnMapReady are dropped here and pushed again from OnMapReady.
            if (_clusterManager == null)
            {
                return;
            }

            var clusterMap = (ClusterMap)Element;

            IEnumerable<ILocationMapItem> items = clusterMap.Items;

            _clusterManager.ClearItems();
            _clusterManager.Cluster();
            // Every old item is cleared and the element's current Items are wrapped in ClusterItem
            // and re-clustered, so the map shows exactly the current list.
            _clusterManager.AddItems(items.Select(item => new ClusterItem(item)).ToList());
            _clusterManager.Cluster();
        }
        #endregion
    }

    /// <summary>
    /// Adapter that exposes an ILocationMapItem to the clustering library as a Java object. The
    /// position is captured once in the constructor, so a later coordinate change on the item shows
    /// only after SetItems runs again. Title and snippet are always empty.
    /// </summary>
    public class ClusterItem : Java.Lang.Object, IClusterItem
    {
        public ClusterItem(ILocationMapItem item)
        {
            Position = new LatLng(item.Latitude, item.Longitude);
            Item = item;
        }

        public LatLng Position { get; }
        public string Snippet => string.Empty;
        public string Title => string.Empty;

        public ILocationMapItem Item { get; }
    }

    /// <summary>
    /// Draws single items with the current-location pin drawable. Clusters are drawn as the same
    /// pin with a count badge in the top-right corner.
    /// </summary>
    public class IconClusterRender : DefaultClusterRenderer
    {
        #region Private Fields

        private readonly Context _context;
        private readonly Bitmap _pinBitmap;

        #endregion

        #region Constructor

        public IconClusterRender(Context context, GoogleMap map, ClusterManager clusterManager) : base(context, map, clusterManager)
        {
            _context = context;

            // Decoded once in the constructor and reused for sizing and drawing every cluster
            // icon.
            _pinBitmap = BitmapFactory.DecodeResource(_context.Resources, Resource.Drawable.map_pin_current);
        }

        #endregion

        #region Methods

        protected override void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions)
        {
            base.OnBeforeClusterItemRendered(item, markerOptions);

            markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.map_pin_current));
        }

        protected override void OnBeforeClusterRendered(ICluster cluster, MarkerOptions markerOptions)
        {
            base.OnBeforeClusterRendered(cluster, markerOptions);

            // The badge is a NotificationView given the cluster size as its text, then drawn
            // offscreen into a bitmap.
            var notificationView = new NotificationView(_context)
            {
                Count = cluster.Size.ToString()
            };

            // An unspecified measure spec lets the view take its natural size. Layout and drawing
            // then use exactly that measured size.
            var measureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            notificationView.Measure(measureSpec, measureSpec);

            notificationView.Layout(0, 0, notificationView.MeasuredWidth, notificationView.MeasuredHeight);
            var notificationBitmap = Bitmap.CreateBitmap(notificationView.MeasuredWidth, notificationView.MeasuredHeight, Bitmap.Config.Argb8888);
            var canvas = new Canvas(notificationBitmap);
            notificationView.Draw(canvas);

            // The canvas width is the wider of badge and pin plus a Dp.ToPixels(10) margin, and
            // the height is the pin plus Dp.ToPixels(5). With a 60 px pin and a 40 px badge, the
            // base width is 60 px before the margin.
            var width = Math.Max(notificationBitmap.Width, _pinBitmap.Width) + Dp.ToPixels(10);
            var height = _pinBitmap.Height + Dp.ToPixels(5);

            var bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            var canvas2 = new Canvas(bitmap);
            // The pin is centred horizontally and pushed down by the top offset, which leaves room
            // for the badge to overlap its upper part.
            canvas2.DrawBitmap(_pinBitmap, bitmap.Width / 2 - _pinBitmap.Width / 2, Dp.ToPixels(5), null);

            // The badge is right-aligned at y 0, so it sits over the top-right of the pin.
            canvas2.DrawBitmap(notificationBitmap, bitmap.Width - notificationBitmap.Width, 0, null);

            markerOptions.SetIcon(BitmapDescriptorFactory.FromBitmap(bitmap));
        }

        #endregion
    }
}
