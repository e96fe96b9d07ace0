/*
 * Stands in for Google Play services maps (Android.Gms.Maps, .Model), its clustering utility
 * (Com.Google.Maps.Android.Clustering, .View) and Xamarin.Forms.Maps.Android (MapRenderer,
 * FormsMaps.Init). The map draws nothing: it keeps its markers and its camera, which the
 * renderer moves to the Forms map's VisibleRegion (the camera then goes idle, later, as on a phone).
 * Clustering groups the items that fall in one cell of a 4 x 4 grid over the visible region.
 * Device input for the screen: GoogleMap.Click, GoogleMap.ClickMarker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.View;
using Xamarin.Forms.Platform.Android;

namespace Android.Gms.Maps.Model
{
    public class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    public class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast)
        {
            Southwest = southwest;
            Northeast = northeast;
        }

        public LatLng Southwest { get; }

        public LatLng Northeast { get; }
    }

    public class VisibleRegion : Java.Lang.Object
    {
        public VisibleRegion(LatLngBounds bounds)
        {
            LatLngBounds = bounds;
        }

        public LatLngBounds LatLngBounds { get; }
    }

    public class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target)
        {
            Target = target;
        }

        public LatLng Target { get; }
    }

    public class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        /// <summary>The icon's bitmap (the stand-in's own member).</summary>
        public Bitmap Bitmap { get; }
    }

    public static class BitmapDescriptorFactory
    {
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor(BitmapFactory.DecodeResource(null, resourceId));

        public static BitmapDescriptor FromBitmap(Bitmap image) => new BitmapDescriptor(image);
    }

    public class MarkerOptions : Java.Lang.Object
    {
        internal BitmapDescriptor Icon { get; private set; }

        internal LatLng Position { get; private set; }

        internal bool IsDraggable { get; private set; }

        public MarkerOptions SetIcon(BitmapDescriptor icon)
        {
            Icon = icon;
            return this;
        }

        public MarkerOptions SetPosition(LatLng position)
        {
            Position = position;
            return this;
        }

        public MarkerOptions Draggable(bool draggable)
        {
            IsDraggable = draggable;
            return this;
        }
    }

    public class Marker : Java.Lang.Object
    {
        private static int _count;
        private readonly GoogleMap _map;

        internal Marker(GoogleMap map, MarkerOptions options)
        {
            _map = map;
            Id = "m" + Interlocked.Increment(ref _count);
            Position = options.Position;
            Icon = options.Icon;
        }

        public string Id { get; }

        public LatLng Position { get; set; }

        /// <summary>The marker's icon (the stand-in's own member).</summary>
        public BitmapDescriptor Icon { get; }

        public void Remove() => _map.Markers.Remove(this);
    }
}

namespace Android.Gms.Maps
{
    public interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public class UiSettings : Java.Lang.Object
    {
        public bool CompassEnabled { get; set; } = true;

        public bool MyLocationButtonEnabled { get; set; } = true;

        public bool MapToolbarEnabled { get; set; } = true;
    }

    public class Projection : Java.Lang.Object
    {
        internal Projection(VisibleRegion visibleRegion)
        {
            VisibleRegion = visibleRegion;
        }

        public VisibleRegion VisibleRegion { get; }
    }

    public class GoogleMap : Java.Lang.Object
    {
        private IOnMarkerClickListener _markerClickListener;

        public interface IOnMarkerClickListener
        {
            bool OnMarkerClick(Marker marker);
        }

        public class MapClickEventArgs : EventArgs
        {
            public MapClickEventArgs(LatLng point)
            {
                Point = point;
            }

            public LatLng Point { get; }
        }

        public class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(Marker marker)
            {
                Marker = marker;
            }

            public Marker Marker { get; }

            public bool Handled { get; set; } = true;
        }

        public class MarkerDragEndEventArgs : EventArgs
        {
            public MarkerDragEndEventArgs(Marker marker)
            {
                Marker = marker;
            }

            public Marker Marker { get; }
        }

        public event EventHandler<MapClickEventArgs> MapClick;

        public event EventHandler<MarkerClickEventArgs> MarkerClick;

        // No marker is draggable here (003 makes none draggable), so no drag ever ends.
        public event EventHandler<MarkerDragEndEventArgs> MarkerDragEnd
        {
            add { }
            remove { }
        }

        public event EventHandler CameraIdle;

        public UiSettings UiSettings { get; } = new UiSettings();

        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0));

        public Projection Projection { get; private set; } = new Projection(new VisibleRegion(new LatLngBounds(new LatLng(0, 0), new LatLng(0, 0))));

        /// <summary>The markers on the map, in the order added (the stand-in's own member).</summary>
        public List<Marker> Markers { get; } = new List<Marker>();

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(this, options);
            Markers.Add(marker);
            return marker;
        }

        public void SetOnMarkerClickListener(IOnMarkerClickListener listener) => _markerClickListener = listener;

        /// <summary>The person taps the map at a point (device input).</summary>
        public void Click(LatLng point) => MapClick?.Invoke(this, new MapClickEventArgs(point));

        /// <summary>The person taps a marker (device input).</summary>
        public void ClickMarker(Marker marker)
        {
            MarkerClick?.Invoke(this, new MarkerClickEventArgs(marker));
            _markerClickListener?.OnMarkerClick(marker);
        }

        internal void MoveCamera(LatLng target, LatLngBounds bounds)
        {
            CameraPosition = new CameraPosition(target);
            Projection = new Projection(new VisibleRegion(bounds));
            SynchronizationContext.Current.Post(_ => CameraIdle?.Invoke(this, EventArgs.Empty), null);
        }
    }

    public class MapView : Android.Views.View
    {
        private readonly GoogleMap _map = new GoogleMap();

        public MapView(Context context)
            : base(context)
        {
        }

        public void GetMapAsync(IOnMapReadyCallback callback)
            => SynchronizationContext.Current.Post(_ => callback.OnMapReady(_map), null);
    }
}

namespace Com.Google.Maps.Android.Clustering
{
    public interface IClusterItem
    {
        LatLng Position { get; }

        string Title { get; }

        string Snippet { get; }
    }

    public interface ICluster
    {
        ICollection Items { get; }

        int Size { get; }
    }

    internal class Cluster : ICluster
    {
        public List<IClusterItem> List { get; } = new List<IClusterItem>();

        public ICollection Items => List;

        public int Size => List.Count;
    }

    public class ClusterManager : Java.Lang.Object, GoogleMap.IOnMarkerClickListener
    {
        private readonly GoogleMap _map;
        private readonly List<IClusterItem> _items = new List<IClusterItem>();
        private readonly Dictionary<Marker, Cluster> _shown = new Dictionary<Marker, Cluster>();
        private IOnClusterClickListener _clusterClickListener;
        private IOnClusterItemClickListener _itemClickListener;

        public ClusterManager(Context context, GoogleMap map)
        {
            _map = map;
        }

        public interface IOnClusterClickListener
        {
            bool OnClusterClick(ICluster cluster);
        }

        public interface IOnClusterItemClickListener
        {
            bool OnClusterItemClick(Java.Lang.Object item);
        }

        public IClusterRenderer Renderer { get; set; }

        public void SetOnClusterClickListener(IOnClusterClickListener listener) => _clusterClickListener = listener;

        public void SetOnClusterItemClickListener(IOnClusterItemClickListener listener) => _itemClickListener = listener;

        public void ClearItems() => _items.Clear();

        public void AddItems(ICollection items) => _items.AddRange(items.Cast<IClusterItem>());

        public void OnCameraIdle() => Cluster();

        /// <summary>Groups the items by a 4 x 4 grid over the visible region and puts one marker on the map per group.</summary>
        public void Cluster()
        {
            foreach (var marker in _shown.Keys)
                marker.Remove();
            _shown.Clear();

            var bounds = _map.Projection.VisibleRegion.LatLngBounds;
            double cellLat = Math.Max((bounds.Northeast.Latitude - bounds.Southwest.Latitude) / 4, 1e-9);
            double cellLon = Math.Max((bounds.Northeast.Longitude - bounds.Southwest.Longitude) / 4, 1e-9);
            var renderer = (DefaultClusterRenderer)Renderer;
            foreach (var group in _items.GroupBy(i => (Math.Floor(i.Position.Latitude / cellLat), Math.Floor(i.Position.Longitude / cellLon))))
            {
                var cluster = new Cluster();
                cluster.List.AddRange(group);
                var options = new MarkerOptions().SetPosition(group.First().Position);
                if (cluster.Size >= renderer.MinClusterSize)
                    renderer.BeforeClusterRendered(cluster, options);
                else
                    renderer.BeforeClusterItemRendered((Java.Lang.Object)group.First(), options);
                _shown[_map.AddMarker(options)] = cluster;
            }
        }

        public bool OnMarkerClick(Marker marker)
        {
            if (!_shown.TryGetValue(marker, out var cluster))
                return false;
            if (cluster.Size >= ((DefaultClusterRenderer)Renderer).MinClusterSize)
                return _clusterClickListener?.OnClusterClick(cluster) ?? false;
            return _itemClickListener?.OnClusterItemClick((Java.Lang.Object)cluster.List[0]) ?? false;
        }
    }
}

namespace Com.Google.Maps.Android.Clustering.View
{
    public interface IClusterRenderer
    {
    }

    public class DefaultClusterRenderer : Java.Lang.Object, IClusterRenderer
    {
        public DefaultClusterRenderer(Context context, GoogleMap map, ClusterManager clusterManager)
        {
        }

        public int MinClusterSize { get; set; } = 4;

        internal void BeforeClusterRendered(ICluster cluster, MarkerOptions options) => OnBeforeClusterRendered(cluster, options);

        internal void BeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions options) => OnBeforeClusterItemRendered(item, options);

        protected virtual void OnBeforeClusterRendered(ICluster cluster, MarkerOptions markerOptions)
        {
        }

        protected virtual void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions)
        {
        }
    }
}

namespace Xamarin.Forms.Maps.Android
{
    using Xamarin.Forms.Maps;

    public class MapRenderer : ViewRenderer<Map, MapView>, IOnMapReadyCallback
    {
        public MapRenderer(Context context)
            : base(context)
        {
        }

        protected GoogleMap NativeMap { get; private set; }

        protected override MapView CreateNativeControl() => new MapView(Context);

        void IOnMapReadyCallback.OnMapReady(GoogleMap map)
        {
            NativeMap = map;
            OnMapReady(map);
        }

        protected virtual void OnMapReady(GoogleMap map) => MoveToVisibleRegion();

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == nameof(Map.VisibleRegion))
                MoveToVisibleRegion();
        }

        private void MoveToVisibleRegion()
        {
            var span = Element.VisibleRegion;
            if (NativeMap == null || span == null)
                return;
            var center = span.Center;
            NativeMap.MoveCamera(new LatLng(center.Latitude, center.Longitude),
                                 new LatLngBounds(new LatLng(center.Latitude - span.LatitudeDegrees / 2, center.Longitude - span.LongitudeDegrees / 2),
                                                  new LatLng(center.Latitude + span.LatitudeDegrees / 2, center.Longitude + span.LongitudeDegrees / 2)));
        }
    }
}

namespace Xamarin
{
    public static class FormsMaps
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle) => IsInitialized = true;
    }
}
