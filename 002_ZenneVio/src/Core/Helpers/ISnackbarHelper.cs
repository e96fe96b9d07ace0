/*
 * Shows a message for a duration that defaults to 3000, with an optional action and callback.
 */
using System;

namespace ZenneVio.Core.Helpers
{
    public interface ISnackbarHelper
    {
        void Show(string message, double duration = 3000, string action = null, Action<object> callback = null);
    }
}
