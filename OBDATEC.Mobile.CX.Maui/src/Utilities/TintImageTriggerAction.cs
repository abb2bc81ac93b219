/*
 * A trigger action that tints an Image through the CommunityToolkit IconTintColorBehavior. If one
 * is already attached it gets the new color; otherwise a new one is added, so repeated firings do
 * not stack behaviors.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Linq;

namespace OBDATEC.Mobile.CX.Maui.Utilities
{
    public class TintImageTriggerAction : TriggerAction<Image>
    {
        public Color TintColor { get; set; }

        protected override void Invoke(Image sender)
        {

            // Only the first IconTintColorBehavior found is updated.
            var tintBehavior = sender.Behaviors.FirstOrDefault(x => x is IconTintColorBehavior) as IconTintColorBehavior;

            if (tintBehavior is not null)
            {
                tintBehavior.TintColor = TintColor;
            }
            else
            {
                sender.Behaviors.Add(new IconTintColorBehavior
                {
                    TintColor = this.TintColor
                });
            }
        }
    }
}
