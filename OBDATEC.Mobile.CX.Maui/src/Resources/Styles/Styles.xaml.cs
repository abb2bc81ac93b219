/*
 * Builds this resource dictionary from its markup and can also return a check visual made in code:
 * a white 18-unit ring outlined with one resource brush, with a 13-unit dot filled with another
 * resource centered inside it. The dot is registered by name in a scope attached to the grid, so
 * the visual-state setters that target "check" can find it. Both colors come from a lookup that
 * tries this dictionary first, then the application's resources, and throws if neither has the
 * key.
 */
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;

namespace OBDATEC.Mobile.CX.Maui.Resources.Styles;

public partial class Styles : ResourceDictionary
{
    public Styles()
    {
        InitializeComponent();
    }

    private object LoadCheckTemplate()
    {
        var ring = new Ellipse
        {
            Fill = Brush.White,
            StrokeThickness = 2,
            WidthRequest = 18,
            HeightRequest = 18,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        // The lookup returns object, so the brush is applied through SetValue rather than by
        // assigning the Stroke property.
        ring.SetValue(Shape.StrokeProperty, FindStaticResource("BrownBeefColor"));

        var check = new Ellipse
        {
            StyleId = "check",
            WidthRequest = 13,
            HeightRequest = 13,
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        check.SetValue(Shape.FillProperty, FindStaticResource("CompliantOrangeColor"));

        var grid = new Grid
        {
            Children =
            {
                ring,
                check
            },
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Start
        };

        // The setters' TargetName "check" is looked up in this scope on the grid, so the dot must
        // be registered under exactly that name.
        var scope = new NameScope();
        NameScope.SetNameScope(grid, scope);
        ((INameScope)scope).RegisterName("check", check);

        var groups = new VisualStateGroupList
        {
            new VisualStateGroup
            {
                Name = "CheckedStates",
                States =
                {
                    new VisualState
                    {
                        // Only the dot's opacity changes, 1 when checked and 0 when unchecked,
                        // while the ring stays visible in both states.
                        Name = "Checked",
                        Setters =
                        {
                            new Setter { TargetName = "check", Property = VisualElement.OpacityProperty, Value = 1d }
                        }
                    },
                    new VisualState
                    {
                        Name = "Unchecked",
                        Setters =
                        {
                            new Setter { TargetName = "check", Property = VisualElement.OpacityProperty, Value = 0d }
                        }
                    }
                }
            }
        };
        grid.SetValue(VisualStateManager.VisualStateGroupsProperty, groups);

        return grid;
    }

    private object FindStaticResource(string key)
    {
        // If both dictionaries define the key, the value here wins.
        if (TryGetValue(key, out var value))
            return value;

        // Without a current application, a key missing here goes straight to the exception.
        if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
