/*
 * Tests whether a PropertyChanged event concerns given bindable properties by comparing
 * PropertyName with each property's name. A null or empty PropertyName matches any property. There
 * is one single-property check, Is, and four IsOneOf overloads for two to five properties. Because
 * the overloads take fixed arguments rather than a params array, no array is allocated on each
 * call.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace OBDATEC.Mobile.CX.Maui.Extensions;

public static class PropertyChangedEventArgsExtensions
{
    /// <summary>
    /// The comparison is exact and case-sensitive string equality.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool Is(this PropertyChangedEventArgs args, BindableProperty property)
    {
        if (string.IsNullOrEmpty(args.PropertyName))
            return true; // All properties have been changed

        return args.PropertyName == property.PropertyName;
    }

    /// <summary>
    /// True if the event names either property.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsOneOf(
        this PropertyChangedEventArgs args,
        BindableProperty p0,
        BindableProperty p1)
    {
        if (string.IsNullOrEmpty(args.PropertyName))
            return true; // All properties have been changed

        return args.PropertyName == p0.PropertyName ||
               args.PropertyName == p1.PropertyName;
    }

    /// <summary>
    /// Checks three properties the same way; the order only affects which comparisons run before a
    /// match.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsOneOf(
        this PropertyChangedEventArgs args,
        BindableProperty p0,
        BindableProperty p1,
        BindableProperty p2)
    {
        if (string.IsNullOrEmpty(args.PropertyName))
            return true; // All properties have been changed

        return args.PropertyName == p0.PropertyName ||
               args.PropertyName == p1.PropertyName ||
               args.PropertyName == p2.PropertyName;
    }

    /// <summary>
    /// Checks four properties the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsOneOf(
        this PropertyChangedEventArgs args,
        BindableProperty p0,
        BindableProperty p1,
        BindableProperty p2,
        BindableProperty p3)
    {
        if (string.IsNullOrEmpty(args.PropertyName))
            return true; // All properties have been changed

        return args.PropertyName == p0.PropertyName ||
               args.PropertyName == p1.PropertyName ||
               args.PropertyName == p2.PropertyName ||
               args.PropertyName == p3.PropertyName;
    }

    /// <summary>
    /// Checks five properties, the most any overload takes; more would need another overload or
    /// several calls combined.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static bool IsOneOf(
        this PropertyChangedEventArgs args,
        BindableProperty p0,
        BindableProperty p1,
        BindableProperty p2,
        BindableProperty p3,
        BindableProperty p4)
    {
        if (string.IsNullOrEmpty(args.PropertyName))
            return true; // All properties have been changed

        return args.PropertyName == p0.PropertyName ||
               args.PropertyName == p1.PropertyName ||
               args.PropertyName == p2.PropertyName ||
               args.PropertyName == p3.PropertyName ||
               args.PropertyName == p4.PropertyName;
    }
}
