// Stand-in for CommunityToolkit.Maui's EventToCommandBehavior: runs Command when the named event of the attached element fires.
using System.Reflection;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// EventName is read only when the behaviour attaches, so changing it later leaves the handler on
/// the old event, and there is no EventArgsConverter here. The toolkit's behaviour re-registers
/// when EventName changes and can pass the event arguments through a converter.
/// </summary>
public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty =
        BindableProperty.Create(nameof(EventName), typeof(string), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandProperty =
        BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandParameterProperty =
        BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    EventInfo eventInfo;
    Delegate handler;

    public string EventName
    {
        get => (string)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        // Bindings on the behaviour resolve against the element's binding context.
        SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: bindable));

        eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event '{EventName}' on {bindable.GetType().Name}");
        var invoke = typeof(EventToCommandBehavior).GetMethod(nameof(OnEvent), BindingFlags.NonPublic | BindingFlags.Instance);
        handler = invoke.CreateDelegate(eventInfo.EventHandlerType, this);
        eventInfo.AddEventHandler(bindable, handler);
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        eventInfo?.RemoveEventHandler(bindable, handler);
        RemoveBinding(BindingContextProperty);
        base.OnDetachingFrom(bindable);
    }

    void OnEvent(object sender, object eventArgs)
    {
        // Without a CommandParameter the command gets the event's arguments.
        var parameter = IsSet(CommandParameterProperty) ? CommandParameter : eventArgs;
        if (Command?.CanExecute(parameter) == true)
            Command.Execute(parameter);
    }
}
