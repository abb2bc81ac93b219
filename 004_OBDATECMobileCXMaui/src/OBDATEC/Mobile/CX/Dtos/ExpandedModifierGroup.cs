namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedModifierGroup
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Slug { get; set; }
    public string Description { get; set; }
    public string DisplayText { get; set; }
    public string SubTitle { get; set; }
    public string ImageUrl { get; set; }
    public int SortIndex { get; set; }
    public Availability Availability { get; set; }
    public TimeSpan? ServeStartTime { get; set; }
    public TimeSpan? ServeEndTime { get; set; }
    public bool IsDefaultSelected { get; set; }
    public bool IsRequired { get; set; }
    public int? LinkedRecipeId { get; set; }
    public bool LinkedRecipeIncludeUpsell { get; set; }
    public SelectionControl? SelectionControl { get; set; }
    public bool WhatASizable { get; set; }
    public List<ExpanderOrderModifier> Modifiers { get; set; }
}
