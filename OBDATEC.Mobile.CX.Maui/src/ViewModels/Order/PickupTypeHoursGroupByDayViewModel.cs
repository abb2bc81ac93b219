/*
 * Holds a day-of-week label and a list of string pairs named PickupTypeHours.
 */
using System;
using System.Collections.Generic;

namespace OBDATEC.Mobile.CX.Maui.ViewModels.Order
{
    public class PickupTypeHoursGroupByDayViewModel
    {
        public string DayOfWeek { get; set; }

        public List<KeyValuePair<string, string>> PickupTypeHours { get; set; }
    }
}
