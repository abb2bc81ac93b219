/*
 * Holds the display data for one selectable radio option. Setters for the selection flag, the
 * images, the value and the background color raise change notifications so bound views update.
 */
using Microsoft.Maui.Graphics;
using System.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class RadioModel : INotifyPropertyChanged
    {
		private Color _selectedBackgroundColor;
		public Color SelectedBackgroundColor
		{
			get { return _selectedBackgroundColor; }
			set
			{
				// Each observable setter compares first, so assigning an equal value raises no
				// PropertyChanged.
				if (_selectedBackgroundColor != value)
				{
					_selectedBackgroundColor = value;
					OnPropertyChanged(nameof(SelectedBackgroundColor));
				}
			}
		}

		private ImageSource _selectedImage;
		public ImageSource SelectedImage
		{
			get { return _selectedImage; }
			set
			{
				if (_selectedImage != value)
				{
					_selectedImage = value;
					OnPropertyChanged(nameof(SelectedImage));
				}
			}
		}
		/// <summary>
		/// IsFirstItem, LabelText, SmallLabelText and Index are plain auto-properties and raise no
		/// notification if changed after binding.
		/// </summary>
		public bool IsFirstItem { get; set; }

		private bool _isSelected;

		public string LabelText { get; set; }
		public string SmallLabelText { get; set; }
		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				if (_isSelected != value)
				{
					_isSelected = value;
					OnPropertyChanged(nameof(IsSelected));
				}
			}
		}

		private object _selectedValue;
		public object SelectedValue
		{
			get { return _selectedValue; }
			set
			{
				// For object this is a reference comparison: two separately boxed ints of 5
				// differ, so assigning one after the other notifies again.
				if (_selectedValue != value)
				{
					_selectedValue = value;
					OnPropertyChanged(nameof(SelectedValue));
				}
			}
		}

		private string _secondaryImage;

		public string SecondaryImage
		{
			get { return _secondaryImage; }
			set
			{
				if (_secondaryImage != value)
				{
					_secondaryImage = value;
					OnPropertyChanged(nameof(SecondaryImage));
				}
			}
		}

		public int Index { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
