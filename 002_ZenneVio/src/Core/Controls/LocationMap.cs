/*
 * Declares a map control with the same bindable settings as ClusterMap, except that it has no
 * visible-region command and names its item command ItemTappedCommand. Every property is a static
 * two-way BindableProperty with a GetValue/SetValue wrapper. Location alone has a change callback,
 * which forwards the new value to LocationChangedCommand; the rest are only stored.
 */
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using ZenneVio.Core.Models.Questionnaires;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Input;

namespace ZenneVio.Core.Controls
{
    public class LocationMap : Map  {

        public static readonly BindableProperty ShowLocationProperty =
            BindableProperty.Create("ShowLocation", typeof(bool), typeof(LocationMap), true, BindingMode.TwoWay);

        public bool ShowLocation
        {
            get { return (bool)GetValue(ShowLocationProperty); }
            set { SetValue(ShowLocationProperty, value); }
        }

        /// <summary>
        /// Registered with Location.Default as its initial value; the callback runs on later
        /// assignments, not for the default itself.
        /// </summary>
        public static readonly BindableProperty LocationProperty =
            BindableProperty.Create("Location", typeof(Location), typeof(LocationMap), ZenneVio.Core.Models.Questionnaires.Location.Default, BindingMode.TwoWay, null, OnLocationPropertyChanged);

        public Location Location
        {
            get { return (Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        /// <summary>
        /// Runs when Location changes on any LocationMap. It casts bindable back to LocationMap,
        /// passes the current Location (equal to newValue) to the command, and does nothing more
        /// when no command is bound. oldValue is not used.
        /// </summary>
        private static void OnLocationPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (LocationMap)bindable;
            if (ctrl.LocationChangedCommand != null)
            {
                ctrl.LocationChangedCommand.Execute(ctrl.Location);
            }
        }

        /// <summary>
        /// Must be a Command&lt;Location&gt;, since that is the registered type; a bound ICommand
        /// of another type does not fit it.
        /// </summary>
        public static readonly BindableProperty LocationChangedCommandProperty =
            BindableProperty.Create("LocationChangedCommand", typeof(Command<Location>), typeof(LocationMap), null, BindingMode.TwoWay);

        public Command<Location> LocationChangedCommand
        {
            get { return (Command<Location>)GetValue(LocationChangedCommandProperty); }
            set { SetValue(LocationChangedCommandProperty, value); }
        }

        public static readonly BindableProperty TappedCommandProperty =
            BindableProperty.Create("TappedCommand", typeof(ICommand), typeof(LocationMap), null, BindingMode.TwoWay);
        public ICommand TappedCommand
        {
            get { return (ICommand)GetValue(TappedCommandProperty); }
            set { SetValue(TappedCommandProperty, value); }
        }

        /// <summary>
        /// Stored independently of TappedCommand; this class never passes it to that command.
        /// </summary>
        public static readonly BindableProperty TappedCommandParameterProperty =
            BindableProperty.Create("TappedCommandParameter", typeof(object), typeof(LocationMap), null, BindingMode.TwoWay);

        public object TappedCommandParameter
        {
            get { return GetValue(TappedCommandParameterProperty); }
            set { SetValue(TappedCommandParameterProperty, value); }
        }


        /// <summary>
        /// Empty by default, and null only if a binding assigns null.
        /// </summary>
        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create("Items", typeof(IEnumerable<ILocationMapItem>), typeof(LocationMap), Enumerable.Empty<ILocationMapItem>(), BindingMode.TwoWay);

        public IEnumerable<ILocationMapItem> Items
        {
            get { return (IEnumerable<ILocationMapItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Singular name, unlike ClusterMap's ItemsTappedCommand.
        /// </summary>
        public static readonly BindableProperty ItemTappedCommandProperty =
            BindableProperty.Create("ItemTappedCommand", typeof(ICommand), typeof(LocationMap), null, BindingMode.TwoWay);

        public ICommand ItemTappedCommand
        {
            get { return (ICommand)GetValue(ItemTappedCommandProperty); }
            set { SetValue(ItemTappedCommandProperty, value); }
        }

        /// <summary>
        /// Off by default. DefaultMapDistance below defaults to 30 and, as an int with no
        /// validation, takes any value, including zero or negatives.
        /// </summary>
        public static readonly BindableProperty CenterOnUpdateProperty =
            BindableProperty.Create("CenterOnUpdate", typeof(bool), typeof(LocationMap), false, BindingMode.TwoWay);

        public bool CenterOnUpdate
        {
            get { return (bool)GetValue(CenterOnUpdateProperty); }
            set { SetValue(CenterOnUpdateProperty, value); }
        }

        public static readonly BindableProperty DefaultMapDistanceProperty =
            BindableProperty.Create("DefaultMapDistance", typeof(int), typeof(LocationMap), 30, BindingMode.TwoWay);

        public int DefaultMapDistance
        {
            get { return (int)GetValue(DefaultMapDistanceProperty); }
            set { SetValue(DefaultMapDistanceProperty, value); }
        }
    }
}
