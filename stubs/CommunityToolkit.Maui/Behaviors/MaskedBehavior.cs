// Stand-in for CommunityToolkit.Maui's MaskedBehavior: formats the input's text by Mask, 'X' taking one typed character.
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Behaviors;

public class MaskedBehavior : Behavior<InputView>
{
    public static readonly BindableProperty MaskProperty =
        BindableProperty.Create(nameof(Mask), typeof(string), typeof(MaskedBehavior));

    public string Mask
    {
        get => (string)GetValue(MaskProperty);
        set => SetValue(MaskProperty, value);
    }

    protected override void OnAttachedTo(InputView bindable)
    {
        base.OnAttachedTo(bindable);
        bindable.TextChanged += OnTextChanged;
        Apply(bindable);
    }

    protected override void OnDetachingFrom(InputView bindable)
    {
        bindable.TextChanged -= OnTextChanged;
        base.OnDetachingFrom(bindable);
    }

    void OnTextChanged(object sender, TextChangedEventArgs e) => Apply((InputView)sender);

    void Apply(InputView view)
    {
        var mask = Mask;
        if (string.IsNullOrEmpty(mask) || string.IsNullOrEmpty(view.Text))
            return;

        // The typed characters are the text without the mask's literals; literals are put back
        // only in front of a typed character, so deleting past one removes it too.
        var typed = new Queue<char>(view.Text.Where(c => c == 'X' || !mask.Contains(c)));
        var result = new System.Text.StringBuilder();
        foreach (var m in mask)
        {
            if (typed.Count == 0)
                break;
            result.Append(m == 'X' ? typed.Dequeue() : m);
        }

        var text = result.ToString();
        if (text != view.Text)
            view.Text = text;
    }
}
