/*
 * Pairs a header with a list of menu items, so a grouped list can show each section's title above
 * its entries.
 */
using System.Collections.Generic;
using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.Template
{
    public class MoreGroupItemViewModel:List<MoreItemViewModel>
    {
        public string Header { get; set; }
        /// <summary>
        /// The base List constructor copies the given items into this group.
        /// </summary>
        public MoreGroupItemViewModel(string header, List<MoreItemViewModel> moreItemViewModels):base(moreItemViewModels)
        {
            Header = header;
        }
    }
}
