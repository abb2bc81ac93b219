/*
 * A recipe's display summary: its name, parent name, image, an optional price and an optional
 * TimeSpan window.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class OrderRecipeBasicInfo
{
    public int RecipeId { get; set; }
    public string Name { get; set; }
    public string ParentRecipeName { get; set; }
    public string ImageUrl { get; set; }
    public decimal? Price { get; set; }
    public TimeSpan? StartTime { get; set; }
    public TimeSpan? EndTime { get; set; }
    public bool WhatASizable { get; set; }
}
