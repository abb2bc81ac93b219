/*
 * A state with its id, its name and an abbreviation string.
 */
namespace OBDATEC.Mobile.CX.Dtos;

public class StateInfo
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string Abreviation { get; set; }
}
