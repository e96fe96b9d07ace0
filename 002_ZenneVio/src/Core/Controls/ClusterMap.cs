/*
 * Declares a map control whose settings and callbacks are all bindable properties, so a page or
 * view model drives it through data binding. Each property pairs a static BindableProperty
 * registration with a CLR wrapper that reads and writes through GetValue and SetValue, and every
 * registration uses two-way binding. Only Location has a change callback, which hands the new
 * value to LocationChangedCommand. The other properties (tap, item-tap and visible-region
 * commands, the item list, and the centring and distance settings) are only stored; nothing in
 * this class reads them.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using ZenneVio.Core.Models.Questionnaires;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;

namespace ZenneVio.Core.Controls
{
    public class ClusterMap : Map  {

        /// <summary>
        /// Defaults to true, while CenterOnUpdate defaults to false; both are plain flags with no
        /// change callback here.
        /// </summary>
        public static readonly BindableProperty ShowLocationProperty =
            BindableProperty.Create("ShowLocation", typeof(bool), typeof(ClusterMap), true, BindingMode.TwoWay);

        public bool ShowLocation
        {
            get { return (bool)GetValue(ShowLocationProperty); }
            set { SetValue(ShowLocationProperty, value); }
        }

        /// <summary>
        /// Starts at Location.Default and registers OnLocationPropertyChanged, so later
        /// assignments, whether from code or from a binding, reach LocationChangedCommand.
        /// </summary>
        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create("Location", typeof(Location), typeof(ClusterMap), ZenneVio.Core.Models.Questionnaires.Location.Default, BindingMode.TwoWay, null, OnLocationPropertyChanged);

        public Location Location
        {
            get { return (Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Static because BindableProperty callbacks are shared by all instances; the control
        /// arrives as bindable, and the cast holds because the property is registered on
        /// ClusterMap. It reads ctrl.Location, which already holds newValue, and calls Execute
        /// without consulting CanExecute; with no command bound, the change is simply stored.
        /// </summary>
        private static void OnLocationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (ClusterMap)bindable;
            if (ctrl.LocationChangedCommand != null)
            {
                ctrl.LocationChangedCommand.Execute(ctrl.Location);
            }
        }

        /// <summary>
        /// Typed as Command&lt;Location&gt; rather than ICommand, so a binding source must supply
        /// exactly that command type, while the other commands accept any ICommand.
        /// </summary>
        public static readonly BindableProperty LocationChangedCommandProperty =
            BindableProperty.Create("LocationChangedCommand", typeof(Command<Location>), typeof(ClusterMap), null, BindingMode.TwoWay);

        public Command<Location> LocationChangedCommand
        {
            get { return (Command<Location>)GetValue(LocationChangedCommandProperty); }
            set { SetValue(LocationChangedCommandProperty, value); }
        }

        /// <summary>
        /// Has no change callback; the control only holds this command.
        /// </summary>
        public static readonly BindableProperty VisibleRegionChangedCommandProperty =
            BindableProperty.Create("VisibleRegionChangedCommand", typeof(ICommand), typeof(ClusterMap), null, BindingMode.TwoWay);
        public ICommand VisibleRegionChangedCommand
        {
            get { return (ICommand)GetValue(VisibleRegionChangedCommandProperty); }
            set { SetValue(VisibleRegionChangedCommandProperty, value); }
        }

        public static readonly BindableProperty TappedCommandProperty =
            BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(ClusterMap), null, BindingMode.TwoWay);
        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(TappedCommandProperty); }
            set { SetValue(TappedCommandProperty, value); }
        }

        /// <summary>
        /// Held separately from TappedCommand; nothing in this class passes it to that command.
        /// </summary>
        public static readonly BindableProperty TappedCommandParameterProperty =
            BindableProperty.Create("TappedCommandParameter", typeof(object), typeof(ClusterMap), null, BindingMode.TwoWay);

        public object TappedCommandParameter
        {
            get { return GetValue(TappedCommandParameterProperty); }
            set { SetValue(TappedCommandParameterProperty, value); }
        }


        /// <summary>
        /// Defaults to an empty sequence rather than null, so enumerating Items works before any
        /// binding supplies a list.
        /// </summary>
        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create("Items", typeof(IEnumerable<ILocationMapItem>), typeof(ClusterMap), Enumerable.Empty<ILocationMapItem>(), BindingMode.TwoWay);

        public IEnumerable<ILocationMapItem> Items
        {
            get { return (IEnumerable<ILocationMapItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Named ItemsTappedCommand here, while LocationMap uses ItemTappedCommand; a binding must
        /// use the name of the control it targets.
        /// </summary>
        public static readonly BindableProperty ItemsTappedCommandProperty =
            BindableProperty.Create("ItemsTappedCommand", typeof(ICommand), typeof(ClusterMap), null, BindingMode.TwoWay);

        public ICommand ItemsTappedCommand
        {
            get { return (ICommand)GetValue(ItemsTappedCommandProperty); }
            set { SetValue(ItemsTappedCommandProperty, value); }
        }

        public static readonly BindableProperty CenterOnUpdateProperty =
            BindableProperty.Create("CenterOnUpdate", typeof(bool), typeof(ClusterMap), false, BindingMode.TwoWay);

        public bool CenterOnUpdate
        {
            get { return (bool)GetValue(CenterOnUpdateProperty); }
            set { SetValue(CenterOnUpdateProperty, value); }
        }

        /// <summary>
        /// Defaults to 30 and is stored as an int with no range check, so zero or negative values
        /// are accepted as given.
        /// </summary>
        public static readonly BindableProperty DefaultMapDistanceProperty =
            BindableProperty.Create("DefaultMapDistance", typeof(int), typeof(ClusterMap), 30, BindingMode.TwoWay);

        public int DefaultMapDistance
        {
            get { return (int)GetValue(DefaultMapDistanceProperty); }
            set { SetValue(DefaultMapDistanceProperty, value); }
        }
    }
}
