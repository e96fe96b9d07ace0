/*
 * A ContentView that exposes three bindable properties: a refresh command, a refreshing flag that
 * defaults to false, and an indicator color that defaults to Color.Default. Each property reads
 * and writes through GetValue and SetValue.
 */
namespace ZenneVio.Core.Controls
{
    using System.Windows.Input;
    using Xamarin.Forms;

    public class RefreshableScrollView : ContentView
    {
        /// <summary>
        /// No default value is given, so RefreshCommand is null until it is set or bound.
        /// </summary>
        public static Xamarin.Forms.BindableProperty RefreshCommandProperty = BindableProperty.Create(nameof(RefreshCommand), typeof(ICommand), typeof(RefreshableScrollView));
        public static Xamarin.Forms.BindableProperty IsRefreshingProperty = BindableProperty.Create(nameof(IsRefreshing), typeof(bool), typeof(RefreshableScrollView), false);
        public static Xamarin.Forms.BindableProperty IndicatorColorProperty = BindableProperty.Create(nameof(IndicatorColor), typeof(Color), typeof(RefreshableScrollView), Color.Default);
        public ICommand RefreshCommand
        {
            get
            {
                return (ICommand)this.GetValue(RefreshCommandProperty);
            }

            set { this.SetValue(RefreshCommandProperty, value); }
        }

        public bool IsRefreshing
        {
            get
            {
                // The false default registered for IsRefreshingProperty gives the bool cast a
                // value to read even when IsRefreshing was never set.
                return (bool)this.GetValue(IsRefreshingProperty);
            }

            set { this.SetValue(IsRefreshingProperty, value); }
        }

        public Color IndicatorColor
        {
            get
            {
                return (Color)this.GetValue(IndicatorColorProperty);
            }

            set { this.SetValue(IndicatorColorProperty, value); }
        }
    }
}
