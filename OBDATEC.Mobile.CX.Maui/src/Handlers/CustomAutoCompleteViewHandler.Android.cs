/*
 * Backs CustomAutoCompleteView on Android with an AppCompatAutoCompleteTextView. The property
 * mapper sends each cross-platform property change to a static Map method, which pushes the value
 * onto the native view. ConnectHandler subscribes four native events (detach, text change, item
 * click, editor action), and DisconnectHandler removes the same four before disposing the adapter
 * and the native view. Native input flows back to the virtual view: typed text through UpdateText
 * and OnTextChanged, a tapped suggestion through OnItemSelected and UpdateText, and the Done key
 * through ReturnCommand.
 */
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Handlers.Items;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using OBDATEC.Mobile.CX.Maui.Controls;
using OBDATEC.Mobile.CX.Maui.Extensions;
using AppCompatAutoCompleteTextView = AndroidX.AppCompat.Widget.AppCompatAutoCompleteTextView;
using View = Android.Views.View;

namespace OBDATEC.Mobile.CX.Maui.Handlers;

public partial class CustomAutoCompleteViewHandler : ViewHandler<CustomAutoCompleteView, AppCompatAutoCompleteTextView>, ICustomAutoCompleteViewHandler
{
    #region ICustomAutoCompleteViewHandler Methods

    /// <summary>
    /// Starts from ViewHandler.ViewMapper, so base view properties keep their mappings and the
    /// entries here add to them. ClearButtonVisibility is keyed by a literal string and mapped to
    /// an empty method, so changes to it are accepted but have no effect on Android.
    /// </summary>
    public static IPropertyMapper<CustomAutoCompleteView, CustomAutoCompleteViewHandler> Mapper =
        new PropertyMapper<CustomAutoCompleteView, CustomAutoCompleteViewHandler>(ViewHandler.ViewMapper)
        {
            [nameof(IView.Background)] = MapBackground,
            [nameof(ITextStyle.CharacterSpacing)] = MapCharacterSpacing,
            ["ClearButtonVisibility"] = MapClearButtonVisibility,
            [nameof(ITextStyle.Font)] = MapFont,
            [nameof(ITextInput.IsPassword)] = MapIsPassword,
            [nameof(ITextAlignment.HorizontalTextAlignment)] = MapHorizontalTextAlignment,
            [nameof(ITextAlignment.VerticalTextAlignment)] = MapVerticalTextAlignment,
            [nameof(ITextInput.IsReadOnly)] = MapIsReadOnly,
            [nameof(ITextInput.IsTextPredictionEnabled)] = MapIsTextPredictionEnabled,
            [nameof(ITextInput.Keyboard)] = MapKeyboard,
            [nameof(ITextInput.MaxLength)] = MapMaxLength,
            [nameof(IPlaceholder.Placeholder)] = MapPlaceholder,
            [nameof(IPlaceholder.PlaceholderColor)] = MapPlaceholderColor,
            [nameof(IEntry.ReturnType)] = MapReturnType,
            [nameof(IText.Text)] = MapText,
            [nameof(ITextStyle.TextColor)] = MapTextColor,
            [nameof(ITextInput.CursorPosition)] = MapCursorPosition,
            [nameof(ITextInput.SelectionLength)] = MapSelectionLength,
            [nameof(CustomAutoCompleteView.ItemsSource)] = MapItemsSource,
        };

    /// <summary>
    /// Every instance created this way shares the static Mapper, so an entry added to Mapper
    /// applies to all later handlers.
    /// </summary>
    public CustomAutoCompleteViewHandler() : this((IPropertyMapper)Mapper)
    {
    }

