/*
 * Gives bindable objects a SetProperty helper that stores a new value and raises PropertyChanged
 * only when the value differs by object.Equals. When the property type is an observable
 * collection, each new collection assigned also gets a handler. That handler re-raises the
 * property's change notification whenever items are added or removed. The params overload notifies
 * several property names at once through OnPropertyChanged.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ZenneVio.ViewModels.Base
{
    public abstract class ExtendedBindableObject : BindableObject
    {
        protected void SetProperty<TProp>(
            ref TProp currentValue,
            TProp newValue,
            [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(currentValue, newValue))
            {
                return;
            }

            // The check uses the declared type TProp, not the runtime value, so a collection
            // stored in a property declared as object or IEnumerable gets no handler.
            if (typeof(INotifyCollectionChanged).IsAssignableFrom(typeof(TProp)))
            {
                var collection = (INotifyCollectionChanged)newValue;

                if (collection != null)
                {
                    collection.CollectionChanged += new NotifyCollectionChangedEventHandler((sender, e) =>
                    {
                        base.OnPropertyChanged(propertyName);
                    });
                }
            }

            currentValue = newValue;
            base.OnPropertyChanged(propertyName);
        }

        protected void SetProperty<TProp>(
            ref TProp currentValue,
            TProp newValue,
            params string[] propertyNames)
        {
            if (object.Equals(currentValue, newValue))
            {
                return;
            }

            if (typeof(INotifyCollectionChanged).IsAssignableFrom(typeof(TProp)))
            {
                var collection = (INotifyCollectionChanged)newValue;

                if (collection != null)
                {
                    collection.CollectionChanged += new NotifyCollectionChangedEventHandler((sender, e) =>
                    {
                        // Item changes notify only the first listed name, while the assignment
                        // below notifies all of them; with an empty list FirstOrDefault gives
                        // null.
                        base.OnPropertyChanged(propertyNames.FirstOrDefault());
                    });
                }
            }

            currentValue = newValue;
            OnPropertyChanged(propertyNames);
        }


        protected void OnPropertyChanged(params string[] propertyNames)
        {
            // Null is rejected because there is nothing to loop over; an empty array is allowed
            // and raises nothing.
            if (propertyNames == null) throw new ArgumentNullException(nameof(propertyNames), "You must tell the subscriber which properties have changed.");

            foreach (var pName in propertyNames)
            {
                base.OnPropertyChanged(pName);
            }
        }
    }
}
