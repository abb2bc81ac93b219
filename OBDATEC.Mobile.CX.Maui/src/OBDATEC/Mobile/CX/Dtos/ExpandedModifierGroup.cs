/*
 * Describes one modifier group within a customization group. It holds its availability and
 * nullable serve start and end times as TimeSpan, default and required flags, and an optional
 * linked recipe id with its upsell flag. It also holds the optional selection control, the size
 * flag and the modifiers to pick from.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class ExpandedModifierGroup : PresentableObject
{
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
