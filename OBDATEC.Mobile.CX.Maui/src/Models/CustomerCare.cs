using OBDATEC.Mobile.CX.Dtos;

namespace OBDATEC.Mobile.CX.Maui.Models;

/// <summary>
/// What the customer care pages gather, one step after another, until the feedback is sent.
/// </summary>
public class CustomerCare
{
    public SelectItem SelectedTopic { get; set; }

    public int SelectedTopicIndex { get; set; }

    public bool IsProblemTopic => SelectedTopic?.Value is TopicType.Problem;

    public bool IsForUpdate { get; set; }

    public bool IsFromLocation { get; set; }

    public bool IsLocationSelected { get; set; }

    private SelectItem locationSelectedItem;

    /// <summary>
    /// The answer to "a specific restaurant?": a Yes (its Value true) means a restaurant is to be chosen.
    /// </summary>
    public SelectItem LocationSelectedItem
    {
        get => locationSelectedItem;
        set
        {
            locationSelectedItem = value;
            IsLocationSelected = value?.Value is true;
        }
    }

    public bool? WasOnlineOrder { get; set; }

    public DateTime? VisitedDate { get; set; }

    public SelectItem SelectedTimeValue { get; set; }

    public SelectItem SelectedPickupValue { get; set; }

    public List<ContactUsProblemCategory> SelectedProblemCategories { get; set; }

    /// <summary>
    /// A visit that was not an online order cannot keep categories that need one.
    /// </summary>
    public bool MustUpdateProblemCategories => WasOnlineOrder != true && SelectedProblemCategories?.Any(x => x.RequiresOnlineOrdering) == true;

    public string Experience { get; set; }

    public bool IsImageAttached { get; set; }

    public ImageInfo ImageInfo { get; set; }

    public string Firstname { get; set; }

    public string Lastname { get; set; }

    public string Email { get; set; }

    public string AccountEmail { get; set; }

    public string Phone { get; set; }

    public SelectItem SelectedContactBy { get; set; }

    public void Clear()
    {
        SelectedTopic = null;
        SelectedTopicIndex = 0;
        IsForUpdate = false;
        IsFromLocation = false;
        IsLocationSelected = false;
        LocationSelectedItem = null;
        WasOnlineOrder = null;
        VisitedDate = null;
        SelectedTimeValue = null;
        SelectedPickupValue = null;
        SelectedProblemCategories = null;
        Experience = null;
        IsImageAttached = false;
        ImageInfo = null;
        Firstname = null;
        Lastname = null;
        Email = null;
        AccountEmail = null;
        Phone = null;
        SelectedContactBy = null;
    }
}
