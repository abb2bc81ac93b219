/*
 * Holds a rating value and a selection flag, notifying listeners on every assignment.
 */
using System.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class RatingItem : INotifyPropertyChanged
    {
        private bool isSelected;
        private int ratingValue;

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                // There is no equality check here, so reassigning the same value still raises
                // PropertyChanged and bound views refresh each time.
                isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }

        public int RatingValue
        {
            get { return ratingValue; }
            set
            {
                ratingValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(RatingValue)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
