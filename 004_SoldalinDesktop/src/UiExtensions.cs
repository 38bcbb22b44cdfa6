/*
 * Runs a configuration callback on an object, then returns that same object for chaining.
 */
using System;

namespace Soldalin.Desktop;

public static class UiExtensions
{
    public static T Also<T>(this T element, Action<T> configure)
    {
        configure(element);
        return element;
    }
}
