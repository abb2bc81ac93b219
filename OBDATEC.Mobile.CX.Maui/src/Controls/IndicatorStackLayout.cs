/*
 * A horizontal row of 8x8 dot images, one per item of its CustomIndicatorView. PopulatIndicators
 * stores the owner, listens for its Position changes, and adds or trims dots to match Count inside
 * a layout batch. Tapping a dot sets the owner's Position to that dot's index. Position changes
 * restyle the dots and the owner's arrows. Remove undoes these subscriptions.
 */
using System.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Controls;

public class IndicatorStackLayout : HorizontalStackLayout
{
    /// <summary>
    /// Set by PopulatIndicators; every other member dereferences it, so that call must come first.
    /// </summary>
    CustomIndicatorView customIndicatorView;
    TapGestureRecognizer tapGestureRecognizer;

    public void PopulatIndicators(CustomIndicatorView customIndicatorView, int oldCount)
    {
        this.customIndicatorView = customIndicatorView;
        this.customIndicatorView.PropertyChanged += CustomIndicatorView_PropertyChanged;
        ResetIndicatorCount(oldCount);
    }

    private void CustomIndicatorView_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if(e.PropertyName == CustomIndicatorView.PositionProperty.PropertyName) {
            ResetIndicatorImages();
            customIndicatorView.SetDirectionButtonImages();
        }
    }

    private void ResetIndicatorCount(int oldCount)
    {
        try
        {
            BatchBegin();
            if (oldCount < 0) oldCount = 0; // make sure we aren't smaller than zero, in the case where we didn't set it before.
            // Equal counts take the add branch, where the loop adds nothing.
            if (oldCount > customIndicatorView.Count)
            {
                RemoveRedundantIndicatorItems();
            }
            else
            {
                AddExtraIndicatorItems();
            }
        }
        finally
        {
            // Runs in finally so the dots get their images even if adding or removing fails. New
            // images have no Source until this point.
            ResetIndicatorImagesNonBatch();
            BatchCommit();
        }
    }

    private void AddExtraIndicatorItems()
    {
        int count = customIndicatorView.Count;
        int num = base.Children.Count;
        // create the gesture recogniser shared among each instance of the indicator.
        tapGestureRecognizer = new TapGestureRecognizer();
        tapGestureRecognizer.Tapped += TapGestureRecognizer_Tapped;
        // Adds only the shortfall; three existing dots and Count 5 add two.
        for (int i = 0; i < count - num; i++)
        {
            var image = new Image
            {
                Aspect = Aspect.AspectFit,
                WidthRequest = 8,
                HeightRequest = 8
            };
            image.GestureRecognizers.Add(tapGestureRecognizer);
            base.Children.Add(image);
        }
    }

    private void TapGestureRecognizer_Tapped(object sender, TappedEventArgs e)
    {
        // A dot's child index is its page, so tapping the third dot sets Position 2. That raises
        // PropertyChanged and restyles the dots.
        customIndicatorView.Position = base.Children.IndexOf((Image)sender);
    }

    private void ResetIndicatorImages()
    {
        try
        {
            BatchBegin();
            ResetIndicatorImagesNonBatch();
        }
        finally
        {
            BatchCommit();
        }
    }

    private void ResetIndicatorImagesNonBatch()
    {
        var position = customIndicatorView.Position;
        int count = base.Children.Count;
        // Only the child at Position gets the selected image. A Position outside the range leaves
        // every dot unselected.
        for (int i = 0; i < count; i++)
        {
            var isCurrent = i == position;
            var image = base.Children[i] as Image;
            if (image != null) {
                image.Source = isCurrent ? CustomIndicatorView.selected_indicator : CustomIndicatorView.unselected_indicator;
            }
        }
    }

    private void RemoveRedundantIndicatorItems()
    {
        var size = customIndicatorView.Count;
        // Trims from the front. Dots carry no per-index state and are restyled afterwards, so
        // which ones go does not matter.
        while (base.Children.Count > size)
            base.Children.RemoveAt(0);
    }

    public void Remove()
    {
        customIndicatorView.PropertyChanged -= CustomIndicatorView_PropertyChanged;
        if (base.Children?.Any() ?? false)
        {
            foreach (var child in base.Children)
            {
                if (child is Image image)
                {
                    // Takes off only the first recognizer of each image.
                    if (image?.GestureRecognizers?.Any() ?? false)
                        image?.GestureRecognizers?.RemoveAt(0);
                }
            }
        }
        // Null when no dots were ever added.
        if(tapGestureRecognizer != null) 
            tapGestureRecognizer.Tapped -= TapGestureRecognizer_Tapped;
    }
}
