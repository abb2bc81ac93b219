/*
 * Index bounds for a modifier group. ValidIndex is inclusive at both ends, so with MinIndex 0 and
 * MaxIndex 2, indexes 0, 1 and 2 pass.
 */
namespace OBDATEC.Mobile.CX.Maui.Models
{
    public class ModifierGroupIndex
    {
        public int? DefaultModifierIndex { get; set; }
        public int? SelectedModifierIndex { get; set; }

        public int MaxIndex { get; set; }
        public int MinIndex { get; set; }

        public bool ValidIndex(int index)
        {
            return index >= MinIndex && index <= MaxIndex;
        }
    }
}