    protected override AppCompatAutoCompleteTextView CreatePlatformView()
    {
        var textView = new AppCompatAutoCompleteTextView(Context);
        // SetPadding takes raw pixels, so these values do not scale with screen density. The wide
        // right padding keeps text out of the rightmost 130 px.
        textView.SetPadding(20, 30, 130, 0);
#pragma warning disable CA1416    // 'View.DropDownVerticalOffset', 'AbsListView.ChoiceMode', 'View.MeasuredHeightAndState', 'View.MeasuredWidthAndState', and 'View.MeasuredState' are unsupported on: 'android' 29.0 and later
        textView.DropDownVerticalOffset = 3;
#pragma warning restore CA1416
        return textView;
    }

    /// <summary>
    /// Each dropdown row is expected to be a ContainerView that hosts a MAUI View whose
    /// BindingContext is the data item, and a click on any other kind of row is ignored. With
    /// TextMemberPath "Name" and an item whose Name is "Paris", the field shows "Paris". With no
    /// TextMemberPath, the item's ToString() is shown.
    /// </summary>
    private void OnItemClick(object? sender, AdapterView.ItemClickEventArgs e)
    {
        if (e.View is ContainerView container)
        {
            if (container.CurrentView is Microsoft.Maui.Controls.View view)
            {
                var val = view.BindingContext;
                // OnItemSelected runs before the text is replaced, so selection listeners still
                // see the old text in the field.
                VirtualView?.OnItemSelected(val);

                var text = string.IsNullOrEmpty(VirtualView.TextMemberPath)
                    ? val.ToString()
                    : val?.GetPropertyValueAsString(VirtualView?.TextMemberPath);

                VirtualView?.UpdateText(text);

                // Dropping focus and hiding the keyboard closes the input once a suggestion has
                // been chosen.
                VirtualView?.Unfocus();
                Context.HideKeyboard(sender as AppCompatAutoCompleteTextView);
            }
        }
    }

    /// <summary>
    /// Subscribed to ViewDetachedFromWindow, so the return type is reapplied when the native view
    /// leaves the window; both handler and view must still be present.
    /// </summary>
    private void OnViewDetachedFromWindow(object? sender, View.ViewDetachedFromWindowEventArgs e)
    {
        if (PlatformView is null || VirtualView is null)
        {
            return;
        }

        PlatformView?.UpdateReturnType(VirtualView);
    }

    private void OnTextChanged(object? sender, Android.Text.TextChangedEventArgs e)
    {
        if (VirtualView is null)
        {
            return;
        }

        // The virtual view's Text is updated from the native change first, so OnTextChanged below
        // receives the new value, not the previous one.
        VirtualView?.UpdateText(e);
        VirtualView?.OnTextChanged(VirtualView.Text);
    }

    protected override void ConnectHandler(AppCompatAutoCompleteTextView platformView)
    {
        // These four subscriptions must stay in step with the four removals in DisconnectHandler,
        // or handlers would keep firing on a torn-down view.
        base.ConnectHandler(platformView);
        platformView.ViewDetachedFromWindow += OnViewDetachedFromWindow;
        platformView.TextChanged += OnTextChanged;
        platformView.ItemClick += OnItemClick;
        platformView.EditorAction += OnEditorAction;
    }

    protected override void DisconnectHandler(AppCompatAutoCompleteTextView platformView)
    {
        if (platformView is null)
        {
            return;
        }

        // Stops listening to the current ItemsSource's collection changes before the native view
        // goes away.
        VirtualView?.UnSubscribeToCollectionChanged(VirtualView.ItemsSource);

        platformView.ViewDetachedFromWindow -= OnViewDetachedFromWindow;
        platformView.TextChanged -= OnTextChanged;
        platformView.ItemClick -= OnItemClick;
        platformView.EditorAction -= OnEditorAction;

        // The adapter is disposed and detached before the native view itself is disposed. The base
        // teardown runs last.
        platformView.Adapter?.Dispose();
        platformView.Adapter = null;
        platformView?.Dispose();
        base.DisconnectHandler(platformView);
    }

    public static void MapCharacterSpacing(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateCharacterSpacing(entry);
    }

    public static void MapClearButtonVisibility(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
    }

