/*
 * Pairs a header string with a list of account history items. The class itself is the list, seeded
 * from the constructor's items, so one object carries both the header and its entries.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.More.Template
{
    public class AccountHistoryGroupItemViewModel : List<AccountHistoryItemViewModel>
    {
       public string Header { get; set; }

        public AccountHistoryGroupItemViewModel(string header, List<AccountHistoryItemViewModel> accountHistoryItemViewModels) : base(accountHistoryItemViewModels)
        {
            this.Header = header;

        }
    }
}
