namespace OBDATEC.Mobile.CX.Maui.Views.Home.Templates;

public partial class RewardCardView : Microsoft.Maui.Controls.ContentView {
  
  public RewardCardView() {
    this.InitializeComponent();
  }
}