    public static void MapFont(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateFont(entry, handler?.MauiContext?.Services?.GetRequiredService<IFontManager>());
    }

    public static void MapIsPassword(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        // The Text mapping is reapplied before the password setting changes. MapIsReadOnly and
        // MapKeyboard follow the same order, so the current text is pushed to the native view
        // before the input mode changes.
        handler.UpdateValue(nameof(IText.Text));
        handler.PlatformView?.UpdateIsPassword(entry);
    }

    public static void MapHorizontalTextAlignment(ICustomAutoCompleteViewHandler handler,
        CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateHorizontalTextAlignment(entry);
    }

    public static void MapVerticalTextAlignment(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler?.PlatformView?.UpdateVerticalTextAlignment(entry);
    }

    public static void MapIsReadOnly(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.UpdateValue(nameof(IText.Text));
        handler.PlatformView?.UpdateIsReadOnly(entry);
    }

    public static void MapIsTextPredictionEnabled(ICustomAutoCompleteViewHandler handler,
        CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateIsTextPredictionEnabled(entry);
    }

    public static void MapKeyboard(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.UpdateValue(nameof(IText.Text));
        handler.PlatformView?.UpdateKeyboard(entry);
    }

    public static void MapMaxLength(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateMaxLength(entry);
    }

    public static void MapPlaceholder(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdatePlaceholder(entry);
    }

    public static void MapPlaceholderColor(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        // The placeholder color is applied only when the handler is this concrete class, not some
        // other implementation of the interface.
        if (handler is CustomAutoCompleteViewHandler)
        {
            handler.PlatformView?.UpdatePlaceholderColor(entry);
        }
    }

    public static void MapReturnType(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateReturnType(entry);
    }

    public static void MapText(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateText(entry);
    }

    public static void MapTextColor(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateTextColor(entry);
    }

    public static void MapCursorPosition(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateCursorPosition(entry);
    }

    public static void MapSelectionLength(ICustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.PlatformView?.UpdateSelectionLength(entry);
    }

    // We need to handle the Ime Action so the virtual keyboard knows when to dismiss
    void OnEditorAction(object? sender, TextView.EditorActionEventArgs e)
    {
        // Only the Done action is acted on, and other IME actions pass through untouched. Focus is
        // dropped before ReturnCommand receives the current text.
        if (e.ActionId == ImeAction.Done)
        {
            VirtualView?.Unfocus();
            VirtualView?.ReturnCommand?.Execute(VirtualView?.Text);
        }
    }

    /// <summary>
    /// Unlike the other Map methods, this one takes the concrete handler type, because
    /// UpdateItemsSource is a private instance method.
    /// </summary>
    public static void MapItemsSource(CustomAutoCompleteViewHandler handler, CustomAutoCompleteView entry)
    {
        handler.UpdateItemsSource();
    }

    /// <summary>
    /// These explicit interface members expose the base handler's views, so the static Map methods,
    /// typed against the interface, can reach them.
    /// </summary>
    CustomAutoCompleteView ICustomAutoCompleteViewHandler.VirtualView => VirtualView;

    AppCompatAutoCompleteTextView ICustomAutoCompleteViewHandler.PlatformView => PlatformView;


    /// <summary>
    /// Adds no commands of its own and inherits only ViewHandler's command mappings.
    /// </summary>
    public static CommandMapper<CustomAutoCompleteView, ICustomAutoCompleteViewHandler> CommandMapper =
        new(ViewHandler.ViewCommandMapper);

    #endregion

    void UpdateItemsSource()
    {
        // A suggestion list needs both a template and a source. If either is missing, the method
        // returns and any adapter already set stays in place.
        if (VirtualView?.ItemTemplate is null || VirtualView?.ItemsSource is null)
        {
            return;
        }

        // A new adapter is built on each ItemsSource change and replaces the one currently on the
        // native view.
        var adapter = new CustomAdapter(VirtualView!);
        PlatformView.Adapter = adapter;
    }
}
