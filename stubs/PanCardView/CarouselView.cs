// Stand-in for PanCardView.CarouselView: the cards view in its carousel form.
namespace PanCardView;

public class CarouselView : CardsView
{
}
