using System;

namespace OBDATEC.Mobile.CX.Maui.Extensions
{
    /// <summary>
    /// Another key a dictionary may give a property's value under (see AsObject).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NamePropertyAttribute : Attribute
    {
        public NamePropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
