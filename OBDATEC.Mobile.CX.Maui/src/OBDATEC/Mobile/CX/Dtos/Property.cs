/*
 * A name and value pair, both strings.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class Property
{
    public string Name { get; set; }
    public string Value { get; set; }
}
