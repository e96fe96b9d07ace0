/*
 * Stands in for Xamarin.Forms.Maps.Map, the map view (NuGet does not serve Xamarin.Forms.Maps).
 * With no native map behind it, MoveToRegion makes the given span the VisibleRegion and raises
 * PropertyChanged for it, so a renderer can follow.
 */
using System;

namespace Xamarin.Forms.Maps
{
    public class Map : View
    {
        public static readonly BindableProperty IsShowingUserProperty =
            BindableProperty.Create(nameof(IsShowingUser), typeof(bool), typeof(Map), false);

        private MapSpan _visibleRegion;

        public bool IsShowingUser
        {
            get { return (bool)GetValue(IsShowingUserProperty); }
            set { SetValue(IsShowingUserProperty, value); }
        }

        public MapSpan VisibleRegion
        {
            get { return _visibleRegion; }
            private set
            {
                OnPropertyChanging();
                _visibleRegion = value;
                OnPropertyChanged();
            }
        }

        public void MoveToRegion(MapSpan mapSpan)
        {
            VisibleRegion = mapSpan ?? throw new ArgumentNullException(nameof(mapSpan));
        }
    }
}
