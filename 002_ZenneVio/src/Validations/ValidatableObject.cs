/*
 * Wraps a value with a list of rules and exposes the outcome as bindable IsValid and Errors.
 * Validate runs every rule's Check on the current Value and collects the messages of the rules
 * that fail. Setting Value does not validate by itself, so views call Validate or ValidateCommand.
 * ResetIsValid returns the object to its valid, error-free starting state.
 */
using System.Collections.Generic;
using System.Linq;
using ZenneVio.ViewModels.Base;
using Xamarin.Forms;

namespace ZenneVio.Validations
{
    public class ValidatableObject<T> : ExtendedBindableObject, IValidity
    {
        readonly List<IValidationRule<T>> _validations;
        List<string> _errors;
        T _value;
        bool _isValid;

        public List<IValidationRule<T>> Validations => _validations;
        public List<string> Errors
        {
            get => _errors;
            set => SetProperty(ref _errors, value);
        }

        public T Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }
        public bool IsValid
        {
            get => _isValid;
            set => SetProperty(ref _isValid, value);
        }

        public ValidatableObject()
        {
            _isValid = true;
            _errors = new List<string>();
            _validations = new List<IValidationRule<T>>();
        }

        public void ResetIsValid()
        {
            IsValid = true;
            Errors = new List<string>();
        }

        public bool Validate()
        {
            Errors.Clear();

            // Example: with two rules where only the second fails, Errors becomes that rule's
            // single message and IsValid is false; with no rules the value is always valid.
            var errors = _validations.Where(v => !v.Check(Value))
                                     .Select(v => v.ValidationMessage);

            // A new list is assigned rather than filled in place because SetProperty raises
            // PropertyChanged only when the reference changes.
            Errors = errors.ToList();
            IsValid = !Errors.Any();

            return this.IsValid;
        }

        public System.Windows.Input.ICommand ValidateCommand => new Command(() => Validate());
    }
}
